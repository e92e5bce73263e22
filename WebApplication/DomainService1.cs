/*
 * Exposes the Northwind customers to clients as one query plus insert, update and delete
 * operations, matched by their Get, Insert, Update and Delete name prefixes. Each change is queued
 * on the shared data context until the context's changes are submitted.
 */
namespace WebApplication {
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Web.DomainServices;
    using System.Web.DomainServices.LinqToSql;
    using System.Web.Ria;

    [EnableClientAccess()]
    public class DomainService1 : LinqToSqlDomainService<DataClasses1DataContext> 
    {
        
        public IQueryable<Customer> GetCustomers()
        {
            return this.Context.Customers;
        }
        
        public void InsertCustomer(Customer customer)
        {       
            this.Context.Customers.InsertOnSubmit(customer);
        }
        
        public void UpdateCustomer(Customer currentCustomer)
        {       
            // Passing the original lets LINQ to SQL compare old and new values, so only changed
            // columns are written and the stored row is checked against the original.
            this.Context.Customers.Attach(currentCustomer, this.ChangeSet.GetOriginal<Customer>(currentCustomer));
        }
        
        public void DeleteCustomer(Customer customer)
        {       
            // The client's entity is untracked, and DeleteOnSubmit rejects untracked entities, so
            // it must be attached first.
            this.Context.Customers.Attach(customer);        
            this.Context.Customers.DeleteOnSubmit(customer);
        }
    }
}
