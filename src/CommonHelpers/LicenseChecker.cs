using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using AssetManager.Setup;
using ValdaLor.Controls;

namespace CommonHelpers
{
    /// <summary>
    /// The program's licence. The system file's sys_keys holds the user code (row 1) and the
    /// activation code (row 2). The activation code decrypts, with the key given to the
    /// constructor, to 37 digits: the 7-digit user code, 5 digits of expiry (days after
    /// 1 Jan 2000, 00000 for none) and the 25-digit MachineCode of this machine.
    /// </summary>
    public class LicenseChecker
    {
        public static string CopyRight = "Copyright © EasyAsset";

        const string NotFoundText = "مجوز استفاده از برنامه یافت نشد";
        const string Title = "مجوز نرم افزار";
        static readonly DateTime ExpiryBase = new DateTime(2000, 1, 1);

        readonly string key;

        public bool HasNoExpiry { get; private set; }

        public bool Unlimited { get; private set; }

        public bool IsRegistered { get; private set; }

        public DateTime ExpiryDate { get; private set; }

        public DateTime Expire { get; private set; }

        public string CustomerCodeInfo { get; private set; } = "";

        public LicenseChecker(string key)
        {
            this.key = key;
        }

        /// <summary>
        /// Reads the stored licence from the system file and validates it for this machine. With
        /// no licence, an invalid or an expired one, or a clock set back before the last day the
        /// licence saw, shows a message and returns false.
        /// </summary>
        public bool InitLicenseProperties(OleDbConnection connection)
        {
            string userCode, activationCode;
            ReadKeys(connection, out userCode, out activationCode);
            string expiry = CheckActivationCode(userCode, activationCode, key);
            if (expiry == null)
            {
                MessageBoxFa.Show(NotFoundText, Title, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }

            CustomerCodeInfo = userCode;
            IsRegistered = true;
            HasNoExpiry = Unlimited = int.Parse(expiry) == 0;
            ExpiryDate = Expire = HasNoExpiry ? DateTime.MaxValue : ExpiryBase.AddDays(int.Parse(expiry));
            if (HasNoExpiry)
                return true;

            if (DateTime.Today >= ExpiryDate)
            {
                MessageBoxFa.Show("مدت اعتبار مجوز برنامه به پایان رسیده است", Title, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            DateTime? lastDay = GetUpdateTime(connection);
            if (lastDay != null && DateTime.Today < lastDay.Value)
            {
                MessageBoxFa.Show("تاریخ سیستم به عقب برگردانده شده است", Title, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            UpdateUpdateTime(connection);
            return true;
        }

        /// <summary>
        /// Validates the licence stored in the given file, as SystemHash does, with the program's
        /// key. On failure shows a message naming the support contact and returns false.
        /// </summary>
        public static bool ValidateLicense(OleDbConnection connection, string supportContact)
        {
            string userCode, activationCode;
            ReadKeys(connection, out userCode, out activationCode);
            if (CheckActivationCode(userCode, activationCode, AppSettings.DefaultLanguage) == null)
            {
                MessageBoxFa.Show(NotFoundText + (string.IsNullOrEmpty(supportContact) ? "" : "\r\n" + supportContact), Title, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks an extension code (a new activation code) for the registered user code; on
        /// success stores it as the activation code and reloads the licence.
        /// </summary>
        internal bool Extend(OleDbConnection connection, string activationCode)
        {
            string expiry = CheckActivationCode(CustomerCodeInfo, activationCode, key);
            if (expiry == null || (int.Parse(expiry) != 0 && DateTime.Today >= ExpiryBase.AddDays(int.Parse(expiry))))
                return false;
            bool opened = OpenIfClosed(connection);
            OleDbCommand cmd = new OleDbCommand("UPDATE [sys_keys] SET [key_code] = ? WHERE [ID] = 2", connection);
            cmd.Parameters.AddWithValue("@key_code", activationCode);
            cmd.ExecuteNonQuery();
            if (opened)
                connection.Close();
            return InitLicenseProperties(connection);
        }

        static bool OpenIfClosed(OleDbConnection connection)
        {
            if (connection.State == ConnectionState.Open)
                return false;
            connection.Open();
            return true;
        }

        static void ReadKeys(OleDbConnection connection, out string userCode, out string activationCode)
        {
            userCode = "";
            activationCode = "";
            bool opened = OpenIfClosed(connection);
            OleDbDataReader reader = new OleDbCommand("SELECT [key_code] FROM [sys_keys] ORDER BY [ID]", connection).ExecuteReader();
            if (reader.Read())
                userCode = reader["key_code"].ToString();
            if (reader.Read())
                activationCode = reader["key_code"].ToString();
            reader.Close();
            if (opened)
                connection.Close();
        }

        /// <summary>
        /// Returns the 5 expiry digits when the activation code is valid for the user code and
        /// this machine, otherwise null. The same rules as SystemHash.ReactivationCheck.
        /// </summary>
        static string CheckActivationCode(string userCode, string activationCode, string password)
        {
            if (userCode.Length != 7 || activationCode.Length != 64)
                return null;
            string code;
            try
            {
                code = Decrypt(activationCode, password);
            }
            catch
            {
                return null;
            }
            if (code.Length != 37 || !Regex.IsMatch(code, @"^\d+$"))
                return null;
            if (code.Substring(0, 7) != userCode || code.Substring(12) != MachineCode())
                return null;
            return code.Substring(7, 5);
        }

        /// <summary>
        /// SHA-256 of text and salt joined, as lower-case hex.
        /// </summary>
        public static string ComputeHash(string text, string salt)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text + salt));
                return string.Concat(hash.Select(b => b.ToString("x2")));
            }
        }

        /// <summary>
        /// The physical address of the first working network adapter that is not the loopback,
        /// as 12 hex digits; empty when there is none.
        /// </summary>
        public static string GetMacAddress()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.OperationalStatus == OperationalStatus.Up)
                .Select(n => n.GetPhysicalAddress().ToString())
                .FirstOrDefault(a => a != "") ?? "";
        }

        /// <summary>
        /// Decrypts a Base64 AES (CBC, PKCS7) text; key and IV are derived from the password.
        /// Throws when the text is not a valid cipher text for that password.
        /// </summary>
        public static string Decrypt(string cipherText, string password)
        {
            byte[] data = Convert.FromBase64String(cipherText);
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(password ?? "", Encoding.UTF8.GetBytes(CopyRight), 1000))
            using (Aes aes = Aes.Create())
            {
                aes.Key = derive.GetBytes(32);
                aes.IV = derive.GetBytes(16);
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                using (MemoryStream stream = new MemoryStream(data))
                using (CryptoStream crypto = new CryptoStream(stream, decryptor, CryptoStreamMode.Read))
                using (StreamReader reader = new StreamReader(crypto, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// 25 digits derived from this machine: the MAC address and the machine name, hashed.
        /// </summary>
        public static string MachineCode()
        {
            string hash = ComputeHash(GetMacAddress() + Environment.MachineName.ToUpperInvariant(), CopyRight);
            StringBuilder digits = new StringBuilder();
            for (int i = 0; digits.Length < 25; i++)
                digits.Append(Convert.ToInt32(hash[i].ToString(), 16) % 10);
            return digits.ToString();
        }

        /// <summary>
        /// The last day the licence saw (sys_update), or null when none is stored.
        /// </summary>
        public static DateTime? GetUpdateTime(OleDbConnection connection)
        {
            bool opened = OpenIfClosed(connection);
            object value = new OleDbCommand("SELECT [update_time] FROM [sys_update]", connection).ExecuteScalar();
            if (opened)
                connection.Close();
            if (value == null || value == DBNull.Value)
                return null;
            return ((DateTime)value).Date;
        }

        /// <summary>
        /// Stores today as the last day the licence saw.
        /// </summary>
        public static void UpdateUpdateTime(OleDbConnection connection)
        {
            bool opened = OpenIfClosed(connection);
            OleDbCommand cmd = new OleDbCommand("UPDATE [sys_update] SET [update_time] = ?", connection);
            cmd.Parameters.AddWithValue("@update_time", DateTime.Today);
            cmd.ExecuteNonQuery();
            if (opened)
                connection.Close();
        }
    }
}
