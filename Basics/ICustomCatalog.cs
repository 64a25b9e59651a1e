/*
 * Contract for a catalog that must offer a Dispose method.
 */
namespace Basics
{
    public interface ICustomCatalog
    {
        /// <summary>
        /// This interface does not derive from IDisposable, so it cannot by itself be used in a
        /// using statement.
        /// </summary>
        void Dispose();
    }
}
