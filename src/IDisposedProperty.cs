/// <summary>
/// The disposed flag shared by the pooled and disposable game objects.
/// </summary>
public interface IDisposedProperty
{
    bool Disposed { get; }

    void SetDisposed(bool value);
}
