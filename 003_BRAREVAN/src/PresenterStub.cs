/*
 * Holds one shared instance each of the main-view and message-view presenters for the whole
 * process, so UI code reaches them through these static properties. Each getter creates its
 * presenter on first read when the backing field is null.
 */
using MVPFramework;
using BRAREVAN.Presenters;
using BRAREVAN.Views;
using BRAREVAN.UILogic;
using BRAREVAN.UIComponents;
using System.Windows.Forms;

namespace BRAREVAN
{
    /// <summary>
    /// 用户界面层与presenter之间通过PresenterStub通信
    /// </summary>
    public static class PresenterStub
    {
        private static MainViewPresenter _mainViewPresenter;
        public static MessageViewPresenter _messageViewPresenter;

        /// <summary>
        /// 主界面Presenter
        /// </summary>
        public static MainViewPresenter MainViewPresenter
        {
            get
            {
                if (_mainViewPresenter == null)
                {
                    _mainViewPresenter = new MainViewPresenter();
                }
                return _mainViewPresenter;
            }
            // Assigning a replacement swaps the shared instance; assigning null makes the next
            // read build a fresh presenter.
            set
            {
                _mainViewPresenter = value;
            }
        }
        public static MessageViewPresenter MessageViewPresenter
        {
            get
            {
                if (_messageViewPresenter == null)
                {
                    _messageViewPresenter = new MessageViewPresenter();
                }
                return _messageViewPresenter;
            }
            set
            {
                _messageViewPresenter = value;
            }
        }
    }
}
