namespace SilverlightApplication {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    
    
    public partial class MainPage : System.Windows.Controls.UserControl {
        
        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal System.Windows.Controls.DomainDataSource DomainDataSource1;
        
        internal System.Windows.Controls.DataGrid DataGrid1;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/SilverlightApplication;component/MainPage.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.DomainDataSource1 = ((System.Windows.Controls.DomainDataSource)(this.FindName("DomainDataSource1")));
            this.DataGrid1 = ((System.Windows.Controls.DataGrid)(this.FindName("DataGrid1")));
        }
    }
}
