/*
 * Maps the Northwind database for LINQ to SQL through attributes: a data context reaches its
 * Customers table, and Customer describes one row. DataContract and DataMember also make each
 * customer serializable, which lets the domain service send customers to clients and receive them
 * back. Queries built on the Customers property run against the database through whichever
 * connection the context was constructed with.
 */
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.Runtime.Serialization;
namespace WebApplication
{
    [DatabaseAttribute(Name="Northwind")]
    public class DataClasses1DataContext : System.Data.Linq.DataContext
    {        
        /// <summary>
        /// Static so that every context built without its own mapping source reuses one attribute
        /// mapping and its cached metadata.
        /// </summary>
        private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
        
        /// <summary>
        /// If no connection string with this name is configured, the lookup returns null and
        /// construction fails with a NullReferenceException.
        /// </summary>
        public DataClasses1DataContext() : 
                base(global::System.Configuration.ConfigurationManager.ConnectionStrings["NorthwindConnectionString"].ConnectionString, mappingSource)
        {
        }
        
        public DataClasses1DataContext(string connection) : 
                base(connection, mappingSource)
        {
        }
        
        public DataClasses1DataContext(System.Data.IDbConnection connection) : 
                base(connection, mappingSource)
        {
        }
        
        /// <summary>
        /// The caller's mappingSource parameter hides the static field here, so the given mapping
        /// is the one used.
        /// </summary>
        public DataClasses1DataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
                base(connection, mappingSource)
        {
        }
        
        public DataClasses1DataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
                base(connection, mappingSource)
        {
        }
        
        /// <summary>
        /// GetTable returns a fresh Table object on each call, but it is tracked by this context.
        /// </summary>
        public System.Data.Linq.Table<Customer> Customers
        {
            get
            {
                return this.GetTable<Customer>();
            }
        }
    }

    /// <summary>
    /// A Column with no Name maps to the database column of the same name as the property.
    /// </summary>
    [Table(Name="Customers")]
    [DataContract]
    public class Customer
    {
        /// <summary>
        /// The only key, it drives identity tracking and row matching, so Attach and DeleteOnSubmit
        /// rely on it being set.
        /// </summary>
        [Column(IsPrimaryKey=true)]
        [DataMember]
        public string CustomerID { get; set; }

        [Column]
        [DataMember]
        public string CompanyName { get; set; }

        [Column]
        [DataMember]
        public string ContactName { get; set; }

        [Column]
        [DataMember]
        public string ContactTitle { get; set; }

        [Column]
        [DataMember]
        public string Address { get; set; }

        [Column]
        [DataMember]
        public string City { get; set; }

        [Column]
        [DataMember]
        public string Region { get; set; }

        [Column]
        [DataMember]
        public string PostalCode { get; set; }

        [Column]
        [DataMember]
        public string Country { get; set; }

        [Column]
        [DataMember]
        public string Phone { get; set; }

        [Column]
        [DataMember]
        public string Fax { get; set; }
    }
}
