using System.Windows;
using System.Windows.Controls;

namespace world_domination
{
    /// <summary>
    /// Interaction logic for mainmenu.xaml
    /// </summary>
    public partial class mainmenu : Page
    {
        /// <summary>
        /// InitializeComponent loads the XAML and must run before any element of the page is used.
        /// </summary>
        public mainmenu()
        {
            InitializeComponent();
        }

    }
}
