// Stands in for the shared library, which is not available here.
namespace Infragistics.Shared
{
    /// <summary>
    /// Base of an object that has a key.
    /// </summary>
    public abstract class KeyedSubObjectBase
    {
        /// <summary>
        /// The object's key.
        /// </summary>
        public string Key { get; set; }
    }

    /// <summary>
    /// An object that provides selection strategies.
    /// </summary>
    public interface ISelectionStrategyProvider
    {
    }
}

namespace Infragistics.Shared.Serialization
{
}
