namespace WebApplication
{
    using System;
    using System.CodeDom.Compiler;
    using System.Windows.Ria;
    using System.Windows.Ria.Data;
    
    
    public sealed partial class DomainService1 : System.Windows.Ria.Data.DomainContext
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DomainService1"/> class.
        /// </summary>
        public DomainService1() : 
                this(new HttpDomainClient(new System.Uri("DataService.axd/WebApplication-DomainService1/", System.UriKind.Relative)))
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DomainService1"/> class.
        /// </summary>
        public DomainService1(System.Uri serviceUri) : 
                this(new HttpDomainClient(serviceUri))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DomainService1"/> class.
        /// </summary>
        public DomainService1(DomainClient domainClient) : 
                base(domainClient)
        {
        }

        /// <summary>
        /// Gets an <see cref="EntityList`1"/> of <see cref="WebApplication.Customer"/> entities that have been loaded into this <see cref="DomainContext"/>.
        /// </summary>
        public EntityList<Customer> Customers
        {
            get
            {
                // Returns the list registered by DomainService1EntityContainer. It holds only
                // Customers already loaded into this context, so it is empty before any query
                // completes.
                return this.Entities.GetEntityList<Customer>();
            }
        }
        
        /// <summary>
        /// Gets an EntityQuery which can be loaded to retrieve Customers.
        /// </summary>
        public EntityQuery<Customer> GetCustomersQuery()
        {
            // "GetCustomers" must match the name of the server-side query operation. Null means
            // the query takes no parameters.
            return this.CreateQuery<Customer>("GetCustomers", null, false, true);
        }
        
        /// <summary>
        /// Creates the entity container, which represents the root of the object graph received by the client, and contains related metadata.
        /// </summary>
        protected override EntityContainer CreateEntityContainer()
        {
            // Each DomainService1 gets its own container, so loaded entities are not shared
            // between contexts.
            return new DomainService1EntityContainer();
        }
        
        /// <summary>
        /// Contains the related <see cref="DomainContext"/> metadata.
        /// </summary>
        internal sealed class DomainService1EntityContainer : EntityContainer
        {
            public DomainService1EntityContainer()
            {
                // EntityListOperations.All allows Customers to be added, edited and removed on the
                // client.
                this.CreateEntityList<Customer>(EntityListOperations.All);
            }
        }
    }
}
