using System;
using System.Windows;
using BurningStudioProgress.classes;
using Common;

namespace BurningStudioProgress;

// <summary>
// Interaction logic for App.xaml
// </summary>
public partial class App : Application
{
    /// <summary>
    ///     Needed because of project build error CS2002
    /// </summary>
    protected App()
    {
        // Call this at the first, before any dll can be loaded using LoadLibrary.
        DllUtils.LimitDllSearchpathes();
    }

    /// <summary>
    /// The process needs exactly two arguments; without them it exits with code -1. Shutdown would
    /// still open the StartupUri window, whose Closing then saves under a missing key and throws.
    /// </summary>
    protected override void OnStartup(StartupEventArgs e)
    {
        base.OnStartup(e);
        if (!AppInfo.Instance.ProcessArguments(e.Args))
            Environment.Exit(-1);
    }
}
