// Stand-in for the maker's SupportLibrary (SupportLibrary.Forms): the message box the screens use.
// It shows a real MessageBox, unless a test has set TestAnswer, which then gives the answer instead.
using System;
using System.Windows.Forms;

namespace SupportLibrary.Forms
{
    public static class ExMessageBox
    {
        /// <summary>When set, no box is shown: it receives the message text and returns the answer.</summary>
        public static Func<string, DialogResult> TestAnswer { get; set; }

        /// <summary>The text of the last message shown (or answered by TestAnswer).</summary>
        public static string LastText { get; set; }

        public static DialogResult Show(string text)
        {
            return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            LastText = text;
            Func<string, DialogResult> answer = TestAnswer;
            if (answer != null) return answer(text);
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
