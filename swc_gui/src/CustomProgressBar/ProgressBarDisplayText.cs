/*
 * Selects whether a progress bar shows its percentage or custom text.
 */
namespace CustomProgressBar
{
    public enum ProgressBarDisplayText
    {
        Percentage,
        CustomText
    }
}
