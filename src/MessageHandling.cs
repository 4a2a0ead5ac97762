using System;
using System.Windows.Forms;

namespace BlinkPresentationTimer
{
    /// <summary>
    /// Shows messages to the user.
    /// </summary>
    public static class MessageHandling
    {
        /// <summary>
        /// Shows the error's message in a message box with the error icon.
        /// </summary>
        /// <param name="err">error</param>
        public static void ShowErrorMessage(Exception err)
        {
            MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
