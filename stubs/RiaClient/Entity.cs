// Replacement for the client part of .NET RIA Services (July 2009 preview): entities and their lists.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;

namespace System.Windows.Ria.Data
{
    [DataContract]
    public abstract class Entity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        public abstract object GetIdentity();

        protected void ValidateProperty(string propertyName, object value)
        {
            Validator.ValidateProperty(value, new ValidationContext(this, null, null) { MemberName = propertyName });
        }

        protected void RaiseDataMemberChanging(string propertyName)
        {
            this.PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));
        }

        protected void RaiseDataMemberChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public enum EntityListOperations
    {
        All
    }

    public class EntityList : IEnumerable
    {
        internal readonly Dictionary<object, Entity> entities = new Dictionary<object, Entity>();

        internal Entity Merge(Entity entity)
        {
            if (this.entities.TryGetValue(entity.GetIdentity(), out var current))
            {
                return current;
            }
            this.entities.Add(entity.GetIdentity(), entity);
            return entity;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.entities.Values.GetEnumerator();
        }
    }

    public sealed class EntityList<T> : EntityList, IEnumerable<T> where T : Entity
    {
        public IEnumerator<T> GetEnumerator()
        {
            return this.entities.Values.Cast<T>().GetEnumerator();
        }
    }

    public abstract class EntityContainer
    {
        private readonly Dictionary<Type, EntityList> lists = new Dictionary<Type, EntityList>();

        public EntityList<T> GetEntityList<T>() where T : Entity
        {
            return (EntityList<T>)this.GetEntityList(typeof(T));
        }

        public EntityList GetEntityList(Type entityType)
        {
            return this.lists[entityType];
        }

        /// <summary>
        /// supportedOperations is ignored in this stub. In RIA Services it sets which of add, edit
        /// and remove the list allows.
        /// </summary>
        protected void CreateEntityList<T>(EntityListOperations supportedOperations) where T : Entity
        {
            this.lists.Add(typeof(T), new EntityList<T>());
        }
    }
}
