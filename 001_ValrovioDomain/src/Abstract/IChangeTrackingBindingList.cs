/*
 * Describes a list with dirty tracking that can undo changes for one item or for all items, and
 * that raises events when data changes and when tracking is reset.
 */
using System;
namespace Valrovio.Domain.Abstract
{
    public interface IChangeTrackingBindingList : ITrackDirty
    {
        void ResetTracking();
        void UndoAllChanges();
        void UndoItemChanges(object item);
        event EventHandler DataChanged;
        event EventHandler TrackingReset;
    }
}
