// Replacement for the client part of .NET RIA Services (July 2009 preview): the context, its queries and the client that reaches the web application.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Windows.Browser;

namespace System.Windows.Ria
{
    public abstract class RiaContextBase
    {
        protected RiaContextBase()
        {
            Current = this;
        }

        public static RiaContextBase Current { get; private set; }
    }
}

namespace System.Windows.Ria.Data
{
    public abstract class EntityQuery
    {
        internal EntityQuery(string queryName, Type entityType)
        {
            this.QueryName = queryName;
            this.EntityType = entityType;
        }

        public string QueryName { get; }

        public Type EntityType { get; }
    }

    public sealed class EntityQuery<T> : EntityQuery where T : Entity
    {
        internal EntityQuery(string queryName) : base(queryName, typeof(T))
        {
        }
    }

    public abstract class DomainContext
    {
        private EntityContainer entities;

        protected DomainContext(DomainClient domainClient)
        {
            this.DomainClient = domainClient;
        }

        public DomainClient DomainClient { get; }

        public EntityContainer Entities => this.entities ?? (this.entities = this.CreateEntityContainer());

        public IList<Entity> Load(EntityQuery query)
        {
            return this.DomainClient.Query(query).Select(this.Entities.GetEntityList(query.EntityType).Merge).ToList();
        }

        protected abstract EntityContainer CreateEntityContainer();

        /// <summary>
        /// This stub's CreateQuery drops parameters, hasSideEffects and isComposable, so only the
        /// query name reaches the server. RIA Services passes the parameters along with the query.
        /// </summary>
        protected EntityQuery<T> CreateQuery<T>(string queryName, IDictionary<string, object> parameters, bool hasSideEffects, bool isComposable) where T : Entity
        {
            return new EntityQuery<T>(queryName);
        }
    }

    public abstract class DomainClient
    {
        public abstract IEnumerable<Entity> Query(EntityQuery query);
    }

    public sealed class HttpDomainClient : DomainClient
    {
        public HttpDomainClient(Uri serviceUri)
        {
            this.ServiceUri = serviceUri;
        }

        public Uri ServiceUri { get; }

        /// <summary>
        /// Query blocks until the whole reply is read, unlike the RIA Services client, which
        /// queries asynchronously.
        /// </summary>
        public override IEnumerable<Entity> Query(EntityQuery query)
        {
            var address = new Uri(new Uri(HtmlPage.Document.DocumentUri, this.ServiceUri), query.QueryName);
            using (var stream = new WebClient().OpenRead(address))
            {
                return (Entity[])new DataContractJsonSerializer(query.EntityType.MakeArrayType()).ReadObject(stream);
            }
        }
    }
}
