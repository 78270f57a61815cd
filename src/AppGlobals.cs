/*
 * Holds process-wide static state shared by the app's windows: window references, paths, review
 * and chart collections, user settings read from the registry, proxy options and thread handles.
 * The window helpers close secondary windows on their own dispatcher and then clear the matching
 * reference, while the main window is shown again instead. Most methods catch exceptions, pass
 * them to WriteErrorLog and return an empty string or false. LoadSession reads settings through
 * RegistryHelper and decrypts the stored password with DPAPI in current-user scope, so the value
 * must have come from EncryptText under the same Windows account. Hardware IDs join the baseboard
 * serial from WMI with disk serials read from a wmic command.
 */
using Hardcodet.Wpf.TaskbarNotification;
using LiveCharts;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Resources;
using wx = System.Windows;
using wf = System.Windows.Forms;

namespace App
{
    public sealed partial class AppGlobals
    {
        #region Form

        /// <summary>
        /// HandleWindowClosing never closes or clears this reference, and ToggleMainWindowMaximized
        /// dereferences it without a null check, so it must be set first.
        /// </summary>
        public static Window _MainWindow { get; set; }
        /// <summary>
        /// Set to null by HandleWindowClosing once closed, so null means no sub window is open.
        /// </summary>
        public static Window _SubWindow { get; set; }
        public static Window _ExtendWindow { get; set; }

        #endregion Form

        #region Path

        /// <summary>
        /// Read once at type initialization from the current directory, which may differ from the
        /// executable folder that WriteErrorLog uses.
        /// </summary>
        public static string StartupPath { get; set; } = Environment.CurrentDirectory;
        /// <summary>
        /// Static initializers run once in textual order, so this is built from the initial
        /// StartupPath and does not follow later changes to it.
        /// </summary>
        public static string TempPath { get; set; } = Path.Combine(AppGlobals.StartupPath, "Temp");

        /// <summary>
        /// EncryptFile passes this array as both key and IV to DES, which accepts only 8-byte
        /// values.
        /// </summary>
        public static byte[] CipherKey = Encoding.ASCII.GetBytes("CHANGEME");

        public static string HomePageUrl { get; set; } = string.Empty;

        #endregion Path

        #region Variable

        public static LiveCharts.SeriesCollection seriesCollection { get; set; } = new SeriesCollection();
        public static List<ReviewModels.ReviewRow> StroeList { get; set; } = new List<ReviewModels.ReviewRow>();
        public static List<string> URLLIST { get; set; } = new List<string>();
        public static Dictionary<string, int> ProductList { get; set; } = new Dictionary<string, int>();
        public static Dictionary<string, List<ReviewModels.ReviewRow>> productGroups = new Dictionary<string, List<ReviewModels.ReviewRow>>();

        /// <summary>
        /// LoadSession fills this object from registry values.
        /// </summary>
        public static UserSettings Log = new UserSettings();
        public static readonly string LogFileName = "ReviewExtractor";
        public static readonly string DataFileName = "ReviewExtractor.dat";

        /// <summary>
        /// "Loading" sets isBlocked and "NaverDetail" clears it. Any other string leaves it
        /// unchanged, and a null argument throws because Equals is called on it.
        /// </summary>
        public static void ApplyStartupArguments(string d)
        {
            if (d.Equals("Loading")) isBlocked = true;
            if (d.Equals("NaverDetail")) isBlocked = false;
        }

        #endregion Variable

        #region Action

        /// <summary>
        /// For a secondary window, this closes it on that window's UI thread and then clears its
        /// reference. For the main window, it shows the window instead. Null matches no branch
        /// unless a reference is also null.
        /// </summary>
        public static void HandleWindowClosing(Window d)
        {
            if (d != null && d != _MainWindow)
            {
                // Dispatcher.Invoke blocks until Close has run on the thread that owns the window.
                if (d == _ExtendWindow) _ExtendWindow.Dispatcher.Invoke(() => d.Close());
                if (d == _SubWindow) _SubWindow.Dispatcher.Invoke(() => d.Close());
            }
            if (d == _MainWindow)
            {
                _MainWindow.Show();
                Console.WriteLine(string.Format("메인 창 상태: {0}", _MainWindow.WindowState));
            }
            if (d == _ExtendWindow)
            {
                _ExtendWindow = null;
            }
            if (d == _SubWindow)
            {
                _SubWindow = null;
            }
        }

