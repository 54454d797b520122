/*
 * Holds each nation's state and builds the list of nations for a game. A Nation keeps its goal
 * region name, the area numbers it controls, a map from area number to unit count, and its card
 * names, and MainWindow keeps these in step with the per-area records. Nations.init adds the
 * player first, so index 0 is the player, then one to five AI nations in a fixed colour order.
 * Each nation is registered under its name in str_to_nat, which MainWindow uses to find an area's
 * owner from its controller string.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace world_domination
{
    partial class Nation
    {
        public string name;
        /// <summary>
        /// A key of areas.regions, drawn at random in Window_Loaded.
        /// </summary>
        public string goal;

        public Color color = Colors.Black;
        public List<int> controlled = new List<int>();
        /// <summary>
        /// Maps area number to unit count; update_controllers copies these counts onto the areas.
        /// </summary>
        public Dictionary<int, int> units = new Dictionary<int, int>();
        public List<string> cards = new List<string>();
        public int areas_to_card = 3;
        public Nation(string n, Color c, Dictionary<int, int> u)
        {
            name = n;
            color = c;
            units = u;
        }
    }

    class Nations
    {
        public List<Nation> nations = new List<Nation>();

        /// <summary>
        /// Keys must match the controller strings stored in areas.
        /// </summary>
        public Dictionary<string, Nation> str_to_nat = new Dictionary<string, Nation>();
        public Nations()
        {

        }

        public void init(int ai)
        {
            // Each nation starts with a placeholder key of -1 holding 3 units, which Window_Loaded
            // replaces with its start area.
            Nation user = new Nation("Player", Colors.Blue, new Dictionary<int, int>() { { -1, 3 } });
            Nation red = new Nation("Red", Colors.Red, new Dictionary<int, int>() { { -1, 3 } });
            Nation green = new Nation("Green", Colors.Green, new Dictionary<int, int>() { { -1, 3 } });
            Nation yellow = new Nation("Yellow", Colors.Yellow, new Dictionary<int, int>() { { -1, 3 } });
            Nation orange = new Nation("Orange", Colors.Orange, new Dictionary<int, int>() { { -1, 3 } });
            Nation purple = new Nation("Purple", Colors.Purple, new Dictionary<int, int>() { { -1, 3 } });

            nations.Add(user);
            str_to_nat.Add("Player", user);
            // An ai value outside 1 to 5 leaves the player as the only nation.
            if (ai == 1)
            {
                nations.Add(red);
                str_to_nat.Add("Red", red);
            }
            if (ai == 2)
            {
                nations.Add(red);
                str_to_nat.Add("Red", red);
                nations.Add(green);
                str_to_nat.Add("Green", green);
            }
            if (ai == 3)
            {
                nations.Add(red);
                str_to_nat.Add("Red", red);
                nations.Add(green);
                str_to_nat.Add("Green", green);
                nations.Add(yellow);
                str_to_nat.Add("Yellow", yellow);
            }
            if (ai == 4)
            {
                nations.Add(red);
                str_to_nat.Add("Red", red);
                nations.Add(green);
                str_to_nat.Add("Green", green);
                nations.Add(yellow);
                str_to_nat.Add("Yellow", yellow);
                nations.Add(orange);
                str_to_nat.Add("Orange", orange);
            }
            if (ai == 5)
            {
                nations.Add(red);
                str_to_nat.Add("Red", red);
                nations.Add(green);
                str_to_nat.Add("Green", green);
                nations.Add(yellow);
                str_to_nat.Add("Yellow", yellow);
                nations.Add(orange);
                str_to_nat.Add("Orange", orange);
                nations.Add(purple);
                str_to_nat.Add("Purple", purple);
            }
        }
    }
}
