#region Using Directives
using System.ComponentModel;
using System.Reflection;
using Valrovio.Domain.Abstract;
#endregion

namespace Valrovio.Domain.Concrete
{
    /// <summary>
    /// Base of the entities ChangeTrackingBindingList holds: raises PropertyChanging before and
    /// PropertyChanged after each set, tracks IsChanged, clones and copies its values.
    /// </summary>
    public abstract class BaseEntity<T> : IBaseEntity
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyChangingEventHandler PropertyChanging;

        public object Id { get; set; }

        public bool IsChanged { get; private set; }

        public void AcceptChanges()
        {
            IsChanged = false;
        }

        /// <summary>
        /// Derived entities set their fields through this so the list sees the edit.
        /// </summary>
        protected void SetProperty<TValue>(ref TValue field, TValue value, string propertyName)
        {
            PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));
            field = value;
            IsChanged = true;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// A copy of the values without the source's event subscribers.
        /// </summary>
        public object Clone()
        {
            BaseEntity<T> clone = (BaseEntity<T>)MemberwiseClone();
            clone.PropertyChanged = null;
            clone.PropertyChanging = null;
            return clone;
        }

        /// <summary>
        /// Copies every public read/write property of the source through the setters.
        /// </summary>
        public void CopyValues(object source)
        {
            foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.CanWrite && property.GetSetMethod() != null && property.GetIndexParameters().Length == 0)
                {
                    property.SetValue(this, property.GetValue(source, null), null);
                }
            }
        }
    }
}
