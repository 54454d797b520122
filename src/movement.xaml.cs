/*
 * Dialog that asks how many units to move, prefilled with and capped at the count passed in; the
 * caller reads amount after it closes, which stays 0 on cancel or when the window is closed any
 * other way.
 */
using System.Windows;
using System.Windows.Controls;

namespace world_domination
{
    /// <summary>
    /// Interaction logic for movement.xaml
    /// </summary>
    public partial class movement : Window
    {
        public int amount = 0;
        private int units = 0;
        public movement(int u)
        {
            InitializeComponent();
            txtUnits.Text = u.ToString();
            units = u;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            amount = 0;
            this.Close();
        }

        private void btnMove_Click(object sender, RoutedEventArgs e)
        {
            int requested;
            if (!int.TryParse(txtUnits.Text, out requested))
            {
                MessageBox.Show("Please enter a number of units.");
                return;
            }
            // Only the upper bound is checked here, and the dialog stays open so the player can
            // correct the number.
            if(requested > units)
            {
                MessageBox.Show("You don't have that many units.");
                return;
            }
            amount = requested;
            this.Close();
        }
    }
}
