/*
 * Shows a notification window at the bottom-right of the work area that slides up and fades in,
 * counts down, and then fades out on its own. showAnimation starts the rise-and-fade storyboard
 * and a one-second timer. Each tick lowers m_count and updates the label. At zero, hideAnimation
 * stops the timer, resets the count and runs the fade-out, whose Completed handler hides the
 * window. The don't-notify button does the same early and also switches the notification setting
 * off in Config.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using tx3WallPaper.Common;

namespace tx3WallPaper.Dialogs
{
    /// <summary>
    /// Interaction logic for RightBottomTipsDialog.xaml
    /// </summary>

    public partial class RightBottomTipsDialog : Window
    {
        /// <summary>
        /// Single shared window; the constructor is private, so Instance is the only way to get it.
        /// </summary>
        private static RightBottomTipsDialog _instance = null;

        Storyboard sb_close = new Storyboard();
        DoubleAnimation close = new DoubleAnimation();

        Storyboard sb_loaded = new Storyboard();
        DoubleAnimation load = new DoubleAnimation();
        DoubleAnimation loadOp = new DoubleAnimation();

        System.Windows.Threading.DispatcherTimer m_timer = new System.Windows.Threading.DispatcherTimer();
        /// <summary>
        /// Seconds left before auto-close. It starts at 20 and is reset by hideAnimation.
        /// </summary>
        int m_count = 20;
        
        public static RightBottomTipsDialog Instance()
        {
            if( _instance == null )
            {
                _instance = new RightBottomTipsDialog();
            }
            return _instance;
        }

        private RightBottomTipsDialog()
        {
            this.InitializeComponent();
            this.initedCloseStory();
            this.initedLoadStory();
            this.initTimeTick();
            // Starts hidden; nothing appears until showAnimation is called.
            this.Hide();
        }

        private void initedLoadStory()
        {
            this.Owner = null;

            // Position is computed once, from the work area and the window's Width and Height. Top
            // starts at the work area's bottom edge, just out of view.
            this.Left = SystemParameters.WorkArea.Right - this.Width;
            this.Top = SystemParameters.WorkArea.Bottom;

            load.From = SystemParameters.WorkArea.Bottom;
            // For example, with a work-area bottom of 1040 and a Height of 200, the window rises
            // from 1040 to 840 over 1.5 seconds.
            load.To = SystemParameters.WorkArea.Bottom - this.Height;
            
            load.Duration = new Duration( TimeSpan.FromSeconds( 1.5f ) );
            // HoldEnd keeps the final Top and Opacity after the storyboard ends instead of
            // reverting them.
            load.FillBehavior = FillBehavior.HoldEnd;
            load.AutoReverse = false;

            sb_loaded.Children.Add( load );
            Storyboard.SetTarget( load, this );
            Storyboard.SetTargetProperty( load, new PropertyPath( Window.TopProperty ) );


            // set opacity animation
            loadOp.From = 0;
            loadOp.To = 1;

            loadOp.Duration = new Duration( TimeSpan.FromSeconds( 1.5f ) );
            loadOp.FillBehavior = FillBehavior.HoldEnd;
            loadOp.AutoReverse = false;

            // Both animations share one storyboard, so the rise and the fade-in run together.
            sb_loaded.Children.Add( loadOp );
            Storyboard.SetTarget( loadOp, this );
            Storyboard.SetTargetProperty( loadOp, new PropertyPath( Window.OpacityProperty ) );
        }

        public void showAnimation()
        {
            this.Opacity = 1.0f;
            this.Show();
            // The countdown starts at the same time as the slide-in.
            m_timer.IsEnabled = true;
            sb_loaded.Begin();
        }

        public void hideAnimation()
        {
            m_timer.IsEnabled = false;
            // Reset here so the next showAnimation counts down from 20 again.
            m_count = 20;
            sb_close.Begin();
        }

        private void initedCloseStory()
        {
            close.From = 1.0f;
            close.To = 0;

            close.Duration = new Duration( TimeSpan.FromSeconds( 1.0f ) );
            close.FillBehavior = FillBehavior.HoldEnd;
            close.AutoReverse = false;

            sb_close.Children.Add( close );
            Storyboard.SetTarget( close, this );
            Storyboard.SetTargetProperty( close, new PropertyPath( Window.OpacityProperty ) );

            // The window is hidden only after the fade-out finishes.
            sb_close.Completed += ( c, d ) =>
            {
                this.Hide();
            };
        }

        void initTimeTick()
        {
            m_timer.Interval = TimeSpan.FromMilliseconds( 1000 );
            m_timer.Tick += new EventHandler( this.TickHandler );
            m_timer.IsEnabled = false;
        }

        void TickHandler( object sender, EventArgs e )
        {
            // The count drops before it is displayed, so the first tick shows 19. The twentieth
            // tick reaches 0 and starts the fade, about 20 seconds after showing.
            m_count--;
            string text = string.Format( "{0}s 自动关闭", m_count );
            time_tick_label.Content = text;

            if(m_count == 0)
            {
                this.hideAnimation();
            }
        }

        private void Not_notify_btn_Click( object sender, RoutedEventArgs e )
        {
            this.hideAnimation();
            // Hides the tip and stores false through SetOptimizeNotify.
            Config.Instance().SetOptimizeNotify( false );
        }
    }
}
