// Stand-in for Silverlight's System.Windows types that the client uses: the plug-in is not available here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Xaml;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Data")]

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public event EventHandler<StartupEventArgs> Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        internal static FrameworkElement LoadingComponent { get; private set; }

        public IList ApplicationLifetimeObjects { get; } = new List<object>();

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var name = resourceLocator.OriginalString.Substring(resourceLocator.OriginalString.IndexOf(";component/") + 11);
            var assembly = component.GetType().Assembly;
            var reader = new XamlXmlReader(assembly.GetManifestResourceStream(name));
            var writer = new XamlObjectWriter(reader.SchemaContext, new XamlObjectWriterSettings { RootObjectInstance = component });
            LoadingComponent = component as FrameworkElement;
            XamlServices.Transform(reader, writer);
            if (LoadingComponent != null)
            {
                LoadingComponent.NameScope = writer.RootNameScope;
            }
        }

        internal void OnStartup()
        {
            this.Startup?.Invoke(this, new StartupEventArgs());
        }

        internal void OnExit()
        {
            this.Exit?.Invoke(this, EventArgs.Empty);
        }

        internal bool OnUnhandledException(Exception exception)
        {
            var e = new ApplicationUnhandledExceptionEventArgs(exception);
            this.UnhandledException?.Invoke(this, e);
            return e.Handled;
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception exceptionObject)
        {
            this.ExceptionObject = exceptionObject;
        }

        public Exception ExceptionObject { get; }

        public bool Handled { get; set; }
    }

    public sealed class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public abstract class UIElement
    {
    }

    public abstract class FrameworkElement : UIElement
    {
        internal INameScope NameScope { get; set; }

        public object FindName(string name)
        {
            return this.NameScope?.FindName(name);
        }
    }
}

namespace System.Windows.Threading
{
    public sealed class Dispatcher
    {
        private readonly Queue<Action> actions = new Queue<Action>();

        /// <summary>
        /// BeginInvoke here only queues the action; nothing runs until Host calls Run, whereas
        /// Silverlight's UI thread dispatches on its own.
        /// </summary>
        public void BeginInvoke(Action action)
        {
            this.actions.Enqueue(action);
        }

        internal void Run()
        {
            while (this.actions.Count > 0)
            {
                var action = this.actions.Dequeue();
                try
                {
                    action();
                }
                catch (Exception e) when (Application.Current.OnUnhandledException(e))
                {
                }
            }
        }
    }
}
