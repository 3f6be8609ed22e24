/*
 * Shows donors in a grid bound to the list instance current when the window opens.
 */
using System.Windows;
using System.Windows.Controls;

namespace AppDonorNew
{
    /// <summary>
    /// Interaction logic for PreviewDonnors.xaml
    /// </summary>
    public partial class PreviewDonnors : Window
    {
        public PreviewDonnors()
        {
            InitializeComponent();
            dG1.DataContext = AddTorem.donors;
        }
    }
}
