/*
 * Opens the entry window and the donor preview, and starts saving or loading of the shared lists
 * through SerilizationAll's folder dialogs. Each open click creates a new window shown without
 * blocking, so several can be open at once.
 */
using System.Windows;
using System.Windows.Controls;

namespace AppDonorNew
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void AddTorem_Click(object sender, RoutedEventArgs e)
        {
            AddTorem addTorem = new AddTorem();
            addTorem.Show();
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            SerilizationAll.Serilization();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            PreviewDonnors donnors = new PreviewDonnors();
            donnors.Show();
        }

        private void Open_Click_1(object sender, RoutedEventArgs e)
        {
            SerilizationAll.Deserilization();
        }
    }
}
