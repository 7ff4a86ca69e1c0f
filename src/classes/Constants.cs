namespace BurningStudioProgress.classes;

public static class Constants
{
    /// <summary>
    /// Base of the private window messages that the parent program sends (WM_APP + 100); the
    /// hook answers the base, +1, +50 and +51.
    /// </summary>
    public const int ABEBURNING_MESSAGE = 0x8000 + 100;

    /// <summary>
    /// The kind of work in progress, sent as a number in lParam.
    /// </summary>
    public enum ProgressType
    {
        PROGRESS_TYPE_ENCODING,
        PROGRESS_TYPE_BURNING
    }
}
