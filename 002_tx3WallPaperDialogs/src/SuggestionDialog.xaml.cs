/*
 * Single reusable feedback window. ShowMainWindow shows it and focuses the text box, and the send
 * button is enabled only while there is text. Sending needs at least ten characters; the window
 * then hides, passes the text to WallPaperLog.SuggestionCommit and clears the box.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using tx3WallPaper.Common;

namespace tx3WallPaper.Dialogs
{
    /// <summary>
    /// SuggestionDialog.xaml 的交互逻辑
    /// </summary>
    public partial class SuggestionDialog : Window
    {
        static SuggestionDialog _instance;

        public static SuggestionDialog Instance()
        {
            if (_instance == null)
            {
                // The constructor is public, so a window made with new is separate from this
                // shared one.
                _instance = new SuggestionDialog();

            }
            return _instance;
        }

        public SuggestionDialog()
        {
            InitializeComponent();
        }
        private void DragMoveWindow(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        private void Min_close_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
            // Clearing on close means the hidden, reused window opens empty next time.
            suggest_textbox.Text = "";
        }

        public void ShowMainWindow()
        {
            this.Show();
            this.suggest_textbox.Focus();
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (suggest_textbox.Text == "")
            {
                suggestion_btn.IsEnabled = false;
            }
            else
            {
                suggestion_btn.IsEnabled = true;
            }
        }

        private void Suggestion_btn_Click(object sender, RoutedEventArgs e)
        {
            // A box holding 1 to 9 characters has the button enabled but is refused here; the
            // window and its text stay as they are.
            if (suggest_textbox.Text.Length < 10)
            {
                ComMessageBox.Show("文字过短，请详细输入遇到问题~");
            }
            else
            {
                this.Hide();
                WallPaperLog.SuggestionCommit(suggest_textbox.Text);
                suggest_textbox.Text = "";
            }
        }
    }
}
