/*
 * Holds user preferences in memory and writes most of them through to the registry under the
 * subkey AppGlobals.LogFileName. Getters return only the backing field and never reread the
 * registry. Setters store the field first and then call RegistryHelper.WriteUserValue, whose false
 * result is ignored, so the in-memory value changes even if the write fails. FileReceivePath,
 * SavePassword, LastRun and DataFolder are kept in memory only. Only LoginIDSaveFlag raises
 * PropertyChanged, so bindings to the other properties are not told about changes.
 */
using Microsoft.Win32;
using System;


namespace App
{
    public sealed partial class UserSettings : ObservableObject
    {
        public string GuidValue;
        private bool saveID;
        private bool autoStart;
        private bool autoDate3Alarm;
        private bool autoOrgnExpandAll;
        private bool autoLogin;
        private string readAlarmDate;
        private string strFileReceivePath;
        private string loginID;
        private string loginPW;

        public string Guid { get => GuidValue; set { GuidValue = value; RegistryHelper.WriteUserValue(AppGlobals.LogFileName, EmbeddedStrings.ReadString(19759), value); } }
        /// <summary>
        /// After storing the flag, the setter also raises PropertyChanged under the same value name.
        /// </summary>
        public bool LoginIDSaveFlag { get => saveID; set { saveID = value; RegistryHelper.WriteUserValue(AppGlobals.LogFileName, EmbeddedStrings.ReadString(479), value); OnPropertyChanged(EmbeddedStrings.ReadString(479)); } }
        public bool AutoStart { get => autoStart; set { autoStart = value; RegistryHelper.WriteUserValue(AppGlobals.LogFileName, EmbeddedStrings.ReadString(19768), value); } }
        public bool Auto3DayAlarm { get => autoDate3Alarm; set { autoDate3Alarm = value; RegistryHelper.WriteUserValue(AppGlobals.LogFileName, EmbeddedStrings.ReadString(529), value); } }
        public bool AutoOrgnExpandAll { get => autoOrgnExpandAll; set { autoOrgnExpandAll = value; RegistryHelper.WriteUserValue(AppGlobals.LogFileName, EmbeddedStrings.ReadString(19787), value); } }
        public bool AutoLogin { get => autoLogin; set { autoLogin = value; RegistryHelper.WriteUserValue(AppGlobals.LogFileName, EmbeddedStrings.ReadString(510), value); } }
        public string ReadAlarmDate { get => readAlarmDate; set { readAlarmDate = value; RegistryHelper.WriteUserValue(AppGlobals.LogFileName, EmbeddedStrings.ReadString(565), value); } }
        public string FileReceivePath { get => strFileReceivePath; set => strFileReceivePath = value; }
        public string LoginID { get => loginID; set { loginID = value; RegistryHelper.WriteUserValue(AppGlobals.LogFileName, EmbeddedStrings.ReadString(631), value); } }
        /// <summary>
        /// The field keeps the plain text, while the registry receives the result of
        /// AppGlobals.EncryptText.
        /// </summary>
        public string LoginPassword { get => loginPW; set { loginPW = value; RegistryHelper.WriteUserValue(AppGlobals.LogFileName, EmbeddedStrings.ReadString(646), AppGlobals.EncryptText(value)); } }
        public bool SavePassword { get; set; }
        public string LastRun { get; set; }
        /// <summary>
        /// The Log folder under the startup path, into which AppGlobals.WriteErrorLog writes.
        /// </summary>
        public string DataFolder { get; set; } = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Log");

        /// <summary>
        /// Backing fields are assigned directly, so construction writes nothing to the registry.
        /// Each flag is true when its Int32 from EmbeddedData is nonzero.
        /// </summary>
        public UserSettings()
        {
            autoStart = EmbeddedData.ReadInt32(6616) != 0;
            autoDate3Alarm = EmbeddedData.ReadInt32(6620) != 0;
            autoLogin = EmbeddedData.ReadInt32(6624) != 0;
            loginID = ""; 
            loginPW = ""; 
        }
    }
}
