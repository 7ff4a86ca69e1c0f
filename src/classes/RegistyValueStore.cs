using BurningStudioProgress.interfaces;
using Microsoft.Win32;

namespace BurningStudioProgress.classes;

/// <summary>
/// Keeps numbers as DWORD values under a key of the current user's registry.
/// </summary>
public class RegistyValueStore : IValueStore
{
    private readonly string keyPath;

    public RegistyValueStore(string keyPath)
    {
        this.keyPath = keyPath;
    }

    public int ReadInt(string name, int defaultValue)
    {
        using var key = Registry.CurrentUser.OpenSubKey(keyPath);
        return key?.GetValue(name) is int value ? value : defaultValue;
    }

    public IValueStore StoreInt(string name, int value)
    {
        using var key = Registry.CurrentUser.CreateSubKey(keyPath);
        key.SetValue(name, value, RegistryValueKind.DWord);
        return this;
    }
}
