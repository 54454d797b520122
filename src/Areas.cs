/*
 * Builds the fixed world map that AI moves stacks across. The areas table gives each id a name, a
 * starting controller, the ids of its neighbours and a region name. The regions table groups the
 * same ids under those region names. AI reads connections to pick a destination and region to test
 * against a nation's goal.
 */
using System.Collections.Generic;

namespace world_domination
{
    /// <summary>
    /// Each new instance builds its own copy of both tables, so changing one instance's areas does
    /// not reach another.
    /// </summary>
    class Areas
    {
        /// <summary>
        /// Keys run from 1 to 46, and every area starts with a null controller. A connection list
        /// is read only from the area a stack stands on, so a link need not appear in both lists: 6
        /// lists 39, but 39 does not list 6. AI draws uniformly by position in the list, so an id
        /// repeated in a list, like 14 in Finland's, is drawn twice as often.
        /// </summary>
        public Dictionary<int, Area> areas = new Dictionary<int, Area>(){
            { 1, new Area("Iceland", null, new List<int> {2, 3}, "Northern Europe") },
            { 2, new Area("Ireland", null, new List<int> {1, 4}, "Western Europe") },
            { 3, new Area("Britain", null, new List<int> {1, 7, 13}, "Western Europe") },
            { 4, new Area("Portugal", null, new List<int> {2, 5, 6}, "Western Europe") },
            { 5, new Area("North Spain", null, new List<int> {4, 6, 8}, "Western Europe") },
            { 6, new Area("South Spain", null, new List<int> {4, 5, 39}, "Western Europe") },
            { 7, new Area("North France", null, new List<int> {3, 8, 9, 10}, "Western Europe") },
            { 8, new Area("South France", null, new List<int> {5, 7, 11, 10}, "Western Europe") },
            { 9, new Area("North Germany", null, new List<int> {7, 10, 17, 16}, "Central Europe") },
            { 10, new Area("South Germany", null, new List<int> {7, 8, 9, 11, 17}, "Central Europe") },
            { 11, new Area("North Italy", null, new List<int> {8, 10, 12}, "Central Europe") },
            { 12, new Area("South Italy", null, new List<int> {11, 40}, "Central Europe") },
            { 13, new Area("Norway", null, new List<int> {3, 16, 14}, "Northern Europe") },
            { 14, new Area("North Scandinavia", null, new List<int> {13, 16, 15}, "Northern Europe") },
            { 15, new Area("Finland", null, new List<int> {14, 18, 14}, "Northern Europe") },
            { 16, new Area("Sweden", null, new List<int> {9, 13, 14}, "Northern Europe") },
            { 17, new Area("Poland", null, new List<int> {9, 10, 21, 20, 19}, "Central Europe") },
            { 18, new Area("North Baltic", null, new List<int> {15, 24, 19}, "Eastern Europe") },
            { 19, new Area("South Baltic", null, new List<int> {17, 18, 20, 17, 24}, "Eastern Europe") },
            { 20, new Area("Ukraine", null, new List<int> {17, 19, 27, 22}, "Eastern Europe") },
            { 21, new Area("West Balkans", null, new List<int> {17, 22, 23}, "Eastern Europe") },
            { 22, new Area("East Balkans", null, new List<int> {21, 20, 23}, "Eastern Europe") },
            { 23, new Area("Greece", null, new List<int> {21, 22, 32}, "Eastern Europe") },
            { 24, new Area("St. Petersburg", null, new List<int> {15, 18, 19, 27, 25}, "Russia") },
            { 25, new Area("Moscow", null, new List<int> {24, 27, 28, 26}, "Russia") },
            { 26, new Area("West Urals", null, new List<int> {25, 29, 30}, "Russia") },
            { 27, new Area("South Russia", null, new List<int> {19, 20, 28, 24, 25}, "Russia") },
            { 28, new Area("Caucasus", null, new List<int> {27, 25, 33}, "Russia") },
            { 29, new Area("East Urals", null, new List<int> {26, 31}, "Russia") },
            { 30, new Area("West Central Asia", null, new List<int> {26, 31, 34}, "Asia") },
            { 31, new Area("East Central Asia", null, new List<int> {26, 29, 35}, "Asia") },
            { 32, new Area("Turkey", null, new List<int> {23, 33}, "Asia") },
            { 33, new Area("North Levant", null, new List<int> {32, 28, 36, 34}, "Asia") },
            { 34, new Area("Persia", null, new List<int> {33, 36, 30, 35}, "Asia") },
            { 35, new Area("Pakistan", null, new List<int> {34, 31}, "Asia") },
            { 36, new Area("South Levant", null, new List<int> {33, 34, 37}, "Asia") },
            { 37, new Area("North Arabia", null, new List<int> {36, 38, 42}, "Asia") },
            { 38, new Area("South Arabia", null, new List<int> {37}, "Asia") },
            { 39, new Area("Morocco", null, new List<int> {43, 40}, "North Africa") },
            { 40, new Area("Algeria", null, new List<int> {39, 44, 41}, "North Africa") },
            { 41, new Area("Libya", null, new List<int> {40, 44, 45, 42}, "North Africa") },
            { 42, new Area("North Egypt", null, new List<int> {41, 46}, "North Africa") },
            { 43, new Area("Mauretania", null, new List<int> {39, 44}, "North Africa") },
            { 44, new Area("West Sahara", null, new List<int> {43, 40, 41, 45}, "North Africa") },
            { 45, new Area("East Sahara", null, new List<int> {44, 41, 45}, "North Africa") },
            { 46, new Area("South Egypt", null, new List<int> {45, 42}, "North Africa") }
        };
        /// <summary>
        /// Each area id appears in exactly one list, the one named by its region field; the seven
        /// lists hold 7, 5, 6, 5, 6, 9 and 8 ids, 46 in all. A nation's goal must equal one of
        /// these keys for AI to treat any area as inside it.
        /// </summary>
        public Dictionary<string, List<int>> regions = new Dictionary<string, List<int>>()
        {
            { "Western Europe", new List<int> {2, 3, 4, 5, 6, 7, 8} },
            { "Central Europe", new List<int> {9, 10, 11, 12, 17} },
            { "Eastern Europe", new List<int> {18, 19, 20, 21, 22, 23} },
            { "Northern Europe", new List<int> {1, 13, 14, 15, 16} },
            { "Russia", new List<int> {24, 25, 26, 27, 28, 29} },
            { "Asia", new List<int> {32, 33, 36, 37, 38, 34, 30, 31, 35} },
            { "North Africa", new List<int> {39, 40, 41, 42, 43, 44, 45, 46} }
        };
    }
}
