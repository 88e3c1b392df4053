// Stand-in for Hardcodet's WPF tray icon library (Hardcodet.Wpf.TaskbarNotification), which is
// not served: SettingDialog only names its namespace, and uses none of its types.
namespace Hardcodet.Wpf.TaskbarNotification
{
}
