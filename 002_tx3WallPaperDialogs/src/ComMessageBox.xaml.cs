/*
 * Shows a modal, custom-styled message box and returns the button that closed it. Every overload
 * funnels into the four-argument Show. That overload builds a fresh window, hides the unused
 * buttons and blocks in ShowDialog. The shared Button_Click writes the choice into the static
 * _result and closes the window, after which Show returns that value. The current window and the
 * result are static fields shared by every call.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace tx3WallPaper.Dialogs
{
    /// <summary>
    /// Interaction logic for ComMessageBox.xaml
    /// </summary>
    public partial class ComMessageBox : Window
    {
        /// <summary>
        /// Window now on screen. Show sets it, the static helpers and Button_Click read it, and
        /// Button_Click clears it after closing.
        /// </summary>
        private static ComMessageBox _messageBox;
        /// <summary>
        /// Result of the latest box. It is reset to None before each ShowDialog and overwritten by
        /// Button_Click.
        /// </summary>
        private static MessageBoxResult _result = MessageBoxResult.No;
        /// <summary>
        /// Caption used by the overloads that take none.
        /// </summary>
        private static string _title = "天下桌面";

        private ComMessageBox()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Maps a MessageBoxType to a button set and an icon; for example, Error gives OK with the
        /// Hand icon. A type outside the five cases shows nothing and returns No.
        /// </summary>
        public static MessageBoxResult Show(string caption, string msg, MessageBoxType type)
        {
            switch (type)
            {
                case MessageBoxType.ConfirmationWithYesNo:
                    return ComMessageBox.Show(caption, msg, MessageBoxButton.YesNo, MessageBoxImage.Question);

                case MessageBoxType.ConfirmationWithYesNoCancel:
                    return ComMessageBox.Show(caption, msg, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                case MessageBoxType.Information:
                    return ComMessageBox.Show(caption, msg, MessageBoxButton.OK, MessageBoxImage.Asterisk);

                case MessageBoxType.Error:
                    return ComMessageBox.Show(caption, msg, MessageBoxButton.OK, MessageBoxImage.Hand);

                case MessageBoxType.Warning:
                    return ComMessageBox.Show(caption, msg, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
            return MessageBoxResult.No;
        }

        /// <summary>
        /// Same mapping as above, with the default caption.
        /// </summary>
        public static MessageBoxResult Show(string msg, MessageBoxType type)
        {
            return Show(_title, msg, type);
        }

        public static MessageBoxResult Show(string msg)
        {
            return ComMessageBox.Show(_title, msg, MessageBoxButton.OK, MessageBoxImage.None);
        }

        public static MessageBoxResult Show(string text, MessageBoxButton button)
        {
            return ComMessageBox.Show(_title, text, button, MessageBoxImage.None);
        }

        /// <summary>
        /// Creates a new window on each call, so nothing from an earlier box carries over except
        /// the static fields.
        /// </summary>
        public static MessageBoxResult Show(string caption, string text, MessageBoxButton button, MessageBoxImage image)
        {
            // The object initializer sets the Text of the named XAML elements on the new window.
            _messageBox = new ComMessageBox()
            {
                txtCaption = { Text = caption },
                txtMsg = { Text = text }
            };
            // Must run after _messageBox is assigned, because both helpers work on the static
            // field rather than on a parameter.
            SetVisibilityOfButtons(button);
            SetImageOfMessageBox(image);
            // A box closed without a button, e.g. by Alt+F4, returns None, not an earlier box's result.
            _result = MessageBoxResult.None;
            // Blocks until the window closes, by which time Button_Click has stored the pressed
            // button in _result.
            _messageBox.ShowDialog();
            return _result;
        }

        private static void SetVisibilityOfButtons(MessageBoxButton button)
        {
            // Text is left-aligned by default; only the OK-only layout centers it.
            _messageBox.txtMsg.HorizontalAlignment = HorizontalAlignment.Left;
            switch (button)
            {
                // Only OK stays visible, and the single message is centered.
                case MessageBoxButton.OK:
                    _messageBox.btnCancel.Visibility = Visibility.Hidden;
                    _messageBox.btnNo.Visibility = Visibility.Hidden;
                    _messageBox.btnYes.Visibility = Visibility.Hidden;
                    _messageBox.btnOk.Focus();
                    _messageBox.txtMsg.HorizontalAlignment = HorizontalAlignment.Center;
                    return;

                case MessageBoxButton.OKCancel:
                    _messageBox.btnNo.Visibility = Visibility.Hidden;
                    _messageBox.btnYes.Visibility = Visibility.Hidden;
                    // Initial focus goes to Cancel, or to No for YesNo, rather than to the
                    // accepting button.
                    _messageBox.btnCancel.Focus();
                    return;

                case MessageBoxButton.YesNo:
                    _messageBox.btnOk.Visibility = Visibility.Hidden;
                    _messageBox.btnCancel.Visibility = Visibility.Hidden;
                    _messageBox.btnNo.Focus();
                    return;

                // Yes, No and Cancel all stay visible; only OK is hidden.
                case MessageBoxButton.YesNoCancel:
                    _messageBox.btnOk.Visibility = Visibility.Hidden;
                    _messageBox.btnCancel.Focus();
                    break;
            }
        }

        private static void SetImageOfMessageBox(MessageBoxImage image)
        {
        }

        /// <summary>
        /// Shared click handler for the four buttons. The sender identifies which button was
        /// pressed, and any other sender yields None.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (sender == this.btnOk)
            {
                _result = MessageBoxResult.OK;
            }
            else if (sender == this.btnYes)
            {
                _result = MessageBoxResult.Yes;
            }
            else if (sender == this.btnNo)
            {
                _result = MessageBoxResult.No;
            }
            else if (sender == this.btnCancel)
            {
                _result = MessageBoxResult.Cancel;
            }
            else
            {
                _result = MessageBoxResult.None;
            }
            // Closing ends the ShowDialog call in Show, which then returns _result.
            _messageBox.Close();
            _messageBox = null;
        }

        private void SetImage(string imageName)
        {
            Uri uriSource = new Uri(string.Format("/Resources/images/{0}", imageName), UriKind.RelativeOrAbsolute);
            this.img.Source = new BitmapImage(uriSource);
        }

        /// <summary>
        /// Mouse-button handler that starts moving the window with the pointer.
        /// </summary>
        private void DragMoveWindow(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            DragMove();
        }
    }
}
