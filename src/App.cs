/*
 * Sets up process-wide networking defaults at startup and routes unhandled exceptions from both
 * the AppDomain and the WPF dispatcher into ShowError, which logs the exception and then shows it
 * in an error message box.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace Lanlelia.Bangong.Loader
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            // With no default proxy, web requests connect directly instead of using the system
            // proxy settings.
            System.Net.WebRequest.DefaultWebProxy = null;
            // Raises the per-host limit on concurrent HTTP connections.
            System.Net.ServicePointManager.DefaultConnectionLimit = 10240;

            // Handlers are attached before base.OnStartup, so exceptions raised during the rest of
            // startup are also reported.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            App.Current.DispatcherUnhandledException += Current_DispatcherUnhandledException;
            base.OnStartup(e);
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            //程序运行时发生未知的错误时发生
            var ex = e.ExceptionObject as Exception;
            ShowError(ex);
        }

        private void Current_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            //程序运行时发生未知的错误时发生
            if (e.Handled) return;
            ShowError(e.Exception);
            // Marking the exception handled stops WPF from shutting down the application after the
            // message box closes.
            e.Handled = true;
        }

        private void ShowWarning(string message)
        {
            System.Windows.MessageBox.Show(message,
                            "提示",
                            System.Windows.MessageBoxButton.OK,
                            System.Windows.MessageBoxImage.Exclamation);
        }

        private void ShowError(Exception ex)
        {
            //错误日志
            Logger.Error(ex);

            System.Windows.MessageBox.Show(ex.GetMessage(),
                            "错误提示",
                            System.Windows.MessageBoxButton.OK,
                            System.Windows.MessageBoxImage.Hand);
        }
    }
}
