/*
 * A small borderless progress window that stays on top and does not appear in the taskbar. It
 * restores its position from the registry key passed on the command line and saves it again on
 * Closing. A timer shuts the application down once the parent process no longer exists. A window
 * message hook lets the parent close the window, check that it is alive, and push progress values
 * and progress types to the disc control. Every one of those paths relies on AppInfo, which must
 * already hold the parsed arguments.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using BurningStudioProgress.classes;
using BurningStudioProgress.interfaces;

using Application = System.Windows.Application;
using Screen = System.Windows.Forms.Screen;

namespace BurningStudioProgress;

/// <summary>
///     Interaction logic for MainWindow.xaml
/// </summary>
public partial class MainWindow : ChromelessWindow
{
    public MainWindow()
    {
        InitializeComponent();
        Init();

        // topmost is wrong after init, set it here
        Topmost = true;
        ShowInTaskbar = false;

        Resizable = false;

        // Closing is hooked here so that every way of closing the window, including Shutdown,
        // stores its last position.
        Closing += MainWindow_Closing;

        loadWindowState();

        // Polling every 250 ms means the window closes within about a quarter second after its
        // parent exits.
        var parentTimer = new DispatcherTimer();
        parentTimer.Tick += checkForParentProcessTimer;
        parentTimer.Interval = TimeSpan.FromMilliseconds(250);
        parentTimer.Start();
    }

    private void MainWindow_Closing(object sender, CancelEventArgs e)
    {
        saveWindowState();
    }

    private double getDpiScalingFactor()
    {
        // This is the ratio to 96 DPI; for example, 120 DPI gives 1.25.
        return DpiX / 96;
    }

    private void loadWindowState()
    {
        var hasValidValues = false;
        var topValue = 0;
        var leftValue = 0;
        var dpiScalingFactor = getDpiScalingFactor();

        try
        {
            IValueStore valueStore = new RegistyValueStore(AppInfo.Instance.RegistryKey);
            // Key "x" holds Top and "y" holds Left, matching saveWindowState. Values are scaled by
            // DpiX / 96 into the screens' pixels, e.g. 20 at 144 DPI gives 30.
            topValue = (int)(valueStore.ReadInt("x", 20) * dpiScalingFactor);
            leftValue = (int)(valueStore.ReadInt("y", 20) * dpiScalingFactor);

            // The position is accepted only if the top-left corner lies on some connected screen,
            // so a window saved on a screen that is now unplugged does not reopen out of sight.
            if (Screen.AllScreens.Any(screen => screen.Bounds.Contains(leftValue, topValue)))
                hasValidValues = true;
        }
        catch (Exception)
        {
        }

        // A failed registry read or an off-screen position both fall back to 20,20 in unscaled
        // units.
        if (!hasValidValues)
        {
            topValue = (int)(20 * dpiScalingFactor);
            leftValue = (int)(20 * dpiScalingFactor);
        }

        // The window itself is placed in unscaled units, as saveWindowState stores them.
        Top = topValue / dpiScalingFactor;
        Left = leftValue / dpiScalingFactor;
    }

    private void saveWindowState()
    {
        var store = new RegistyValueStore(AppInfo.Instance.RegistryKey);
        // Top and Left are truncated to integers. The key names are swapped relative to their
        // meaning, and loadWindowState reads them the same way.
        store.StoreInt("x", (int)Top).StoreInt("y", (int)Left);
    }

    private void checkForParentProcessTimer(object sender, EventArgs e)
    {
        try
        {
            // GetProcessById throws ArgumentException when no process with that id is running,
            // which is how the timer detects that the parent is gone.
            Process.GetProcessById(AppInfo.Instance.ParentProcessId);
        }
        catch (ArgumentException)
        {
            Application.Current.Shutdown();
        }
    }

    protected override void OnSourceInitialized(EventArgs e)
    {
        base.OnSourceInitialized(e);
        ((HwndSource)PresentationSource.FromVisual(this))?.AddHook(WndMessageHook);
    }

    private IntPtr WndMessageHook(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
    {
        try
        {
            // close from outside
            if (msg == Constants.ABEBURNING_MESSAGE + 1)
            {
                Application.Current.Shutdown();
                handled = true;
                return IntPtr.Zero;
            }

            // check if software is still alive
            if (msg == Constants.ABEBURNING_MESSAGE)
            {
                // The alive check is answered with a fixed non-zero value rather than the default
                // zero.
                handled = true;
                return new IntPtr(389746657);
            }

            if (msg == Constants.ABEBURNING_MESSAGE + 50)
            {
                // lParam carries the percentage; for example, 45 shows "45%" and fills the ring to
                // 0.45.
                disc.Progress = lParam.ToInt32();
                handled = true;
                return IntPtr.Zero;
            }

            if (msg == Constants.ABEBURNING_MESSAGE + 51)
            {
                // lParam is cast to the progress type. Values other than encoding and burning
                // leave the background as it is.
                disc.ProgressType = (Constants.ProgressType)lParam.ToInt32();

                return IntPtr.Zero;
            }
        }
        catch (Exception)
        {
            return IntPtr.Zero;
        }

        return IntPtr.Zero;
    }

    private void CloseButton_MouseDown(object sender, MouseButtonEventArgs e)
    {
        Application.Current.Shutdown();
    }
}
