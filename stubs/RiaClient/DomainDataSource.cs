// Replacement for the DomainDataSource control of .NET RIA Services (July 2009 preview).
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Ria.Data;

namespace System.Windows.Controls
{
    public class DomainDataSource : FrameworkElement
    {
        private readonly ObservableCollection<Entity> data = new ObservableCollection<Entity>();

        private bool autoLoad;

        public DomainContext DomainContext { get; set; }

        public string QueryName { get; set; }

        public IEnumerable Data => this.data;

        public bool AutoLoad
        {
            get
            {
                return this.autoLoad;
            }
            set
            {
                this.autoLoad = value;
                if (value)
                {
                    Deployment.Current.Dispatcher.BeginInvoke(this.Load);
                }
            }
        }

        /// <summary>
        /// Load here runs the query at once and refills Data before it returns, whereas the RIA
        /// Services control loads asynchronously.
        /// </summary>
        public void Load()
        {
            var query = (EntityQuery)this.DomainContext.GetType().GetMethod(this.QueryName).Invoke(this.DomainContext, null);
            this.data.Clear();
            foreach (var entity in this.DomainContext.Load(query))
            {
                this.data.Add(entity);
            }
        }
    }
}

namespace System.Windows.Ria.Controls
{
    // MainPage.xaml.cs imports this namespace and uses none of it.
    internal static class Namespace
    {
    }
}
