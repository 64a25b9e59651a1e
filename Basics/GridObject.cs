/*
 * Empty abstract base type that only derived classes can construct.
 */
namespace Basics
{
    public abstract class GridObject
    {
        protected GridObject()
        {
        }
    }
}
