/*
 * Holds one map area; region is matched against the keys of Areas.regions and compared with a
 * nation's goal in AI.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;

namespace world_domination
{
    public partial class Area
    {
        public string region;

        public Area(string n, string c, List<int> c2, string r)
        {
            name = n;
            controller = c;
            connections = c2;
            region = r;
        }
    }
}
