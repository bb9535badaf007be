/// <summary>
/// A handler bound to one key of a ChangedContainer: Handler runs after that key changes (e.g. it
/// recomputes a derived key from its base and add parts).
/// </summary>
public interface IRelateChanged
{
    void Handler();
    void Reset();
    void Clear();
}
