// Stand-in for the Silverlight plug-in: loads the client assembly, runs its Application and shows the RootVisual as text.
// Usage: Silverlight.exe CLIENT.dll PAGE-ADDRESS
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Windows.Browser;
using System.Windows.Controls;

namespace System.Windows
{
    public static class Host
    {
        /// <summary>
        /// Unlike the plug-in, which keeps its dispatcher running until the page closes, Main
        /// drains the queue once, prints the tree and then raises Exit straight away.
        /// </summary>
        public static void Main(string[] args)
        {
            HtmlPage.Document.DocumentUri = new Uri(args[1]);
            var type = Assembly.LoadFrom(args[0]).GetTypes().Single(t => t.IsSubclassOf(typeof(Application)));
            var application = (Application)Activator.CreateInstance(type);
            Deployment.Current.Dispatcher.BeginInvoke(application.OnStartup);
            Deployment.Current.Dispatcher.Run();
            Show(application.RootVisual);
            application.OnExit();
        }

        private static void Show(UIElement element)
        {
            if (element is UserControl control)
            {
                Show(control.Content);
            }
            else if (element is Grid grid)
            {
                grid.Children.ToList().ForEach(Show);
            }
            else if (element is DataGrid dataGrid)
            {
                var items = dataGrid.ItemsSource.Cast<object>().ToList();
                var columns = items.Select(i => i.GetType()).FirstOrDefault()?.GetProperties() ?? new PropertyInfo[0];
                Console.WriteLine(string.Join(" | ", columns.Select(c => c.GetCustomAttribute<DisplayAttribute>()?.GetName() ?? c.Name)));
                items.ForEach(i => Console.WriteLine(string.Join(" | ", columns.Select(c => c.GetValue(i)))));
            }
        }
    }
}
