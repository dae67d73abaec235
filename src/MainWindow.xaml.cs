/*
 * Window whose test button builds a TestReport and shows it in the Viewer.
 */
using System.Windows;
using System.Windows.Controls;

namespace RenderImageExample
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

        private void btnTest_Click( object sender, RoutedEventArgs e )
        {
            var R = new TestReport();
            // The build is synchronous, so ReportToShow is already filled on the next line.
            R.CreateReport();

            Viewer.Document = R.ReportToShow;
        }
    }
}
