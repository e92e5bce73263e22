namespace SilverlightApplication {
    
    
    /// <summary>
    /// App
    /// </summary>
    public partial class App : System.Windows.Application {
        
        private bool _contentLoaded;
        
        /// <summary>
        /// Application constructor
        /// </summary>
        public App() {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;
            this.InitializeComponent();
        }
        
        // Do not add any additional code to this method
        private void Application_Startup(object sender, System.Windows.StartupEventArgs e) {
            // This code will execute when your Silverlight application starts
            this.RootVisual = new MainPage();
        }
        
        // Do not add any additional code to this method
        private void Application_Exit(object sender, System.EventArgs e) {
            // This code will execute when the Silverlight application is terminating
        }
        
        // Code to execute if a managed exception occurs in the Silverlight
        // Application code
        private void Application_UnhandledException(object sender, System.Windows.ApplicationUnhandledExceptionEventArgs e) {
            if (!(System.Diagnostics.Debugger.IsAttached)) {
                // An unhandled managed exception has occurred; Display the
                // Silverlight exception UI
                e.Handled = true;
                System.Windows.Deployment.Current.Dispatcher.BeginInvoke(delegate() { this.ReportErrorToDOM(e); });
            }
        }
        
        private void ReportErrorToDOM(System.Windows.ApplicationUnhandledExceptionEventArgs e) {
            try {
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", @"\n");
                
                System.Windows.Browser.HtmlPage.Window.Eval(
                        "throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/SilverlightApplication;component/App.xaml", System.UriKind.Relative));
        }
    }
}
