/*
 * Constructs the main page by calling InitializeComponent, which loads its markup and looks up its
 * named elements.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ria;
using System.Windows.Ria.Controls;
using System.Windows.Ria.Data;

namespace SilverlightApplication
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
        }
    }
}
