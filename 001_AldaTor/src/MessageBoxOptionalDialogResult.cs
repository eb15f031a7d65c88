/*
 * Holds what MessageBoxOptional reports on a button click: the button's slot tag, its caption and
 * the checkbox state.
 */
namespace AldaTor
{
    public class MessageBoxOptionalDialogResult
    {
        public enum DoNotAskAgain
        {
            True,
            False
        }

        public int ReturnButtonTag;
        public string ReturnButtonText = string.Empty;
        public DoNotAskAgain doNotAskAgain = DoNotAskAgain.False;

        public MessageBoxOptionalDialogResult()
        {
        }
    }
}
