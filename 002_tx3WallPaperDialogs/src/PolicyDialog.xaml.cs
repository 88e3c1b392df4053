/*
 * Displays RTF documents embedded in the assembly in one shared window. Instance creates the
 * window on first use. Each Show method reads a manifest resource into a TextRange that spans the
 * rich text box's whole document, scrolls to the top, and shows and activates the window. The
 * close button and Escape hide the window rather than closing it, so the same instance can be
 * shown again. Clicked hyperlinks in the text are handed to the shell to open.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using tx3WallPaper.Common;

namespace tx3WallPaper.Dialogs
{
    /// <summary>
    /// Interaction logic for PolicyDialog.xaml
    /// </summary>

    public partial class PolicyDialog : Window
    {
        /// <summary>
        /// Created on the first call to Instance and reused afterwards.
        /// </summary>
        private static PolicyDialog _instance = null;
        /// <summary>
        /// Spans the whole document, so each Load replaces all existing content instead of
        /// inserting into it.
        /// </summary>
        private TextRange m_textRange = null;

        public static PolicyDialog Instance()
        {
            if( _instance == null )
            {
                _instance = new PolicyDialog();
            }
            return _instance;
        }

        public PolicyDialog()
        {
            this.InitializeComponent();
            // Must run after InitializeComponent, because it reads policy_richtextbox.
            initDocument();
        }

        void initDocument()
        {
            m_textRange = new TextRange( policy_richtextbox.Document.ContentStart,
                                         policy_richtextbox.Document.ContentEnd );
        }

        //单击拖动窗口
        private void DragMoveWindow( object sender, System.Windows.Input.MouseButtonEventArgs e )
        {
            // DragMove requires the left button to be down, hence the check.
            if( Mouse.LeftButton == MouseButtonState.Pressed )
            {
                this.DragMove();
            }
        }

        //Esc隐藏窗口
        private void Window_KeyUp( object sender, KeyEventArgs e )
        {
            // Hides on the release of Escape; other keys are ignored.
            if( e.Key == Key.Escape )
            {
                // Hide rather than Close: a closed WPF window cannot be shown again, and the
                // instance is kept for reuse.
                this.Hide();
            }
        }

        private void Min_close_Click( object sender, RoutedEventArgs e )
        {
            // Hides the window the same way Escape does.
            this.Hide();
        }

        public void ShowProtocol()
        {
            //load rtf file from resource
            Assembly _assembly = Assembly.GetExecutingAssembly();
            try
            {
                // The resource name is the prefix tx3WallPaper.Res. plus the file name, and the
                // stream is parsed as RTF.
                using( Stream stream = _assembly.GetManifestResourceStream( "tx3WallPaper.Res." + "zenvalor_game_agreement.txt" ) )
                {
                    m_textRange.Load( stream, DataFormats.Rtf );
                    // Scrolls back so each newly loaded document starts at its top.
                    policy_richtextbox.ScrollToHome();
                }
            }
            catch( Exception e )
            {
                // Any exception from loading is only logged. The window is still shown, holding
                // whatever text it had before.
                LogWriter.LogWrite( string.Format( "load rtf file failed: zenvalor_game_agreement error code:{0}", e.ToString() ) );
            }

            // Activate brings an already visible window to the front.
            this.Show();
            this.Activate();
        }

        public void ShowPrivacy()
        {
            //load rtf file from resource
            Assembly _assembly = Assembly.GetExecutingAssembly();
            try
            {
                using( Stream stream = _assembly.GetManifestResourceStream( "tx3WallPaper.Res." + "privacyPolicy.rtf" ) )
                {
                    m_textRange.Load( stream, DataFormats.Rtf );
                    policy_richtextbox.ScrollToHome();
                }
            }
            catch( Exception e )
            {
                LogWriter.LogWrite( string.Format( "load rtf file failed: privacyPolicy error code:{0}", e.ToString() ) );
            }

            this.Show();
            this.Activate();
        }

        public void ShowChildrenProtect()
        {
            //load rtf file from resource
            Assembly _assembly = Assembly.GetExecutingAssembly();
            try
            {
                using( Stream stream = _assembly.GetManifestResourceStream( "tx3WallPaper.Res." + "childrenProtectPolicy.rtf" ) )
                {
                    m_textRange.Load( stream, DataFormats.Rtf );
                    policy_richtextbox.ScrollToHome();
                }
            }
            catch( Exception e )
            {
                LogWriter.LogWrite( string.Format( "load rtf file failed: childrenProtectPolicy error code:{0}", e.ToString() ) );
            }

            this.Show();
            this.Activate();
        }

        /// <summary>
        /// Shows a hand cursor over links; ForceCursor stops the rich text box from overriding it.
        /// </summary>
        private void Hyperlink_MouseEnter(object sender, MouseEventArgs e)
        {
            (sender as Hyperlink).ForceCursor = true;
            (sender as Hyperlink).Cursor = Cursors.Hand;
        }

        private void Hyperlink_Click(object sender, MouseButtonEventArgs e)
        {
            // Passes the link's URI to Process.Start, which opens it with the system's default
            // handler.
            System.Diagnostics.Process.Start((sender as Hyperlink).NavigateUri.ToString());
        }
    }
}
