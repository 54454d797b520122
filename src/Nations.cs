using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace world_domination
{
    class Nations
    {
        /// <summary>
        /// These seed entries hold empty names, and init skips duplicate names. "Player" here maps
        /// to a placeholder object, not nations[0].
        /// </summary>
        public Dictionary<string, Nation> str_to_nat = new Dictionary<string, Nation>
        {
            {"Player", new Nation("", Colors.White, new List<string>())},
            {"AI", new Nation("", Colors.White, new List<string> {"", ""})},
            {"Nuclear Wasteland", new Nation("", Colors.White, new List<string>()) },
            {"", new Nation("", Colors.White, new List<string>())},
        };
        /// <summary>
        /// The human player is always nations[0], and every other nation is treated as an AI.
        /// </summary>
        public List<Nation> nations = new List<Nation>() { new Nation("Player", Colors.BlueViolet, new List<string>()) };
        public void init(int amount)
        {
            // Only four colours exist, so an amount over 4 makes r.Next(0) return 0 on the emptied
            // list, and indexing it throws.
            List<Color> colors = new List<Color>
            {
                Color.FromArgb(255, 0, 255, 0), // Green
                Color.FromArgb(255, 255, 0, 0), // Red
                Color.FromArgb(255, 255, 255, 0), // Yellow
                Color.FromArgb(255, 0, 255, 255) // Cyan
            };
            List<Color> my_colors = new List<Color>();
            List<string> my_names = new List<string> { "Robot", "Roberto", "Zegimir", "Hoshi", "Eliora", "Ayden", "Panasonic", "Siemens", "SkyNet", "Derpy" };
            for (int i = 0; i < amount; i++)
            {
                // A new clock-seeded Random each pass can give the same index repeatedly. The
                // picks stay distinct only because each one is removed from the list.
                Random r = new Random();
                int col = r.Next(colors.Count);
                Color c = colors[col];
                colors.Remove(c);
                my_colors.Add(c);
            }
            for (int i = 0; i < amount; i++)
            {
                Random r = new Random();
                int col = r.Next(my_names.Count);
                string name = my_names[col];
                my_names.Remove(name);
                // Each AI starts holding one Lucky card.
                nations.Add(new Nation(name, my_colors[i], new List<string> { "Lucky" }));
            }
            foreach (Nation n in nations)
            {
                try
                {
                    str_to_nat.Add(n.name, n);
                }
                catch
                { }
            }
        }
    }
}
