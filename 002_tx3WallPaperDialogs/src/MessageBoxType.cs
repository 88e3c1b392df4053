/*
 * Kinds of prompt a ComMessageBox can show: two confirmation forms, information, error and
 * warning.
 */
namespace tx3WallPaper.Dialogs
{
    /// <summary>
    /// ComMessageBox的提示类型
    /// </summary>
    public enum MessageBoxType
    {
        ConfirmationWithYesNo,
        ConfirmationWithYesNoCancel,
        Information,
        Error,
        Warning,
    }
}
