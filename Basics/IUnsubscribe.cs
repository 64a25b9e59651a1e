namespace Basics
{
    /// <summary>
    /// Contract for a type that detaches its event handlers on request.
    /// </summary>
    public interface IUnsubscribe
    {
        void UnsubscribeEvents();
    }
}
