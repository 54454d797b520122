using System.Collections.Generic;

namespace world_domination
{
    partial class Area
    { // Each area is unique
        public string name; // The name of the area
        public int units = 0; // The number of units
        public List<int> connections; // Contains all the areas it is connected to
        /// <summary>
        /// A null controller marks the area as free. Otherwise it holds a nation name that is used
        /// as a key into str_to_nat.
        /// </summary>
        public string controller = null; // Who controls it?
        public Area(string n, List<int> c)
        {
            name = n;
            connections = c;
        }
    }
}
