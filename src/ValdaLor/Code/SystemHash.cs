/*
 * Builds a hardware fingerprint of the machine from WMI properties, records it in the local
 * sys_keys table, reports it to a web service and verifies the activation code, all on a
 * background thread. CheckHash waits while RunningTask is set, then reads values from sys_keys and
 * calls GetHash, Save and ReactivationCheck in that order. The stored fingerprints are kept as one
 * '#'-joined string, which Save extends only with a fingerprint it does not already hold. The
 * shared backup connection is opened and closed here, and Save and IsEasyWebService leave it alone
 * if they find it already open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Controls;
using System.Data.OleDb;
using System.Management;
using System.Text;
using System.Text.RegularExpressions;

namespace ValdaLor.Code
{
    public class SystemHash
    {
        /// <summary>
        /// Polled every 20 ms by the thread in CheckHash; while it is true the fingerprint work
        /// waits, so other code can set it to hold off this task.
        /// </summary>
        public static bool RunningTask;

        /// <summary>
        /// Starts the work on a new thread and returns at once, so the caller gets no completion
        /// signal or result.
        /// </summary>
        public static void CheckHash()
        {

            var threadHash = new System.Threading.Thread(() =>
            {
                if (CommonHelpers.LicenseChecker.CopyRight == "COPYRIGHT_PLACEHOLDER")
                {
                    var mac = "";

                    try
                    {
                        mac = CommonHelpers.LicenseChecker.GetMacAddress();
                    }
                    catch
                    {
                        mac = "000000000000";
                    }

                    if (mac == "267305790000")
                        return;
                }

                // Busy-waits on the static flag rather than taking a lock.
                while (RunningTask)
                    System.Threading.Thread.Sleep(20);

                Utils.OpenConnectionLocal();

                // keyCode comes from the first Read, keyCodeA from the second and keyCodeM from
                // the third; fKey is parsed from the value the reader holds after the third Read.
                var dataHash = new OleDbCommand("SELECT TOP 1 * FROM [sys_keys]", Persistence.DatabaseHelper.BackupConnection).ExecuteReader();

                dataHash.Read();
                var keyCode = (dataHash["key_code"]).ToString();

                dataHash.Read();
                var keyCodeA = (dataHash["key_code"]).ToString();

                dataHash.Read();
                var keyCodeM = (dataHash["key_code"]).ToString();

                var fKey = bool.Parse((dataHash["key_code"]).ToString());

                // Reader and connection are closed first, because Save returns without doing
                // anything when it finds the backup connection still open.
                dataHash.Close();
                Persistence.DatabaseHelper.BackupConnection.Close();

                // The fingerprint mixes in keyCode, so the same machine gives a different value
                // for a different user code.
                var newHash = GetHash(keyCode);

                Save(keyCode, newHash,keyCodeM, fKey);

                // Runs after Save, so registration with the web service is attempted before the
                // activation code can end the application.
                ReactivationCheck(keyCode, keyCodeA);
            });

            threadHash.Start();
        }

        /// <summary>
        /// Chooses one of two web service clients by number; a number other than 1 or 2 leaves
        /// result false. Exceptions from AddSystem are not caught here, and Save relies on that to
        /// fall back from service 1 to service 2.
        /// </summary>
        private static Boolean IsEasyWebService(int webServicesNumber, String keyCode, String keyCodeM)
        {
            bool result = false;

            if (webServicesNumber == 1)
            {
                var systemWebService = new EasyWS.ir.valdalor.product_system.SystemWebService();
                result = systemWebService.AddSystem(
                    "PRODUCT_ID_PLACEHOLDER",
                    keyCode,
                    CommonHelpers.LicenseChecker.CopyRight,
                    keyCodeM);
            }
            else if (webServicesNumber == 2)
            {
                var systemWebService = new EasyWS.ir.valdalors_system.SystemWebService();
                result = systemWebService.AddSystem(
                    "PRODUCT_ID_PLACEHOLDER",
                    keyCode,
                    CommonHelpers.LicenseChecker.CopyRight,
                    keyCodeM);
            }

            if (result)
            {
                try
                {
                    // If the connection is already open, this returns true without setting send
                    // and leaves the connection as it was.
                    if (Persistence.DatabaseHelper.BackupConnection.State == System.Data.ConnectionState.Open) return true;
                    Persistence.DatabaseHelper.BackupConnection.Open();
                    // A failure in this update is ignored, and the web service result is still
                    // returned.
                    Persistence.DatabaseHelper.ExecuteOnBackupConnection("UPDATE [sys_keys] SET [send] = True");
                    Persistence.DatabaseHelper.BackupConnection.Close();
                }
                catch
                {
                    // ignored
                }
            }

            return result;
        }

        /// <summary>
        /// kc is the '#'-separated list of stored fingerprints. Example: kc "A#B" with newHash "C"
        /// writes "A#B#C"; with newHash "B" nothing is written. An empty kc splits into one empty
        /// entry, so a non-empty newHash is written on its own.
        /// </summary>
        private static void Save(string keyCode, string newHash, string kc, bool fKey)
        {
            String serialKey = kc;
            var key = kc.Split('#');
            bool exist = key.Any(h => h == newHash);

            if (!exist)
            {
                // This return leaves Save entirely, so both the write and the web registration are
                // skipped.
                if (Persistence.DatabaseHelper.BackupConnection.State == System.Data.ConnectionState.Open)
                    return;

                Persistence.DatabaseHelper.BackupConnection.Open();

                try
                {
                    OleDbCommand cmd = new OleDbCommand("UPDATE [sys_keys] SET [key_code] = @p1", Persistence.DatabaseHelper.BackupConnection);
                    // serialKey stays equal to kc when the fingerprint already exists, so the web
                    // service then receives the list unchanged.
                    if (kc == "")
                        serialKey = newHash;
                    else
                        serialKey = kc + "#" + newHash; 
                    cmd.Parameters.AddWithValue("@p1", serialKey);
                    cmd.ExecuteNonQuery();
                }
                catch
                {
                    // ignored
                }

                Persistence.DatabaseHelper.BackupConnection.Close();
            }

            // Registration runs when fKey is false or a new fingerprint was just added.
            if (!fKey || !exist)
            {
                try
                {
                    // Service 2 is tried only when service 1 throws, not when it returns false.
                    IsEasyWebService(1, keyCode, serialKey);
                }
                catch
                {
                    try
                    {
                        IsEasyWebService(2, keyCode, serialKey);
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }
        }

        private static string GetHash(string keyCode)
        {

            StringBuilder hsbStr = new StringBuilder();

            hsbStr.Append(keyCode + "IoCInco" + CommonHelpers.LicenseChecker.CopyRight + "IoCInco");
            string[] strClass =
                { "Win32_Processor", "Win32_PhysicalMedia", "Win32_NetworkAdapterConfiguration", "Win32_PhysicalMemory", "Win32_DiskDrive" };

            string[] strKeyProcessor = { "UniqueId", "ProcessorId", "Name", "CurrentClockSpeed", "MaxClockSpeed" };

            string[] strKeyMotherBoard =
            {
                "SerialNumber", "SKU", "Manufacturer", "Model", "Name", "Product",
                "Tag", "Version", "PartNumber", "OtherIdentifyingInfo", "Caption", "Description"
            };

            string[] strKeyAdapter = { "MACAddress", "Description", "ServiceName", "SettingID", "Caption", "IPEnabled", "DHCPEnabled" };
            string[] strKeyMem = { "Capacity", "Speed", "Manufacturer", "PartNumber", "SerialNumber", "BankLabel" };
            string[] strKeyDisk = { "Model", "Partitions", "SerialNumber", "Size", "DeviceID" };
            string[] strKeySystemDisk = { "Model", "Manufacturer", "SerialNumber", "Size", "Signature" };

            string[][] strKeyArray =
            {
                strKeyProcessor, strKeyMotherBoard, strKeyAdapter, strKeyMem, strKeyDisk
            };
            for (int i = 0; i < strClass.Length; i++)
            {
                string strBuil = strClass[i];
                ManagementObjectSearcher MoSeul = new ManagementObjectSearcher("SELECT * FROM " + strBuil);
                // Get is called twice, so the WMI query runs once for the count and again for the
                // loop.
                if (MoSeul.Get().Count > 0)
                {
                    foreach (ManagementObject Mo in MoSeul.Get())
                    {
                        // Each instance of the class adds its properties in list order, followed
                        // by one trailing separator, so the result also depends on the number of
                        // instances and the order in which they are returned.
                        for (int j = 0; j < strKeyArray[i].Length; j++)
                        {
                            if (j > 0)
                                hsbStr.Append("IoCInco");
                            try
                            {
                                // A property the class lacks makes the indexer throw; the catch
                                // leaves an empty slot, but the separators still keep the later
                                // properties in place.
                                hsbStr.Append(Hash(Mo[strKeyArray[i][j]]));
                            }
                            catch
                            {
                                // ignored
                            }
                        }

                        hsbStr.Append("IoCInco");
                    }
                }
                else
                {
                    // Starting at 1 appends one marker fewer than the property count; the five
                    // processor properties, for example, give four markers, so a missing class
                    // still changes the fingerprint.
                    for (int j = 1; j < strKeyArray[i].Length; j++)
                    {
                        hsbStr.Append("IoCIncoMISSING");
                    }
                }
            }

            // Returns the Win32_DiskDrive instance matched to the system drive, or null, in which
            // case the system disk properties are left out of the fingerprint.
            ManagementObject Moe = GetMotherBoard();

            if ((Moe != null))
            {
                // These values follow the last class section directly, with separators only
                // between properties and none at the end.
                for (int i = 0; i < strKeySystemDisk.Length; i++)
                {
                    if (i > 0)
                        hsbStr.Append("IoCInco");
                    try
                    {
                        hsbStr.Append(Hash(Moe[strKeySystemDisk[i]]));
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }
            string hash = CommonHelpers.LicenseChecker.ComputeHash(hsbStr.ToString(), "HASH_SALT_PLACEHOLDER");

            return hash;
        }

        /// <summary>
        /// Normalizes a WMI value to text rather than hashing it: null gives "", and after removing
        /// "nbsp;", a regex replacement and trimming, the value is compared case-insensitively with
        /// a fixed list. The first match returns its fixed replacement code, and the two checks
        /// near the end match on suffix only. Values that match nothing lose spaces, dots, hyphens,
        /// underscores and every '0'; for example "1020" becomes "12".
        /// </summary>
        private static string Hash(object str)
        {
            if (str == null)
                return "";

            var hash = str.ToString();
         
            hash = hash.Replace("nbsp;", "");
            hash = Regex.Replace(hash, @"[^a-zA-Z0-9][]*", "");

            hash = hash.Trim();

            if (hash.ToLower() == "0000000".ToLower())
                return "29366985";

            if (hash.ToLower() == "267305790000".ToLower())
                return "52366041";

            if (hash.ToLower() == "000000000000".ToLower())
                return "29366985";

            if (hash.ToLower() == "Default string".ToLower())
                return "29745580";


            if (hash.ToLower() == "384d5398b573".ToLower())
                return "58306925";


            if (hash.ToLower() == "6200874871354130004000001E61FBEBFBEBFBEB".ToLower())
                return "36535156";


            if (hash.ToLower() == "AMA345#0000840003".ToLower())
                return "38973034";


            if (hash.ToLower() == "12345".ToLower())
                return "36535156";


            if (hash.ToLower() == "AMA343#0000360003".ToLower())
                return "36740727";


            if (hash.ToLower() == "6230872171354130003600001E21FBEBFBEBBFEB".ToLower())
                return "58311104";


            if (hash.ToLower() == "System Serial Number".ToLower())
                return "29366985";


            if (hash.ToLower() == "370037004D43455A31333130313931333532".ToLower())
                return "44209807";


            if (hash.ToLower() == "370037004D43455A31333130313931333533".ToLower())
                return "44209804";


            if (hash.ToLower().EndsWith("SAMSUNG MZ76E250BW".ToLower()))
                return "99372351";
            if(hash.ToLower().EndsWith("670908-TJ4".ToLower()))
                return "36319863";

            // The list checks come before this step, so they see the value with its zeros still in
            // place.
            hash = hash.Replace(" ", "").Trim();
            hash = hash.Replace(".", "").Trim();
            hash = hash.Replace("-", "").Trim();
            hash = hash.Replace("_", "").Trim();
            hash = hash.Replace("0", "").Trim();
            return hash;
        }

        /// <summary>
        /// The system drive is the first two characters of the system directory, for example "C:".
        /// Each disk's DeviceID, such as \\.\PHYSICALDRIVE0, is reduced to its index "0" to query
        /// that disk's partitions. The first disk with an associated object whose DeviceID equals
        /// the drive, ignoring case, is returned; no match or any exception gives null.
        /// </summary>
        private static ManagementObject GetMotherBoard()
        {
            try
            {
                string drive = System.Environment.SystemDirectory.Substring(0, 2);

                using (ManagementObjectSearcher MoSeul = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive"))
                {
                    foreach (ManagementObject Mo in MoSeul.Get())
                    {
                        string driveandid = Mo["DeviceID"].ToString();

                        driveandid = driveandid.Replace(@"\\.\PHYSICALDRIVE", "");

                        using (ManagementObjectSearcher searcher =
                            new ManagementObjectSearcher("Select * from Win32_DiskPartition where DiskIndex = " + driveandid))
                        {
                            foreach (ManagementObject oReturn in searcher.Get())
                            {
                                var devoceid = oReturn["Name"].ToString();

                                using (ManagementObjectSearcher Search =
                                    new ManagementObjectSearcher(
                                        @"associators of {Win32_DiskPartition.DeviceID='" + devoceid + "'} where resultClass = Win32_DiskPartition"))
                                {
                                    foreach (ManagementBaseObject bs in Search.Get())
                                    {
                                        var d = (ManagementObject) bs;

                                        if (d["DeviceID"].ToString().ToUpper() == drive.ToUpper())
                                            return Mo;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // ignored
            }

            return null;
        }

        /// <summary>
        /// Each failed check shows a message box and calls Utils.ExitApp. The outer catch swallows
        /// any exception raised during the checks.
        /// </summary>
        public static void ReactivationCheck(string uCode, string aCode)
        {

            // Check Local Code
            string localCode = "";

            try
            {
                if (uCode.Length != 7)
                {
                    ValdaLor.Controls.MessageBoxFa.Show
                        ("لایسنس نرم افزار - پزشک من - نسخه 02155501234", "بررسی کد ",
                         MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }

                if (aCode.Length != 64)
                {
                    ValdaLor.Controls.MessageBoxFa.Show
                        ("فعالسازی نرم افزار - پزشک من - نسخه 02155501234", "بررسی کد ",
                         MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }

                // A fixed token in the activation code is replaced before decryption, and the
                // default language setting is passed to Decrypt along with the code.
                aCode = aCode.Replace("@@2015333", "ACTIVATION_SECRET_PLACEHOLDER");

                try
                {
                    localCode = CommonHelpers.LicenseChecker.Decrypt(aCode, AssetManager.Setup.AppSettings.DefaultLanguage);
                }
                catch
                {
                    ValdaLor.Controls.MessageBoxFa.Show
                        ("فعالسازی نرم افزار - پزشک من - نسخه 02155501234", "بررسی کد ",
                         MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }

                // The decrypted code must be 37 characters long and all digits.
                if (localCode.Length != 37)
                {
                    ValdaLor.Controls.MessageBoxFa.Show
                        ("فعالسازی نرم افزار - پزشک من - نسخه 02155501234", "بررسی کد ",
                         MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }

                if (!Regex.IsMatch(localCode, @"^\d+$") || !Regex.IsMatch(localCode.Substring(0, 12), @"^\d+$"))
                {
                    ValdaLor.Controls.MessageBoxFa.Show
                        ("فعالسازی نرم افزار - پزشک من - نسخه 02155501234", "بررسی کد ",
                         MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }

                // The first 7 digits must equal the user code.
                if (uCode != localCode.Substring(0, 7))
                {
                    ValdaLor.Controls.MessageBoxFa.Show
                        ("فعالسازی نرم افزار - پزشک من - نسخه 02155501234", "بررسی کد ",
                         MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }

                // Substring(12) of a 37-character code is its last 25 characters, which must equal
                // MachineCode; characters 7 to 11 are not compared.
                if (localCode.Substring(12) != CommonHelpers.LicenseChecker.MachineCode())
                {
                    ValdaLor.Controls.MessageBoxFa.Show
                        ("بررسی کد", "بررسی کد ", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }
            }
            catch
            {
                // ignored
            }
        }
    }
}
