namespace Analytics
{
    /// <summary>
    /// Marks a class as an analytics event; its type and public properties are what is sent.
    /// </summary>
    public interface IEvent
    {
    }
}
