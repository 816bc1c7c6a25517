/// <summary>
/// Drops every handler subscribed to the object's events.
/// </summary>
public interface IEventHandlerRemover
{
    void RemoveHandler();
}
