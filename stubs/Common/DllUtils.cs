// Stand-in for the maker's shared library Common, which can't be had: only what the program calls.
using System.Runtime.InteropServices;

namespace Common;

public static class DllUtils
{
    [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern bool SetDllDirectory(string lpPathName);

    /// <summary>
    /// Takes the current folder out of the DLL search path, so that no DLL placed there is loaded.
    /// </summary>
    public static void LimitDllSearchpathes()
    {
        SetDllDirectory("");
    }
}