        /// <summary>
        /// The argument is ignored; only _MainWindow changes. Normal becomes Maximized, and both
        /// Maximized and Minimized become Normal.
        /// </summary>
        public static void ToggleMainWindowMaximized(Window d)
        {
            if (_MainWindow.WindowState == System.Windows.WindowState.Normal)
            {
                _MainWindow.SetValue(Window.WindowStateProperty, System.Windows.WindowState.Maximized);
            }
            else
            {
                _MainWindow.SetValue(Window.WindowStateProperty, System.Windows.WindowState.Normal);
            }
        }

        public static void MaximizeWindow(Window d)
        {
            d.SetValue(Window.WindowStateProperty, System.Windows.WindowState.Maximized);
        }

        #endregion Action

        #region Task

        /// <summary>
        /// Returns true when any process with the given name exists. On an exception it logs and
        /// reports false.
        /// </summary>
        public static bool IsAlreadyRunning()
        {
            try
            {
                var runProcess = Process.GetProcessesByName("SmartMonitor");

                return runProcess.Length > 0;
            }
            catch (Exception ex)
            {
                WriteErrorLog(ex.ToString());
                return false;
            }
        }

        public static void WriteErrorLog(string logMessage)
        {
            try
            {
                Console.WriteLine(string.Concat("[Error] ", logMessage));
                // Uses the WinForms executable folder, not AppGlobals.StartupPath. WriteAllBytes
                // does not create the Log folder, and any failure is silently dropped by the empty
                // catch.
                string logDirectory = wf.Application.StartupPath;
                string logFolder = "\\Log\\";
                DateTime now = DateTime.Now;
                // The yyyyMMddHHmmssfff stamp gives a 17-digit name precise to the millisecond.
                // Two messages in the same millisecond share a file, and the later write replaces
                // the earlier one.
                File.WriteAllBytes(string.Concat(logDirectory, logFolder, now.ToString("yyyyMMddHHmmssfff"), ".txt"), Encoding.UTF8.GetBytes(logMessage));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only title and message reach the log; code, data and level are ignored.
        /// </summary>
        public static void LogError(string code, string title, string message, object data, int level)
        {
            WriteErrorLog(string.Concat(title, " ", message));
        }

        /// <summary>
        /// Throws if the WMI query fails or the SerialNumber property is null.
        /// </summary>
        public static string GetHardwareId()
        {
            var result = new ManagementObject("Win32_BaseBoard.Tag=\"Base Board\"");
            result.Get();
            return result["SerialNumber"].ToString();
        }

        /// <summary>
        /// Same baseboard query as GetHardwareId with disk serials appended. Any failure yields an
        /// empty string.
        /// </summary>
        public static string TryGetHardwareId()
        {
            try
            {
                var result = new ManagementObject("Win32_BaseBoard.Tag=\"Base Board\"");
                result.Get();
                return result["SerialNumber"].ToString() + RunShellCommand();
            }
            catch (Exception ex)
            {
                WriteErrorLog(ex.ToString());
                return string.Empty;
            }
        }

        public static string RunShellCommand()
        {
            try
            {
                var p = new Process();
                var infoProcess = new ProcessStartInfo();
                infoProcess.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                infoProcess.FileName = "cmd";
                infoProcess.Arguments = "/c wmic diskdrive get serialnumber";
                infoProcess.CreateNoWindow = true;
                p.StartInfo = infoProcess;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardOutput = true;
                p.Start();
                p.WaitForExit();
                // Strips the header word and line breaks, so serials of several drives end up
                // joined by whatever padding wmic prints.
                string result = p.StandardOutput.ReadToEnd().Trim().Replace("SerialNumber", "").Trim().Replace("\r\n", "").Trim();
                return result;
            }
            catch (Exception ex)
            {
                WriteErrorLog(ex.ToString());
                return string.Empty;
            }
        }

        public static void LoadSession()
        {
            try
            {
                // bool.Parse throws on text that is not a boolean. The empty catch then skips
                // every later setting and the folder creation, and those values keep their earlier
                // contents.
                Log.AutoLogin = bool.Parse(RegistryHelper.ReadOrCreateUserValue(LogFileName, "AutoLogin", false).ToString());
                Log.LoginIDSaveFlag = bool.Parse(RegistryHelper.ReadOrCreateUserValue(LogFileName, "SaveId", false).ToString());
                Log.SavePassword = bool.Parse(RegistryHelper.ReadOrCreateUserValue(LogFileName, "SavePassword", false).ToString());
                // A fresh GUID is built on every call as the default argument, whether or not the
                // key already holds a value.
                Log.Guid = (string)RegistryHelper.ReadOrCreateUserValue(LogFileName, "MachineKey", Guid.NewGuid().ToString());
                DateTime now = DateTime.Now;
                Log.LastRun = RegistryHelper.ReadOrCreateUserValue(LogFileName, "LastRun", now.ToString("yyyy-MM-dd HH:mm:ss")).ToString();
                Log.AutoLogin = bool.Parse(RegistryHelper.ReadOrCreateUserValue(LogFileName, "AutoLogin", false).ToString());
                Log.LoginID = (string)RegistryHelper.ReadOrCreateUserValue(LogFileName, "UserId", "");
                // Expects the EncryptText output stored under "Password". A value that cannot be
                // decrypted becomes an empty password.
                Log.LoginPassword = DecryptText((string)RegistryHelper.ReadOrCreateUserValue(LogFileName, "Password", ""));
                // Runs last, so any earlier exception leaves the data folder uncreated.
                Directory.CreateDirectory(Log.DataFolder);
            }
            catch (Exception)
            {
            }
        }

        #endregion Task

        #region Crypto

        /// <summary>
        /// Returns Base64 of DPAPI output, which only the same Windows user can unprotect. Null or
        /// empty input returns an empty string without calling DPAPI.
        /// </summary>
        public static string EncryptText(string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            try
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(ProtectedData.Protect(data, null, DataProtectionScope.CurrentUser));
            }
            catch (Exception ex)
            {
                LogError("", "암호화 오류", ex.ToString(), null, 0);
                return "";
            }
        }

        public static string DecryptText(string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            try
            {
                byte[] data = Convert.FromBase64String(text);
                // Removes any NUL characters from the decrypted text before returning it.
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(data, null, DataProtectionScope.CurrentUser)).Replace("\0", "");
            }
            catch (Exception ex)
            {
                LogError("", "복호화 오류", ex.ToString(), null, 0);
                return "";
            }
        }

