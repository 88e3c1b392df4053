/*
 * Fetches update notices as JSON and shows them in one reusable window. The list is requested
 * synchronously from the constructor, so it is fetched once per window instance. Any failure, or a
 * null reply, falls back to a fixed message.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using tx3WallPaper.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace tx3WallPaper.Dialogs
{
    /// <summary>
    /// Property names match the JSON keys as received; only title and content are shown here, and
    /// the two date fields are not read.
    /// </summary>
    public class UpdateInfoProperty
    {
        public string content { get; set; }
        public string date_end { get; set; }
        public string date_start { get; set; }
        public string title { get; set; }
    }

    /// <summary>
    /// UpdateInfoDialog.xaml 的交互逻辑
    /// </summary>
    public partial class UpdateInfoDialog : Window
    {
        static UpdateInfoDialog _instance;

        public static UpdateInfoDialog Instance()
        {
            if (_instance == null)
            {
                _instance = new UpdateInfoDialog();

            }
            return _instance;
        }

        private string test_str = "更新1.0.0.43\n①增加cpu状态检测机制，可选自动进入节能睡眠状态\n②优化强制kill进程导致正在下载壁纸无法使用问题\n③增加功能双击打开主界面\n④修改已知bug";
        
        public UpdateInfoDialog()
        {
            InitializeComponent();
            // Runs on the calling thread during construction, so the first Instance() call waits
            // for the HTTP reply.
            LoadTestlog();
        }
        private void LoadTestlog()
        {
            string log = string.Empty;
            try
            {
                string useless = "{}";
                LogWriter.LogWrite("request updateinfo data~ ");
                // The request body is an empty JSON object.
                string resp = HttpPostHelper.Post(tx3Common.GetUpdateInfoUrl(), useless);
                List<UpdateInfoProperty> info = JsonConvert.DeserializeObject<List<UpdateInfoProperty>>(resp);
                // A reply of JSON null gives null and the fallback text. An empty array gives an
                // empty list, which leaves the text box empty rather than showing the fallback.
                if (info == null)
                {
                    log = "暂无更新消息~";
                }
                else
                {
                    foreach (var v in info)
                    {
                        // Each entry is written as title, newline, content, newline, with an extra
                        // newline before every entry after the first; entries A/x and B/y give
                        // "A\nx\n\nB\ny\n".
                        if(log!= string.Empty)
                            log += "\n";
                        log += v.title;
                        log += "\n";
                        log += v.content;
                        log += "\n";
                    }
                }
            }
            catch (Exception e)
            {
                LogWriter.LogWrite("request updateinfo fail~ ");
                log = "暂无更新消息~";
            }
            update_info_textbox.Text = log;
        }
        private void DragMoveWindow(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        private void Min_close_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }
    }

    
}
