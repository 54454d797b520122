using System.Collections.Generic;

namespace world_domination
{
    class Areas
    {
        /// <summary>
        /// A region lists area numbers, and the same area can sit in several regions. Number 15
        /// appears in none of them and has no area.
        /// </summary>
        public Dictionary<string, List<int>> regions = new Dictionary<string, List<int>> {
            {"Norway", new List<int>  {1, 42}},
            {"Sweden", new List<int> {2, 11, 42, 44, 20}},
            {"West Europe", new List<int> {3, 4, 5, 6}}, // Holland, Germany, Belgium, France
            {"Denmark", new List<int> {13, 2}},
            {"Croatia", new List<int> {7, 9, 10, 32}},
            {"Poland", new List<int> {11, 2, 22}},
            {"Eastern Europe", new List<int> {8, 12, 38, 24, 19}}, // Serbia, Bosnia, Bulgaria, Ukraine, Romania
            {"Iberia", new List<int> {31, 30, 26, 29, 28}},  // Spain, Portugal, Algeria, Morocco, Tunisia
            {"Italy", new List<int> {25, 27, 29}}, // Italy, Sardinia, Libya
            {"UK", new List<int> {46, 45, 42, 14}}, // UK, Ireland, Iceland, Faroe Islands
            {"Russia", new List<int> {43, 16, 18, 21, 24, 19, 40, 39, 38, 41}} // Russia, Finland, Estonia, Lituania, Ukraine, Romania, Turkey, Georgia, Azerbaijan, Armenia
        };

        /// <summary>
        /// Keys run from 1 to 46 with 15 missing. Connections are not always listed both ways, and
        /// some contain duplicates or the area's own number.
        /// </summary>
        public Dictionary<int, Area> areas = new Dictionary<int, Area>
        {
            { 1, new Area("Norway", new List<int> {2, 20, 42, 43, 18} ) },
            { 2, new Area("Sweden", new List<int> {1, 20, 3, 4, 11, 22, 13}) },
            { 3, new Area("Germany", new List<int> {2, 5, 4, 11, 6}) },
            { 4, new Area("Holland", new List<int> {3, 5, 13}) },
            { 5, new Area("Belgium", new List<int> {4, 3, 6, 13}) },
            { 6, new Area("France", new List<int> {5, 3, 7, 25, 30}) },
            { 7, new Area("Switzerland", new List<int> {6, 25, 3, 9, 32}) },
            { 8, new Area("Serbia", new List<int> {32, 9, 10, 12, 38}) },
            { 9, new Area("Croatia", new List<int> {32, 7, 10, 8, 12}) },
            { 10, new Area("Slovenia", new List<int> {7, 32, 9, 8, 11}) },
            { 11, new Area("Czech Rep.", new List<int> {10, 3, 2, 22}) },
            { 12, new Area("Bosnia", new List<int> {32, 9, 8, 38}) },
            { 13, new Area("Denmark", new List<int> {2, 3, 4, 5}) },
            { 14, new Area("Faroe Islands", new List<int> {42, 45}) },
            { 16, new Area("Finland", new List<int> {17, 23, 21, 18, 1, 20}) },
            { 17, new Area("Murmansk", new List<int> {16, 20, 21, 23}) },
            { 18, new Area("Estonia", new List<int> {19, 21, 16, 1}) },
            { 19, new Area("Romania", new List<int> {24, 21, 23, 18, 38, 39, 40}) },
            { 20, new Area("FSoviet", new List<int> {16, 1, 2, 17, 21, 23, 44}) },
            { 21, new Area("Lit.-Lat.", new List<int> {17, 18, 19, 23, 20, 22, 24}) },
            { 22, new Area("Poland", new List<int> {11, 2, 23, 21, 24, 25}) },
            { 23, new Area("Warsaw Dist.", new List<int> {23, 1, 17, 18, 21, 22, 24}) },
            { 24, new Area("Ukraine", new List<int> {21, 19, 23, 21, 22}) },
            { 25, new Area("N. Italy", new List<int> {26, 33, 7, 6, 27}) },
            { 26, new Area("C. Italy", new List<int> {25, 29, 27, 36, 33, 34}) },
            { 27, new Area("S. Italy", new List<int> {26, 29, 25, 34}) },
            { 28, new Area("Morocco", new List<int> {29, 31, 30}) },
            { 29, new Area("Algeria", new List<int> {26, 27, 28, 30, 31}) },
            { 30, new Area("Portugal", new List<int> {46, 45, 6, 28, 29, 31}) },
            { 31, new Area("Spain", new List<int> {6, 30, 28, 29, 25}) },
            { 32, new Area("Hungary", new List<int> {11, 38, 9, 7, 10, 12}) },
            { 33, new Area("Austria", new List<int> {7, 25, 26, 11, 34}) },
            { 34, new Area("Bulgaria", new List<int> {26, 33, 32, 8, 39, 40, 35}) },
            { 35, new Area("Greece", new List<int> {34, 26, 36, 39}) },
            { 36, new Area("Sicily", new List<int> {26, 27, 35}) },
            { 37, new Area("Libya", new List<int> {27, 29}) },
            { 38, new Area("Tunisia", new List<int> {29, 27}) },
            { 39, new Area("Turkey", new List<int> {40, 41, 19, 34, 24, 35}) },
            { 40, new Area("Georgia", new List<int> {41, 39, 19}) },
            { 41, new Area("Azerbaijan", new List<int> {42, 40, 39}) },
            { 42, new Area("Armenia", new List<int> {43, 1, 41, 40}) },
            { 43, new Area("Iceland", new List<int> {1, 42, 14}) },
            { 44, new Area("UK", new List<int> {45, 42, 2}) },
            { 45, new Area("Ireland", new List<int> {46, 44, 30}) },
            { 46, new Area("Portugal", new List<int> {45, 30}) }
        };
    }
}
