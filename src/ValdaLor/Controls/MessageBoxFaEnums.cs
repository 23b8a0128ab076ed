namespace ValdaLor.Controls
{
    /// <summary>
    /// The button the user pressed; the values match System.Windows.Forms.DialogResult.
    /// </summary>
    public enum MBFDialogResult
    {
        None = 0,
        OK = 1,
        Cancel = 2,
        Abort = 3,
        Retry = 4,
        Ignore = 5,
        Yes = 6,
        No = 7
    }

    /// <summary>
    /// The values match System.Windows.Forms.MessageBoxButtons.
    /// </summary>
    public enum MessageBoxFaButtons
    {
        OK = 0,
        OKCancel = 1,
        AbortRetryIgnore = 2,
        YesNoCancel = 3,
        YesNo = 4,
        RetryCancel = 5
    }

    /// <summary>
    /// Every icon has its own value, since MessageBoxFa gives each one its own case.
    /// </summary>
    public enum MessageBoxFaIcon
    {
        None,
        Hand,
        Question,
        Exclamation,
        Asterisk,
        Stop,
        Error,
        Warning,
        Information
    }

    public enum MessageBoxFaDefaultButton
    {
        Button1,
        Button2,
        Button3
    }
}
