/*
 * Plain data holders with no behaviour. String properties start empty, flags start false and
 * resultData starts null, so unset string fields read as empty instead of null.
 */
namespace App
{
    /// <summary>
    /// Result of one operation: a message, three flags and an untyped payload that the caller
    /// casts.
    /// </summary>
    public sealed class ResultInfo
    {
        public string Msg { get; set; } = string.Empty;
        public bool IsLogout { get; set; } = false;
        public bool IsExcept { get; set; } = false;
        public bool Abort { get; set; } = false;
        public object resultData { get; set; } = null;
    }

    public sealed class LicenseInfo
    {
        public string MEMCODE { get; set; } = string.Empty;
        public string UNIQCODE { get; set; } = string.Empty;
        public string expire_datetime { get; set; } = string.Empty;
        public string start_datetime { get; set; } = string.Empty;
        public string period { get; set; } = string.Empty;
    }

    public sealed class BankAccountInfo
    {
        public string account_holder { get; set; } = string.Empty;
        public string account_number { get; set; } = string.Empty;
        public string bank_name { get; set; } = string.Empty;
        public string qr { get; set; } = string.Empty;
    }
}
