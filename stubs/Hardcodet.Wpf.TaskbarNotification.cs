// Stand-in for the Hardcodet.NotifyIcon.Wpf package, which is not served here: AppGlobals names
// only its namespace, so this file declares that namespace and nothing more.
namespace Hardcodet.Wpf.TaskbarNotification
{
}
