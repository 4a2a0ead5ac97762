namespace BlinkPresentationTimer
{
    /// <summary>
    /// State of Form1. Setting comes first, so it is the default value.
    /// </summary>
    public enum FormState
    {
        Setting,
        Started,
        Paused,
    }
}
