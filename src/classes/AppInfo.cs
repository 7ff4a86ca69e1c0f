/*
 * Holds the two command-line values, the parent process id and the registry key, in a lazily
 * created single instance that the windows read.
 */
using System;

namespace BurningStudioProgress.classes;


class AppInfo
{
    private static AppInfo? _instance;

    public static AppInfo Instance => _instance ??= new();

    private AppInfo()
    {
    }

    public int ParentProcessId { get; private set; }
    public string RegistryKey { get; private set; }


    public bool ProcessArguments(string[] args)
    {
        if (args.Length != 2)
            return false;

        try
        {
            // If parsing fails, it throws before either property is assigned, and the method
            // returns false.
            ParentProcessId = int.Parse(args[0]);
            RegistryKey = args[1];
        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }
}
