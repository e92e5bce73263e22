// Replacement for the server part of .NET RIA Services (July 2009 preview): domain services and their change sets.
using System.Data.Common;
using System.Data.Linq;
using System.Reflection;

namespace System.Web.Ria
{
    public sealed class EnableClientAccessAttribute : Attribute
    {
    }
}

namespace System.Web.DomainServices
{
    public sealed class ChangeSet
    {
        private readonly object entity;

        private readonly object original;

        internal ChangeSet(object entity, object original)
        {
            this.entity = entity;
            this.original = original;
        }

        public T GetOriginal<T>(T clientEntity) where T : class
        {
            return clientEntity == this.entity ? (T)this.original : null;
        }
    }

    public abstract class DomainService
    {
        public ChangeSet ChangeSet { get; private set; }

        internal void Submit(MethodInfo operation, object entity, object original)
        {
            this.ChangeSet = new ChangeSet(entity, original);
            operation.Invoke(this, new[] { entity });
            this.PersistChangeSet();
        }

        protected virtual void PersistChangeSet()
        {
        }
    }
}

namespace System.Web.DomainServices.LinqToSql
{
    public abstract class LinqToSqlDomainService<TContext> : DomainService where TContext : DataContext, new()
    {
        private TContext context;

        protected TContext Context => this.context ?? (this.context = CreateContext());

        protected override void PersistChangeSet()
        {
            this.Context.SubmitChanges();
        }

        private static TContext CreateContext()
        {
            // Unlike RIA Services, which creates the context with new TContext(), this stub
            // reopens the context's connection string through the Mono.Data.Sqlite provider.
            var connection = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection();
            connection.ConnectionString = new TContext().Connection.ConnectionString;
            return (TContext)Activator.CreateInstance(typeof(TContext), connection);
        }
    }
}
