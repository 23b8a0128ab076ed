/*
 * Validates address-and-port strings and reports the running build to a remote version web
 * service. NeedSendVersion uses the assembly version and the SendLog row of tblOption to decide
 * whether a report is due. SendVersion posts the report on its own thread. After a successful post
 * it removes SendLog rows that do not match the reported version.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Text.RegularExpressions;
using AssetManager.Setup;
using ValdaLor.Code;
using static ValdaLor.Code.Utils;
using Launcher;
using Persistence;

namespace ValdaLor.Classes
{
    public class Internet
    {

        /// <summary>
        /// بررسي آدرس اينترنتي و پورت درست بودن
        /// </summary>
        public static bool IsValidIP(string ipAddress)
        {
            // Null or empty input counts as valid, so an unset address passes.
            if (string.IsNullOrEmpty(ipAddress)) return true;
            string[] parts = ipAddress.Split(':');
            if (parts.Length > 2) return false;
            string ip = parts[0];
            string port = "80";
            if (parts.Length == 2) port = parts[1];
            // Split string by ".", check that array length is 4
            if (ip.Split('.').Length != 4) return false;
            //ip pattern
            string pattern = @"^((\d{1,2}|[01]\d\d|2[0-4]\d|25[0-5])\.){3}(\d{1,2}|[01]\d\d|2[0-4]\d|25[0-5])\z";

            // Check that IP is in range
            if (!Regex.IsMatch(ip, pattern)) return false;
            // Check that Port is in range
            if (!UInt16.TryParse(port, out ushort _)) return false;

            return true;
        }

        /// <summary>
        /// بررسی ضرورت ارسال نسخه به وب سایت اینترپرایز
        /// </summary>
        public static bool NeedSendVersion()
        {
            try
            {
                // A malformed SendVersionName throws here and is caught below, giving false.
                Version version = new Version(DisplayData.SendVersionName);
                if (Assembly.GetExecutingAssembly().GetName().Version.CompareTo(version) > 0)
                {
                    DisplayData.SendVersionStatus = false;
                    DatabaseHelper.ExecuteCommand("update tblOption set ValueDate=getdate() where Name='SendLog'");
                    return true;
                }
                // Otherwise a report is due only when the stored value reads "true", ignoring case
                // and spaces; a null result throws on ToLower and gives false.
                if (((string)DatabaseHelper.ExecuteScalarQuery("select ValueDate from tblOption where Name='SendLog'")).ToLower().Trim() == "true")
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// ارسال نسخه به وب سایت اینترپرایز
        /// </summary>
        public static void SendVersion()
        {
            var succeeded = false;
            // This is parsed on the calling thread, so a non-numeric UserName throws to the caller
            // before any thread starts.
            var productId = int.Parse(AppSettings.UserName);
            var appVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            System.Threading.Thread thread = new System.Threading.Thread(delegate ()
            {
                try
                {
                    // Only an exception switches to the second endpoint; a false result from the
                    // first is kept.
                    succeeded = new EasyWS.ir.valdalor.product_version.VersionWebService().AddVersion(DisplayData.ProductCode, Startup.License.CustomerCodeInfo, productId, appVersion);
                }
                catch
                {
                    try
                    {
                        succeeded = new EasyWS.ir.valdalors_version.VersionWebService().AddVersion(DisplayData.ProductCode, Startup.License.CustomerCodeInfo, productId, appVersion);
                    }
                    catch
                    {
                        // ignored
                    }
                }
                finally
                {
                    // Cleanup runs only after success and only when the shared connection is
                    // closed, so a connection opened elsewhere is left as it is.
                    if (succeeded && DatabaseHelper.Connection.State == System.Data.ConnectionState.Closed)
                    {
                        Utils.OpenConnection();
                        // Keeps only SendLog rows whose ValueDate equals the reported version;
                        // quotes are doubled because the value is spliced into the SQL text.
                        DatabaseHelper.ExecuteCommand("delete from tblOption where Name='SendLog' and ValueDate<> '" + appVersion.Replace("'", "''") + "'");
                        DatabaseHelper.Connection.Close();
                    }
                }
            });
            thread.Start();
        }
    }
}
