namespace BurningStudioProgress.interfaces;

public interface IValueStore
{
    int ReadInt(string name, int defaultValue);

    /// <summary>
    /// Returns the store itself, so that calls can be chained.
    /// </summary>
    IValueStore StoreInt(string name, int value);
}
