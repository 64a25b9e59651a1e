/*
 * Contract for an object that disposes another object passed to it.
 */
namespace Basics
{
    public interface IDatabaseObject
    {
        /// <summary>
        /// Unlike IDisposable.Dispose, this takes the object to release as an argument.
        /// </summary>
        void Dispose(object objectToDispose);
    }
}
