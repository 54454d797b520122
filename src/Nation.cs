/*
 * Adds the fields active and num_areas, and a constructor that sets name, colour and a given card
 * list.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace world_domination
{
    partial class Nation
    { // Each nation is unique
        public int num_areas;
        public bool active = true;
        public Nation(string n, Color c, List<string> cs)
        {
            name = n;
            color = c;
            cards = cs;
        }
    }
}
