using System;
using System.Windows;
using System.Windows.Media;

using Graphics = System.Drawing.Graphics;

namespace BurningStudioProgress.classes;

/// <summary>
/// A window without frame and title bar, transparent around its content, that the user drags
/// with the left mouse button.
/// </summary>
public class ChromelessWindow : Window
{
    protected void Init()
    {
        WindowStyle = WindowStyle.None;
        AllowsTransparency = true;
        Background = Brushes.Transparent;
        MouseLeftButtonDown += (_, _) => DragMove();
    }

    protected bool Resizable
    {
        set => ResizeMode = value ? ResizeMode.CanResize : ResizeMode.NoResize;
    }

    /// <summary>
    /// Horizontal dots per inch of the screen; 96 is unscaled.
    /// </summary>
    protected double DpiX
    {
        get
        {
            using var graphics = Graphics.FromHwnd(IntPtr.Zero);
            return graphics.DpiX;
        }
    }
}
