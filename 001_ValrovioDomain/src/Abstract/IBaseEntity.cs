/*
 * Describes an entity with an untyped Id, change and changing notification, change tracking,
 * cloning, and copying values from another object.
 */
using System.ComponentModel;
namespace Valrovio.Domain.Abstract
{
	public interface IBaseEntity : INotifyPropertyChanged, IChangeTracking, global::System.ComponentModel.INotifyPropertyChanging, global::System.ICloneable
	{
		object Id { get; set; }
		void CopyValues(object source);
	}
}
