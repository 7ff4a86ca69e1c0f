/*
 * Shows a job's percentage as text and as a round progress ring, and tints the background by the
 * kind of job. Progress drives both the text and the ring, and ProgressType picks one of the
 * declared background visual states. Both properties can only be set, not read.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using BurningStudioProgress.classes;

namespace BurningStudioProgress.controls;

/// <summary>
///     Interaction logic for Disc.xaml
/// </summary>
[TemplateVisualState(GroupName = "BackgroundStates", Name = "NoBackground")]
[TemplateVisualState(GroupName = "BackgroundStates", Name = "RedBackground")]
[TemplateVisualState(GroupName = "BackgroundStates", Name = "BlueBackground")]
public partial class Disc : UserControl
{
    public Disc()
    {
        InitializeComponent();
        VisualStateManager.GoToState(this, "NoBackground", false);
    }

    public int Progress
    {
        set
        {
            // The text is empty only before the first update, so the fade-in storyboard runs once
            // rather than on every percentage change.
            var isNew = string.IsNullOrWhiteSpace(progressText.Text);

            progressText.Text = value + "%";

            if (isNew)
                progressText.BeginStoryboard((Storyboard)Resources["progressTextFadeIn"]);

            // The ring takes a fraction, so 45 becomes 0.45.
            roundProgress.Progress = (double)value / 100;
        }
    }

    public Constants.ProgressType ProgressType
    {
        set
        {
            // Any value other than encoding or burning leaves the current background, including
            // the initial NoBackground, unchanged.
            switch (value)
            {
                case Constants.ProgressType.PROGRESS_TYPE_ENCODING:
                    VisualStateManager.GoToState(this, "BlueBackground", true);
                    break;

                case Constants.ProgressType.PROGRESS_TYPE_BURNING:
                    VisualStateManager.GoToState(this, "RedBackground", true);
                    break;
            }
        }
    }
}
