using System.Collections.Generic;
using System.Windows.Media;

namespace world_domination
{
    class Nation
    { // Each nation is unique
        public string name;
        public Color color;
        public List<string> cards = new List<string>();
        public int num_areas;
        public bool active = true;
        public string goal;
        /// <summary>
        /// Maps area number to unit count. The -1 entry is a placeholder removed at setup.
        /// </summary>
        public Dictionary<int, int> units = new Dictionary<int, int> { {-1, 0} };
        /// <summary>
        /// The -1 sentinel stays in the list and is counted by the AI's random pick.
        /// </summary>
        public List<int> controlled = new List<int>() { -1 };
        public int areas_to_card = 4;
        public Nation(string n, Color c, List<string> cs)
        {
            name = n;
            color = c;
            cards = cs;
        }
    }
}
