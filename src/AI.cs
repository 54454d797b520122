/*
 * Moves a computer nation's unit stacks for one turn. evaluate walks the area-to-count map, sends
 * at most two whole stacks to a randomly chosen neighbouring area, and adds each destination to
 * the nation's controlled list. Stacks outside the goal region may go to any neighbour, while
 * stacks inside it only step to neighbours in that region. The rebuilt map replaces units, and the
 * changed nation is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace world_domination
{
    class AI
    {
        /// <summary>
        /// The nation whose goal region steers the moves and whose controlled list evaluate
        /// extends; areas are added to that list but never removed.
        /// </summary>
        Nation nation;
        Dictionary<int, int> units = new Dictionary<int,int>(); //area and number of units
        /// <summary>
        /// These starting instances are replaced by the constructor's arguments straight away.
        /// </summary>
        Nations nations = new Nations();
        Areas areas = new Areas();
        static Random rnd = new Random(); // one generator for every AI and pass
        public AI(Dictionary<int, int> u, Nations n, Areas a, Nation n2)
        {
            units = u;
            nations = n;
            areas = a;
            nation = n2;
        }
        public Nation evaluate()
        {
            int number_of_units_left = 2; //max amount of units that can be used this turn.
            // The next map is built from scratch, so an area whose stack leaves is never written
            // and drops out, while add merges stacks that land in the same area.
            Dictionary<int, int> units2 = new Dictionary<int, int>();
            foreach (KeyValuePair<int, int> temp in units){
                // Once two stacks have moved, every remaining stack is copied across unchanged.
                if (number_of_units_left == 0){ add(units2, temp.Key, temp.Value); continue; }

                // Example with goal Central Europe: a stack of 4 in area 3 (Western Europe) goes
                // to one of 1, 7 or 13; a stack of 2 in area 9 may only go to 10 or 17; any stack
                // after those two stays where it is.
                if (areas.areas[temp.Key].region != nation.goal){
                    int n = rnd.Next(0, areas.areas[temp.Key].connections.Count);
                    int u = units[temp.Key];
                    add(units2, areas.areas[temp.Key].connections[n], u);

                    if (!nation.controlled.Contains(areas.areas[temp.Key].connections[n])){
                        nation.controlled.Add(areas.areas[temp.Key].connections[n]);
                    }

                    number_of_units_left = number_of_units_left - 1;
                }
                else {
                    // A single unit already inside the goal region never moves, so it holds that
                    // area.
                    if (temp.Value > 1){
                        List<int> ta = new List<int>();
                        foreach (int t in areas.areas[temp.Key].connections){
                            if (areas.areas[t].region == nation.goal) {
                                ta.Add(t);
                            }
                        }
                        // With no neighbour in the goal region the stack stays put and uses none
                        // of the two moves.
                        if (ta.Count != 0){
                            int n = rnd.Next(0, ta.Count);
                            int u = units[temp.Key];
                            add(units2, ta[n], u);

                            if (!nation.controlled.Contains(ta[n])){
                                nation.controlled.Add(ta[n]);
                            }

                            number_of_units_left = number_of_units_left - 1;
                        }
                        else { add(units2, temp.Key, temp.Value); }
                    }
                    else { add(units2, temp.Key, temp.Value); }
                }
            }
            units = units2;
            return nation;
        }
        /// <summary>
        /// Puts a stack into the new map. A stack that ends in an area already there joins it.
        /// </summary>
        void add(Dictionary<int, int> map, int area, int u)
        {
            if (map.ContainsKey(area)) { map[area] += u; }
            else { map.Add(area, u); }
        }
    }
}
