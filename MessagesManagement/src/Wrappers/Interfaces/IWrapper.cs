namespace MessagesManagement.Wrappers.Interfaces
{
    using Messaging.Parsing;


    /// <summary> The wrapper interface. </summary>
    public interface IWrapper
    {
        void Wrap(Message msg);
    }
}
