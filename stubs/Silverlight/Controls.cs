// Stand-in for Silverlight's controls and bindings that the client's XAML uses.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Markup;

namespace System.Windows.Controls
{
    [ContentProperty("Content")]
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    [ContentProperty("Children")]
    public class Grid : FrameworkElement
    {
        public IList<UIElement> Children { get; } = new List<UIElement>();
    }

    public class DataGrid : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }
    }
}

namespace System.Windows.Data
{
    // Mono's System.Xaml resolves no name while it loads, so the binding finds its element once it is read.
    public class Binding : MarkupExtension
    {
        public Binding(string path)
        {
            this.Path = path;
        }

        [ConstructorArgument("path")]
        public string Path { get; set; }

        public string ElementName { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this.Values(Application.LoadingComponent);
        }

        private IEnumerable Values(FrameworkElement component)
        {
            var source = component.FindName(this.ElementName);
            foreach (var value in (IEnumerable)source.GetType().GetProperty(this.Path).GetValue(source))
            {
                yield return value;
            }
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();

        public static HtmlDocument Document { get; } = new HtmlDocument();
    }

    public sealed class HtmlWindow
    {
        /// <summary>
        /// Eval prints the script to the console and returns null, instead of running it in the
        /// page as Silverlight does.
        /// </summary>
        public object Eval(string code)
        {
            Console.WriteLine(code);
            return null;
        }
    }

    public sealed class HtmlDocument
    {
        public Uri DocumentUri { get; set; }
    }
}