        /// <summary>
        /// The output file is created before the input is opened. A missing input therefore leaves
        /// an empty output file and shows the error box. Bytes are copied one at a time through the
        /// DES stream, which writes its final block on dispose.
        /// </summary>
        private void EncryptFile(string inputPath, string outputPath)
        {
            try
            {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                using (FileStream fsCrypt = new FileStream(outputPath, FileMode.Create))
                using (CryptoStream cs = new CryptoStream(fsCrypt, des.CreateEncryptor(CipherKey, CipherKey), CryptoStreamMode.Write))
                using (FileStream fsIn = new FileStream(inputPath, FileMode.Open))
                {
                    int data;
                    while ((data = fsIn.ReadByte()) != -1) cs.WriteByte((byte)data);
                }
            }
            catch
            {
                MessageBox.Show("파일을 암호화하지 못했습니다.", "오류");
            }
        }

        #endregion Crypto

        /// <summary>
        /// Proxy and login options held as plain static fields shared by the whole process.
        /// </summary>
        public static bool autoStartEnabled = false;
        public static bool useProxy = false;
        public static string userName = "";
        public static string password = "";
        public static bool keepAlive = false;
        public static string proxyAddress = "";
        public static string proxyPort = "";
        public static string proxyUser = "";

        #region ThreadASync

        public static Thread scanThread;
        public static Thread reportThread;
        public static Thread updateThread;
        public static Thread watchThread;
        public static Thread monitorThread;

        #endregion ThreadASync

        #region Flag

        /// <summary>
        /// Set and cleared only through ApplyStartupArguments among the methods here.
        /// </summary>
        public static bool isBlocked = false;
        public static DESCryptoServiceProvider desProvider = new DESCryptoServiceProvider();
        public static BankAccountInfo reporter = new BankAccountInfo();
        public static LicenseInfo notifier = new LicenseInfo();

        #endregion Flag
    }
}
