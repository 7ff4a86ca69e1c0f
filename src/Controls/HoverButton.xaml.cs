/*
 * A button image that swaps its look on mouse over. MouseEnter switches it to the Hover visual
 * state and MouseLeave switches it back to Normal. The two image sources feed the images that
 * those states show.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace BurningStudioProgress.Controls;

[TemplateVisualState(GroupName = "ButtonStates", Name = "Hover")]
[TemplateVisualState(GroupName = "ButtonStates", Name = "Normal")]
public partial class HoverButton : UserControl
{
    public HoverButton()
    {
        InitializeComponent();

        // The false argument applies the state at once, without a transition, so the control does
        // not animate in from an undefined look.
        VisualStateManager.GoToState(this, "Normal", false);
    }

    private void UserControl_MouseEnter(object sender, MouseEventArgs e)
    {
        VisualStateManager.GoToState(this, "Hover", true);
    }

    private void UserControl_MouseLeave(object sender, MouseEventArgs e)
    {
        VisualStateManager.GoToState(this, "Normal", true);
    }

    public ImageSource NormalImageSource
    {
        get => normalImage.Source;
        set => normalImage.Source = value;
    }

    public ImageSource HoverImageSource
    {
        get => hoverImage.Source;
        set => hoverImage.Source = value;
    }
}
