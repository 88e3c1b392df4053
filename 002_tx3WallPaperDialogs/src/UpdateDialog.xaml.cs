/*
 * Bare window whose constructor only loads its XAML; it has no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;


namespace tx3WallPaper.Dialogs
{
    /// <summary>
    /// UpdateDialog.xaml 的交互逻辑
    /// </summary>
    public partial class UpdateDialog : Window
    {
        public UpdateDialog()
        {
            InitializeComponent();
        }
    }
    
}
