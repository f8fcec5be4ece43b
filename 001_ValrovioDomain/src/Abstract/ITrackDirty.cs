/*
 * Exposes whether an object holds changes that have not been accepted or reset.
 */
namespace Valrovio.Domain.Abstract
{
    public interface ITrackDirty
    {
        bool IsDirty { get; }
        
    }
}
