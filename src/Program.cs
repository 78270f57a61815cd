/*
 * Entry point that creates the WPF application, registers class-root entries, loads the session,
 * applies each argument, then runs the main window.
 */
using System;
using System.Windows;

namespace App
{
    public static class Program
    {
        /// <summary>
        /// WPF requires the single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application application = new Application();
            RegistryHelper.RegisterClassesRootEntries();
            AppGlobals.LoadSession();
            foreach (string arg in args) AppGlobals.ApplyStartupArguments(arg);
            // The window is built only after the session and arguments are applied.
            AppGlobals._MainWindow = new PopupWindow2();
            application.Run(AppGlobals._MainWindow);
        }
    }
}
