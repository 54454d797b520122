/*
 * Runs one game on a WPF window: the player and several AI nations hold numbered areas with unit
 * stacks, move them, fight and draw cards. Game state is kept twice, as each Area's controller and
 * units and as each Nation's controlled list and units dictionary, so every handler that changes
 * ownership updates both sides. update_controllers then copies the nations' unit counts onto the
 * areas and repaints the buttons, so the nation dictionaries win where the two disagree.
 * Window_Loaded sets up the map, the nations, the start areas and the goals. After that,
 * area_select acts on each click according to the mode field, and new_turn runs the win check and
 * the AI before forcing the player to place a unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace world_domination
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// a is the AI count handed to nations.init, t turns on the tutorial boxes, and m is the
        /// menu window shown again when a game ends.
        /// </summary>
        public MainWindow(int a, bool t, main_menu m)
        {
            InitializeComponent();
            ai_number = a;
            tutorial_on = t;
            main = m;
        }

        /// <summary>
        /// True between the click on a move's source area and the click on its target.
        /// </summary>
        private bool move_selected = false; // Movement selected?
        /// <summary>
        /// Set by the Lucky card and cleared by simulate_battle after the player's next attack; AI
        /// attacks pass false and leave it alone.
        /// </summary>
        private bool lucky = false; // Lucky card used
        /// <summary>
        /// Set by the Extra Units card and cleared by the next placement in mode 3, whether or not
        /// that placement used it.
        /// </summary>
        private bool extra_units = false; // Extra Units card used
        private bool tutorial_on;
        private main_menu main;

        /// <summary>
        /// Key of the last clicked area, taken from the button name by get_area.
        /// </summary>
        private int selected_area = -1; // Default: nothing selected
        /// <summary>
        /// btnMode3_Click sets mode 5, the Nuke card sets mode 4, and new_turn sets mode 3.
        /// </summary>
        private int mode = 1; // Modes: 1 - select | 2 - move | 3 - add | 4 - nuke | 5 - bomb
        /// <summary>
        /// Source area of a pending move; only read while move_selected is true.
        /// </summary>
        private int move_from = -1; // Default: nothing selected to move
        /// <summary>
        /// new_turn sets this to 3 at the start of each turn, and every finished move takes one
        /// point.
        /// </summary>
        private int movement_points = 2; // Default: 2 movement points per turn
        /// <summary>
        /// areas.areas is looked up by area number, and areas.regions maps a region name to the
        /// area numbers it contains.
        /// </summary>
        Areas areas = new Areas(); // The list of all the areas
        /// <summary>
        /// nations.nations[0] is always the player, because Nations.init adds the player first.
        /// </summary>
        Nations nations = new Nations();
        // One generator for battles, coin flips, reinforcements and cards
        Random r = new Random();
        /// <summary>
        /// Window_Loaded shows these in order, one message box each, when tutorial_on is set.
        /// </summary>
        private List<string> tutorial = new List<string> { "Welcome to World Domination! (Except you don't really dominate the whole world, it's just Europe, North Africa and half of Asia). This is a short tutorial on how to play the game.", // Tutorial
                                                           "At the beginning of the game, you will be given a random goal. For example, capture all of the Western European areas. You can see your goal in the Goal section on the right side of the window.",
                                                           "The map is divided into REGIONS, which are in turn divided into AREAS (the colored squares). Areas can be controlled by you and your opponents. You can select an area by clicking on the square.",
                                                           "You start out with three UNITS. Units can be placed in any area, and can move around the areas.",
                                                           "To move your units, select 'Movement Mode' (in the Mode section). Next, click on the area you want to move your units from. Next, click on the area you want to move them to.",
                                                           "If you move your units into an uncontrolled area, you will capture it. If you move them into an area controlled by an enemy, it will initiate a battle.",
                                                           "Battles are quite random, but remember that bigger stacks of units always have a better chance.",
                                                           "Each turn, you have a chance of getting a CARD. Cards give you useful bonuses, such as giving you the ability to nuke one of your opponent's areas.",
                                                           "This is a turn-based game, so when you run out of movement points, click on 'Next Turn' to end your turn.",
                                                           "Good luck, and have fun!"
                                                         };

        #region Button Naming and Area Naming

        /// <summary>
        /// Dictonary containing all the buttons
        /// </summary>
        public Dictionary<int, Button> buttons = new Dictionary<int, Button>();

        #endregion
        #region simulate_battle()

        /// <summary>
        /// Simulates Battles
        /// </summary>
        /// <param name="units1"> Units being sent </param>
        /// <param name="units2"> Units in area </param>
        /// <param name="lucky"> Attacker lucky? </param>
        /// <returns></returns>
        private int simulate_battle(int units1, int units2, bool lucky)
        {
            // Random.Next's upper bound is exclusive, so each roll is 1 to 5, never 6.
            // Each side's score is its unit count plus one roll. For example, 4 attackers rolling
            // 2 score 6 against 3 defenders rolling 5, who score 8, so the defender wins.
            int num1 = r.Next(1, 6);
            // The defender gets its own roll in the same 1 to 5 range.
            int num2 = r.Next(1, 6);
            // Lucky adds 1 to the attacker's roll, so that roll can reach 6.
            if (lucky)
            {
                num1 += 1;
                // This clears the field, not the parameter, so a Lucky card is spent on exactly
                // one player battle.
                this.lucky = false; // Discard lucky card after 1 use
            }
            units1 += num1;
            units2 += num2;
            if (units1 > units2)
            {
                return 1; // Win for attacker
            } else if (units1 < units2)
            {
                return 0; // Win for attacked area
            } else
            {
                // The player's attack treats -1 as no change. The AI checks only for 1, so for an
                // AI attacker a tie counts as a loss and costs it the stack.
                return -1; // Tie
            }
        }

        #endregion
        #region new_turn()

        /// <summary>
        /// Simulates new turn
        /// </summary>
        public List<string> cards = new List<string>();
        /// <summary>
        /// Runs when Next Turn is clicked. It checks every nation's goal, then gives each AI nation
        /// one action, then repaints, resets movement points and locks the buttons until the player
        /// places reinforcements.
        /// </summary>
        private void new_turn()
        {
            // The win check comes first, so the player's win is only noticed when the player ends
            // a turn. Nations are checked in list order, so the player wins if several nations
            // qualify at once.
            foreach (Nation n in nations.nations)
            {
                // Every area of the nation's goal region must be in its controlled list.
                if (areas.regions[n.goal].All(n.controlled.Contains))
                {
                    // The return skips the AI turns. The game window closes and the menu passed to
                    // the constructor comes back.
                    txtNotification.Text = n.name + " wins!";
                    btnTurn.IsEnabled = false;
                    MessageBox.Show(n.name + " wins!");
                    this.Close();
                    main.Show();
                    return;
                }
            }
            // Each AI nation is handled in turn, and later nations see the changes made by earlier
            // ones in the same pass.
            foreach (Nation n in nations.nations)
            {
                if (n.name != "Player")
                {
                    // The two weights pick the fallback action below. Each free area in the goal
                    // region adds 0.34 to the expand weight, and each strong enemy neighbour found
                    // on a coin flip adds 0.25 to the attack weight.
                    double weight_expand = 0;
                    double weight_attack = 0;
                    bool expanded = false;
                    // Once a battle or move has happened, moved stops any further battle or move
                    // for this nation this turn.
                    bool moved = false;
                    foreach (int ar in areas.regions[n.goal])
                    { // Expand to adjacent tiles
                        if (areas.areas[ar].controller == null)
                        {
                            weight_expand += 0.34;
                        }
                    }
                    // A capture or move changes n.units while the foreach is still walking it, so
                    // the next step of that enumeration throws. The empty catch ends this nation's
                    // scan at that point and drops any other exception as well.
                    try
                    {
                        foreach (KeyValuePair<int, int> un in n.units)
                        {
                            foreach (int con in areas.areas[un.Key].connections)
                            {
                                // Only enemy-held neighbours of each of the nation's stacks are
                                // looked at here.
                                if (areas.areas[con].controller != n.name && areas.areas[con].controller != null && moved == false)
                                {
                                    // On a coin flip the AI either just notes a neighbour at least
                                    // as strong as its own stack, adding to the attack weight, or
                                    // attacks it.
                                    if (r.Next(2) == 1)
                                    {
                                        if (areas.areas[con].units >= areas.areas[un.Key].units)
                                        {
                                            weight_attack += 0.25;
                                        }
                                    }
                                    else
                                    { // Attack players
                                        // The whole source stack attacks the whole neighbouring
                                        // stack.
                                        if (simulate_battle(areas.areas[un.Key].units, areas.areas[con].units, false) == 1) // Attack simulation
                                        { // If the attacker wins
                                            // The loser's records are removed before the
                                            // controller string changes, because str_to_nat is
                                            // looked up by that string.
                                            nations.str_to_nat[areas.areas[con].controller].units.Remove(con);
                                            nations.str_to_nat[areas.areas[con].controller].controlled.Remove(con);
                                            if (areas.areas[con].controller == "Player")
                                            {
                                                MessageBox.Show("You have been attacked by " + n.name + "! You lost the battle.");
                                            }
                                            // The whole stack moves and the source area becomes
                                            // unowned.
                                            areas.areas[con].units = areas.areas[un.Key].units;
                                            areas.areas[con].controller = n.name;
                                            areas.areas[un.Key].units = 0;
                                            areas.areas[un.Key].controller = null;
                                            // The nation's dictionary takes its own count for the
                                            // source, un.Value, and that count is what
                                            // update_controllers later copies onto the area.
                                            n.units.Add(con, un.Value);
                                            n.units.Remove(un.Key);
                                            n.controlled.Add(con);
                                            n.controlled.Remove(un.Key);
                                        }
                                        else
                                        { // If the defender wins
                                            // This branch also runs on a tie, and the defender
                                            // keeps every unit.
                                            if (areas.areas[con].controller == "Player")
                                            {
                                                MessageBox.Show("You have been attacked by " + n.name + "! You won the battle.");
                                            }
                                            // The losing AI stack is wiped out and its source area
                                            // becomes unowned.
                                            areas.areas[un.Key].units = 0;
                                            areas.areas[un.Key].controller = null;
                                            n.units.Remove(un.Key);
                                            n.controlled.Remove(un.Key);
                                        }
                                        moved = true;
                                    }
                                } // Move to no-man's-land
                                else if (areas.areas[con].controller == null && r.Next(2) == 1 && moved == false)
                                {
                                    // A free neighbour is taken on a coin flip. The whole stack
                                    // moves, so the source area is left empty and unowned.
                                    areas.areas[con].units = areas.areas[un.Key].units;
                                    areas.areas[con].controller = n.name;
                                    areas.areas[un.Key].units = 0;
                                    areas.areas[un.Key].controller = null;
                                    n.units.Add(con, un.Value);
                                    n.units.Remove(un.Key);
                                    n.controlled.Add(con);
                                    n.controlled.Remove(un.Key);
                                    moved = true;
                                }
                            }
                        }
                    }
                    catch
                    { }
                    if (expanded)
                    {
                        break;
                    }
                    // The nation claims a goal area if the expand weight is larger; otherwise it
                    // reinforces. For example, 2 free goal areas give 0.68, and 3 strong
                    // neighbours found give 0.75, so that nation reinforces. Equal weights, such
                    // as both 0, also lead to reinforcing.
                    if (weight_expand > weight_attack)
                    {
                        // The first free area of the goal region, in region order, is taken with
                        // one new unit. Adjacency to the nation's own areas is not checked.
                        foreach (int ar in areas.regions[n.goal])
                        {
                            if (areas.areas[ar].controller == null && expanded == false)
                            {
                                areas.areas[ar].units = 1;
                                areas.areas[ar].controller = n.name;
                                n.controlled.Add(ar);
                                // Add throws if the area is already in the dictionary, and the
                                // catch then keeps the existing count.
                                try
                                {
                                    n.units.Add(ar, 1);
                                }
                                catch
                                { }
                                expanded = true;
                                break;
                            }
                        }
                    }
                    else if (n.controlled.Count > 0)
                    {
                        // One unit goes to a randomly chosen controlled area. A nation with no
                        // controlled areas does nothing here.
                        int rng = r.Next(0, n.controlled.Count);
                        areas.areas[n.controlled[rng]].units += 1;
                        try
                        {
                            // The indexer throws when the area is in controlled but missing from
                            // units.
                            n.units[n.controlled[rng]] += 1;
                        }
                        catch
                        {
                            // The postfix ++ stores the area's already raised count and then
                            // raises the area once more. For example, 2 becomes 3 and 3 is stored,
                            // the area shows 4, and the next update_controllers copies 3 back onto
                            // it.
                            n.units.Add(n.controlled[rng], areas.areas[n.controlled[rng]].units++);
                        }
                        expanded = true;
                    }
                }
            }
            update_controllers();
            // The player's reinforcement placement does not cost points, so the turn starts with
            // the full 3.
            movement_points = 3;
            if (extra_units == true)
            {
                txtNotification.Text = "You may place down two additional units, in any area.";
            }
            else
            {
                txtNotification.Text = "You may place down one additional unit, in any area.";
            }
            // All mode buttons and Next Turn stay disabled until the player clicks an own or free
            // area in mode 3, and that branch of area_select turns them back on.
            btnMode1.IsEnabled = false;
            btnMode2.IsEnabled = false;
            btnMode3.IsEnabled = false;
            btnTurn.IsEnabled = false;
            mode = 3; // Allow the player to place units down
        }

        #endregion
        #region get_area()

        /// <summary>
        /// Gets the area associated with a button
        /// </summary>
        /// <param name="b"> Button clicked </param>
        /// <returns> Area as an integer </returns>
        private int get_area(Button b)
        {
            // Drops the first 6 characters of the button name and parses the rest. For example,
            // button17 gives 17. It throws if the rest is not a number.
            return Convert.ToInt32(b.Name.Substring(6, b.Name.Length - 6));
        }

        #endregion
        #region update_controllers()
        /// <summary>
        /// Updates which areas are controlled by whom
        /// </summary>
        private void update_controllers()
        {
            // This visits keys 1 to 46.
            for (int i = 1; i < 47; i++)
            {
                // Unowned areas are shown white with an empty label.
                if (areas.areas[i].controller == null)
                {
                    buttons[i].Background = Brushes.White;
                    buttons[i].Content = "";
                }
                else
                {
                    // The colour comes from the controller string through str_to_nat, so every
                    // controller string must be a registered nation name.
                    buttons[i].Background = new SolidColorBrush(nations.str_to_nat[areas.areas[i].controller].color);
                    // Copies every nation's unit counts onto their areas. The copy repeats for
                    // each owned area being drawn and overwrites any area count that differs.
                    foreach (Nation n in nations.nations)
                    {
                        foreach (KeyValuePair<int,int> kv in n.units)
                        {
                            areas.areas[kv.Key].units = kv.Value;
                        }
                    }
                    buttons[i].Content = Convert.ToString(areas.areas[i].units);
                }
            }
            // The card list is rebuilt from the player's cards on every refresh.
            lstCards.Items.Clear();
            foreach (string n in nations.nations[0].cards)
            {
                lstCards.Items.Add(n);
            }
        }

        #endregion

        /// <summary>
        /// Overwritten by the constructor before Window_Loaded reads it.
        /// </summary>
        int ai_number = 2;

        #region Window_Loaded()
        /// <summary>
        /// The order matters here. The button map must exist before update_controllers, the nations
        /// must exist before any controller is looked up, and controlled lists are filled only
        /// after every start area has been given out.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        { // Regions/areas
            #region Name Buttons and Regions
            // Keys match the number that get_area reads from each button's name, and
            // update_controllers walks keys 1 to 46.
            buttons.Add(1, button1);
            buttons.Add(2, button2);
            buttons.Add(3, button3);
            buttons.Add(4, button4);
            buttons.Add(5, button5);
            buttons.Add(6, button6);
            buttons.Add(7, button7);
            buttons.Add(8, button8);
            buttons.Add(9, button9);
            buttons.Add(10, button10);
            buttons.Add(11, button11);
            buttons.Add(12, button12);
            buttons.Add(13, button13);
            buttons.Add(14, button14);
            buttons.Add(15, button15);
            buttons.Add(16, button16);
            buttons.Add(17, button17);
            buttons.Add(18, button18);
            buttons.Add(19, button19);
            buttons.Add(20, button20);
            buttons.Add(21, button21);
            buttons.Add(22, button22);
            buttons.Add(23, button23);
            buttons.Add(24, button24);
            buttons.Add(25, button25);
            buttons.Add(26, button26);
            buttons.Add(27, button27);
            buttons.Add(28, button28);
            buttons.Add(29, button29);
            buttons.Add(30, button30);
            buttons.Add(31, button31);
            buttons.Add(32, button32);
            buttons.Add(33, button33);
            buttons.Add(34, button34);
            buttons.Add(35, button35);
            buttons.Add(36, button36);
            buttons.Add(37, button37);
            buttons.Add(38, button38);
            buttons.Add(39, button39);
            buttons.Add(40, button40);
            buttons.Add(41, button41);
            buttons.Add(42, button42);
            buttons.Add(43, button43);
            buttons.Add(44, button44);
            buttons.Add(45, button45);
            buttons.Add(46, button46);
            // Card names are compared as plain strings in btnCard_Click, and each card drawn is
            // picked at random from these four.
            cards.Add("Lucky");
            cards.Add("Extra Units");
            cards.Add("Extra Move");
            cards.Add("Nuke");
            #endregion
            #region Setup AIs, update display of ownership
            nations.init(ai_number);
            update_controllers();
            #endregion
            #region Setup Starting Areas
            // Mode 1 is already active. The card button stays off until the first placement in
            // mode 3.
            btnMode1.IsEnabled = false;
            btnCard.IsEnabled = false;
            Random rnd = new Random();
            foreach (Nation n in nations.nations)
            {
                // The draw is from 1 to Count, which assumes area keys run from 1 to Count. The
                // loop keeps drawing until it hits a free area, so every nation starts in its own
                // area.
                int a = rnd.Next(1, areas.areas.Count + 1);
                while (areas.areas[a].controller != null)
                {
                    a = rnd.Next(1, areas.areas.Count + 1);
                }
                // Only the controller is set here. The area's count of 3 arrives when
                // update_controllers copies the nation dictionary.
                areas.areas[a].controller = n.name;
                // This removes the -1 placeholder from units before the real start stack is added.
                n.units.Remove(-1);
                n.units.Add(a, 3);
            }
            #endregion
            #region Setup Goals
            // Goals are drawn on their own for each nation, so two nations can get the same
            // region.
            foreach (Nation n in nations.nations)
            {
                int g = rnd.Next(0, areas.regions.Count);
                n.goal = areas.regions.ElementAt(g).Key;
            }
            txtGoal.Text = "Your goal is to capture all of the areas in " + nations.nations[0].goal + ".";
            #endregion
            // Builds each nation's controlled list from the controllers just set, since the
            // start-area loop did not fill it.
            foreach (KeyValuePair<int, Area> area in areas.areas)
            {
                if (area.Value.controller != null)
                {
                    nations.str_to_nat[area.Value.controller].controlled.Add(area.Key);
                }
            }
            // This second refresh paints the start areas and copies their 3 units onto them.
            update_controllers();
            // The tutorial boxes are modal, so they come after the board has been drawn.
            if (tutorial_on == true)
            {
                for (int i = 0; i < tutorial.Count; i++)
                {
                    MessageBox.Show(tutorial[i]);
                }
            }
        }
        #endregion
        #region area_select

        /// <summary>
        /// Selects an area and handles unit movement
        /// </summary>
        /// <param name="sender"> Object generating event </param>
        /// <param name="e"> Routed event arguments </param>
        private void area_select(object sender, RoutedEventArgs e)
        {
            // The info labels below show the area as it was before this click changed anything.
            selected_area = get_area(sender as Button);
            lblName.Content = areas.areas[selected_area].name;
            lblController.Content = areas.areas[selected_area].controller;
            lblUnits.Content = Convert.ToString(areas.areas[selected_area].units);
            // Mode 5 empties and frees any area of the player's that is clicked. The mode stays
            // on, so every further click on an own area clears it too.
            if (mode == 5 && areas.areas[selected_area].controller == "Player")
            {
                areas.areas[selected_area].units = 0;
                areas.areas[selected_area].controller = null;
                nations.nations[0].units.Remove(selected_area);
                nations.nations[0].controlled.Remove(selected_area);
            }
            // Nuke mode hits only an owned area. A click on a free area leaves nuke mode on.
            if (mode == 4 && areas.areas[selected_area].controller != null)
            { // Nuke
                // Any owned area can be nuked, the player's own included. Its owner's records are
                // removed before the controller is cleared, because the lookup needs the name.
                areas.areas[selected_area].units = 0;
                nations.str_to_nat[areas.areas[selected_area].controller].controlled.Remove(selected_area);
                nations.str_to_nat[areas.areas[selected_area].controller].units.Remove(selected_area);
                areas.areas[selected_area].controller = null;
                mode = 1;
                // The Nuke card disabled modes 1 and 2, and only mode 2 is turned back on here.
                btnMode2.IsEnabled = true;
                txtNotification.Text = "You have " + movement_points + " movement points left.";
            }
            // Clicks on enemy areas do nothing and leave the game in mode 3 until an own or free
            // area is picked.
            if (mode == 3)
            { // Add units
                if (areas.areas[selected_area].controller == "Player" || areas.areas[selected_area].controller == null)
                {
                    if (extra_units) // Add two units
                    {
                        areas.areas[selected_area].units += 2;
                        try
                        {
                            // The indexer throws if the player has no entry for this area yet. The
                            // catch then adds the area's new total, for example 2 for a free area
                            // given two units.
                            nations.nations[0].units[selected_area] += 2;
                        }
                        catch
                        {
                            nations.nations[0].units.Add(selected_area, areas.areas[selected_area].units);
                        }
                    }
                    else // Add one unit
                    {
                        areas.areas[selected_area].units += 1;
                        try
                        {
                            nations.nations[0].units[selected_area] += 1;
                        }
                        catch
                        {
                            nations.nations[0].units.Add(selected_area, areas.areas[selected_area].units);
                        }
                    }
                    // The card is spent even when only one unit was placed.
                    extra_units = false;
                    areas.areas[selected_area].controller = "Player";
                    if (!nations.nations[0].controlled.Contains(selected_area))
                    {
                        nations.nations[0].controlled.Add(selected_area);
                    }
                    mode = 1;
                    btnMode1.IsEnabled = false;
                    btnMode2.IsEnabled = true;
                    btnMode3.IsEnabled = true;
                    txtNotification.Text = "You have " + movement_points + " movement points left.";
                    btnCard.IsEnabled = true;
                    // Next(0, 3) gives 0, 1 or 2, so there is a one in three chance of a card.
                    if (r.Next(0, 3) == 2)
                    { // Chance of getting a card
                        int card_index = r.Next(0, cards.Count);
                        nations.nations[0].cards.Add(cards[card_index]);
                        nations.nations[0].areas_to_card = 4;
                    }
                    update_controllers();
                    // Next Turn comes back only after a placement, so a turn cannot end without
                    // one.
                    btnTurn.IsEnabled = true;
                }
            }
            else if (mode == 2 && !move_selected && movement_points > 0 && areas.areas[selected_area].controller == "Player")
            { // Movement
                // The first click of a move must be on a player area, and points must be left.
                move_selected = true;
                move_from = selected_area;
            }
            else if (mode == 2 && move_selected && areas.areas[move_from].connections.Contains(selected_area))
            { // Movement
                // The second click must be a neighbour of the source. Other clicks leave the move
                // pending.
                int moved_amount = 0;
                movement m = new movement(areas.areas[move_from].units);
                try
                {
                    m.ShowDialog();
                }
                finally
                {
                    // The amount is read after the dialog closes. A zero amount skips every change
                    // but still costs a movement point.
                    moved_amount = m.amount;
                }
                if (moved_amount != 0)
                {
                    if (areas.areas[selected_area].controller != null && areas.areas[selected_area].controller != "Player")
                    { // Is attackable
                        // Only the moved units fight; any units left at the source stay out of the
                        // battle. For example, 2 of 5 moved against 3 defenders is 2 plus a roll
                        // against 3 plus a roll.
                        int win = simulate_battle(moved_amount, areas.areas[selected_area].units, lucky);
                        if (win == 1) // AI area captured
                        {
                            // The defender's records are removed while the controller string still
                            // names it.
                            nations.str_to_nat[areas.areas[selected_area].controller].controlled.Remove(selected_area);
                            nations.str_to_nat[areas.areas[selected_area].controller].units.Remove(selected_area);
                            if (nations.nations[0].units.Keys.Contains(selected_area))
                            {
                                nations.nations[0].units[move_from] -= moved_amount;
                                nations.nations[0].units[selected_area] += moved_amount;
                            }
                            else
                            {
                                nations.nations[0].units.Add(selected_area, moved_amount);
                                nations.nations[0].units[move_from] -= moved_amount;
                            }
                            // A source that has been fully emptied leaves the player's records.
                            if (nations.nations[0].units[move_from] == 0)
                            {
                                nations.nations[0].units.Remove(move_from);
                                nations.nations[0].controlled.Remove(move_from);
                            }
                            areas.areas[selected_area].controller = "Player";
                            nations.nations[0].controlled.Add(selected_area);
                            areas.areas[move_from].units -= moved_amount;
                            // The captured area holds exactly the units that moved in, because all
                            // defenders are lost.
                            areas.areas[selected_area].units = moved_amount;
                            if (areas.areas[move_from].units == 0)
                            {
                                areas.areas[move_from].controller = null;
                            }
                        }
                        else if (win == 0) // AI area defends
                        {
                            // Losing costs the whole source stack, not just the units that were
                            // moved. For example, sending 2 of 5 and losing removes all 5.
                            areas.areas[move_from].units = 0;
                            areas.areas[move_from].controller = null;
                            nations.nations[0].units.Remove(move_from);
                            nations.nations[0].controlled.Remove(move_from);
                        }
                        else // Nothing happens (tie)
                        {
                        }
                    } // Is not attackable
                    else
                    {
                        // A move into an own or free area merges the moved units into the stack
                        // there and takes the area.
                        areas.areas[move_from].units -= moved_amount;
                        areas.areas[selected_area].units += moved_amount;
                        if (nations.nations[0].units.Keys.Contains(selected_area))
                        {
                            nations.nations[0].units[move_from] -= moved_amount;
                            nations.nations[0].units[selected_area] += moved_amount;
                        }
                        else
                        {
                            nations.nations[0].units.Add(selected_area, moved_amount);
                            nations.nations[0].units[move_from] -= moved_amount;
                        }
                        if (nations.nations[0].units[move_from] == 0)
                        {
                            nations.nations[0].units.Remove(move_from);
                            nations.nations[0].controlled.Remove(move_from);
                        }
                        // A free target becomes the player's by the move alone.
                        areas.areas[selected_area].controller = "Player";
                        if (!nations.nations[0].controlled.Contains(selected_area))
                        {
                            nations.nations[0].controlled.Add(selected_area);
                        }
                        if (areas.areas[move_from].units == 0)
                        {
                            areas.areas[move_from].controller = null;
                        }
                    }
                    update_controllers();
                }
                // These steps run after any second click, so even a move of zero units or a tie
                // costs one point.
                move_selected = false;
                move_from = -1;
                movement_points--;
                if (movement_points > 0)
                {
                    txtNotification.Text = "You have " + movement_points + " movement points left.";
                }
                else
                {
                    txtNotification.Text = "You don't have any movement points left. Press 'Next Turn'.";
                }
            }
            // Repaints after every click, including clicks that changed nothing.
            update_controllers();
        }
        #endregion

        /// <summary>
        /// Switches to selecting mode
        /// </summary>
        private void button_Click(object sender, RoutedEventArgs e)
        {
            // Switching back to select mode drops a pending move.
            mode = 1;
            btnMode1.IsEnabled = false;
            btnMode2.IsEnabled = true;
            btnMode3.IsEnabled = true;
            move_selected = false;
        }

        /// <summary>
        /// Switches to movement mode
        /// </summary>
        private void button_Copy_Click(object sender, RoutedEventArgs e)
        {
            // Entering movement mode does not reset move_selected.
            mode = 2;
            btnMode1.IsEnabled = true;
            btnMode2.IsEnabled = false;
            btnMode3.IsEnabled = true;
        }

        /// <summary>
        /// Generates new turn
        /// </summary>
        private void btnTurn_Click(object sender, RoutedEventArgs e)
        {
            // Every step of the turn happens in new_turn.
            new_turn();
        }

        private void lstCards_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Activates or deactivates cards
        /// </summary>
        private void btnCard_Click(object sender, RoutedEventArgs e)
        {
            // With nothing selected, SelectedItem is null, and the empty catch turns the click
            // into a no-op.
            try
            {
                if (lstCards.SelectedItem.ToString() == "Lucky")
                {
                    // The effect waits for the player's next attack.
                    lucky = true;
                }
                if (lstCards.SelectedItem.ToString() == "Extra Units")
                {
                    extra_units = true;
                }
                if (lstCards.SelectedItem.ToString() == "Extra Move")
                {
                    // The extra point takes effect at once, including after the points had run
                    // out.
                    movement_points++;
                    txtNotification.Text = "You have " + movement_points + " movement points left.";
                }
                if (lstCards.SelectedItem.ToString() == "Nuke")
                {
                    // Mode 4 makes the next click on any owned area nuke it.
                    mode = 4;
                    btnMode1.IsEnabled = false;
                    btnMode2.IsEnabled = false;
                    txtNotification.Text = "Choose an area to nuke.";
                }
                // Removes the first card with this name from the player's list.
                nations.nations[0].cards.Remove(lstCards.SelectedItem.ToString());
                lstCards.Items.Remove(lstCards.SelectedItem);
                update_controllers();
            }
            catch
            { 
                
            }
        }

        private void btnMode3_Click(object sender, RoutedEventArgs e)
        {
            // The mode 5 effect happens in area_select, and leaving it takes the select or
            // movement button.
            mode = 5;
            btnMode1.IsEnabled = true;
            btnMode2.IsEnabled = true;
            btnMode3.IsEnabled = false;
        }
    }
}
