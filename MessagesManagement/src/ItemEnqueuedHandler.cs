/*
 * Defines a parameterless, void-returning delegate type for use as an event handler signature.
 */
namespace MessagesManagement
{
    public delegate void ItemEnqueuedHandler();
}
