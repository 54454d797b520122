/*
 * Lets the player pick an AI setting from a five-entry list and start a MainWindow with it, in two
 * modes that differ only in the boolean passed to MainWindow. Both button handlers turn the list
 * position into a number from 1 to 5, pass this menu as the third argument, and hide the menu
 * rather than closing it.
 */
using System.Windows;
using System.Windows.Controls;

namespace world_domination
{
    /// <summary>
    /// Interaction logic for main_menu.xaml
    /// </summary>
    public partial class main_menu : Window
    {
        public main_menu()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            lstAI.Items.Add("1 AI (Very Easy)");
            lstAI.Items.Add("2 AI (Easy)");
            lstAI.Items.Add("3 AI (Normal)");
            lstAI.Items.Add("4 AI (Hard)");
            lstAI.Items.Add("5 AI (Very Hard)");
            // Preselects the second entry, so the value sent on by default is 2.
            lstAI.SelectedIndex = 1;
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            // Stays 1 when nothing is selected (SelectedIndex -1); otherwise index 0 to 4 maps to
            // 1 to 5, e.g. "3 AI (Normal)" at index 2 gives 3.
            int AI = 1;
            if(lstAI.SelectedIndex == 0)
            {
                AI = 1;
            }
            else if(lstAI.SelectedIndex == 1)
            {
                AI = 2;
            }
            else if (lstAI.SelectedIndex == 2)
            {
                AI = 3;
            }
            else if (lstAI.SelectedIndex == 3)
            {
                AI = 4;
            }
            else if (lstAI.SelectedIndex == 4)
            {
                AI = 5;
            }
            MainWindow main = new MainWindow(AI, false, this);
            main.Show();
            this.Hide();
        }

        private void button_Copy_Click(object sender, RoutedEventArgs e)
        {
            int AI = 1;
            if (lstAI.SelectedIndex == 0)
            {
                AI = 1;
            }
            else if (lstAI.SelectedIndex == 1)
            {
                AI = 2;
            }
            else if (lstAI.SelectedIndex == 2)
            {
                AI = 3;
            }
            else if (lstAI.SelectedIndex == 3)
            {
                AI = 4;
            }
            else if (lstAI.SelectedIndex == 4)
            {
                AI = 5;
            }
            // Same as button_Click except the second argument is true.
            MainWindow main = new MainWindow(AI, true, this);
            main.Show();
            this.Hide();
        }
    }
}
