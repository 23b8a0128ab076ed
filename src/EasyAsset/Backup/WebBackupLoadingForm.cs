/*
 * Backs up the application's SQLite database by zipping it and sending the archive to an FTP
 * directory or as an email attachment, while a small progress window stays open. The constructor
 * that is called fixes the send mode and its settings in fields. Loading the form resets the
 * progress bar and starts a one-second timer, and the single timer tick runs the FTP or email
 * path. Each path ends by setting DialogResult to OK or Cancel and closing the form; for email
 * this happens later, in the send-completed handler. When manual is set the user sees message
 * boxes; otherwise the outcome shows only in the dialog result and the log.
 */
using ValdaLor;
using System;
using System.Windows.Forms;
using System.Net;
using System.ComponentModel;
using System.Net.Mail;
using Ionic.Zip;
using System.IO;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;
using AssetManager.Setup;
using PersianCalendarUtils;

namespace EasyAsset.Backup
{
    public class WebBackupLoadingForm : LocalForm
    {
        /// <summary>
        /// Set to "ftp" or "email" by the constructor and used by timer1_Tick to choose the backup
        /// path.
        /// </summary>
        string sendMethod="";
        string smtpServer;
        int port;
        bool ssl;
        /// <summary>
        /// Both modes use these credentials, as the FTP login or as the SMTP login.
        /// </summary>
        string user;
        string pass;
        
        
        string mailSender;
        string mailReceiver;
        /// <summary>
        /// When true, results are shown in message boxes, and the email log entry gets the manual
        /// name instead of the automatic one.
        /// </summary>
        bool manual;
        string site;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar pbr;
        private System.Windows.Forms.Timer timer1;

        public WebBackupLoadingForm(string site,string user,string pass,bool manual)
        {
            InitializeComponent();
            sendMethod = "ftp";
            this.user = user;
            this.pass = pass;
            if (site.ToLower().StartsWith("ftp://"))
            {
                this.site = site;
            }
            else
            {
                this.site = "ftp://" + site;
            }
            if (!this.site.EndsWith("/"))
            {
                this.site += "/";
            }
            this.manual = manual;
        }

        public WebBackupLoadingForm(string smtpServer, int port, bool ssl, string user, string pass, string mailSender, string mailReceiver, bool manual)
        {
            InitializeComponent();
            this.sendMethod = "email";
            this.smtpServer = smtpServer;
            this.port = port;
            this.ssl = ssl;
            this.user = user;
            this.pass = pass;
            this.mailSender = mailSender;
            this.mailReceiver = mailReceiver;
            this.manual = manual;
        }

        private void WebBackupLoadingForm_Load(object sender, EventArgs e)
        {
            pbr.Value = 0;
            // A maximum of 1 lets Client_SendCompleted fill the bar by setting Value to 1.
            pbr.Maximum = 1;
            // The backup starts on the first tick, about a second after loading, and runs on the
            // UI thread.
            timer1.Start();
        }
        /// <summary>
        /// Holds the name of the last archive, set by run_ftp or run_email and read afterwards for
        /// the FTP URL and the log text.
        /// </summary>
        string file;
        private string zip()
        {
            // This local hides the field. The name is relative, so the archive is written to the
            // current working directory as the settings file name, an underscore and a
            // yyyyMMddHHmmss timestamp.
            string file = AppSettings.SettingsFileName+"_"+DateTime.Now.ToString("yyyyMMddHHmmss")+".zip";
            using (ZipFile zip = new ZipFile())
            {
                string path = Path.Combine(AppSettings.AppDirectory, AppSettings.DatabaseName + ".sqlite");
                // The empty directory path puts the .sqlite file at the root of the archive.
                zip.AddFile(path, "");
                zip.Save(file);
            }
            return file;
        }
        private void run_ftp(string ftp,string username,string password)
        {
            file = zip();
            // The archive name has no directory part, so the upload URL is the normalised site
            // followed by the bare file name.
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftp +file);
            request.Credentials = new NetworkCredential(username, password);
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.KeepAlive = true;
            request.UseBinary = true;
            FileStream fs = File.OpenRead(file);
            try
            {
                using (Stream requestStream = request.GetRequestStream())
                {
                    pbr.Invoke(new MethodInvoker(delegate
                    {
                        // The bar's maximum becomes the archive size in bytes, so its Value can
                        // follow the read position.
                        pbr.Maximum = (int)fs.Length;
                    }));

                    byte[] buffer = new byte[10 * 1024];

                    int readBytes;
                    // Copies the file in 10 KB chunks. A 25,000-byte archive is written as 10,240,
                    // 10,240 and 4,520 bytes, and the bar ends at 25,000, its maximum.
                    while ((readBytes = fs.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        requestStream.Write(buffer, 0, readBytes);
                        pbr.Invoke(new MethodInvoker(delegate
                        {
                            pbr.Value = (int)fs.Position;
                        }));
                    }
                }
            }
            finally
            {
                // Closes the local archive even when the upload throws, before the exception
                // reaches the catch in timer1_Tick.
                if (fs != null)
                {
                    fs.Dispose();
                }
            }         
        }
        private void run_email(string smtpServer,int port,bool ssl,string user,string pass,string from,string to)
        {
            file = zip();
            MailMessage message = new MailMessage();
            message.To.Add(to);
            message.From = new MailAddress(from);
            string now = PersianDateConverter.ToPersianDigits(PersianDateConverter.FormatPersianDateLong(DateTime.Now));
            message.Subject = "แจ้งการสำรองข้อมูล "+AppSettings.BackupFileName+" วันที่ " + now;
            string body ="แจ้งการสำรองข้อมูล วันที่ " + now + " " + AppSettings.BackupFileName + "<br>ระบบได้ดำเนินการสำรองข้อมูลระบบงานี้ให้แล้ว กรุณาตรวจสอบไฟล์สำรองข้อมูลที่ไฟล์แนบ";
            message.Body = body;
            message.IsBodyHtml = true;
            message.Attachments.Add(new Attachment(file));
            SmtpClient client = new SmtpClient(smtpServer, port);
            client.Credentials = new NetworkCredential(user, pass);
            client.EnableSsl = ssl;
            client.SendCompleted += Client_SendCompleted;
            // SendAsync returns at once, and the form stays open with a marquee bar until
            // Client_SendCompleted closes it. Exceptions thrown before this point go to the catch
            // in timer1_Tick.
            client.SendAsync(message, "");
           
        }
        private void Client_SendCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Switches from marquee back to blocks; a Value of 1 equals the maximum set in Load,
            // so the bar shows as full.
            pbr.Style = ProgressBarStyle.Blocks;
            pbr.Value = 1;
            if (e.Error != null)
            {
                if (manual)
                {
                    MessageBoxFa.Show("เกิดความผิดพลาดในการส่งอีเมล\n\n" + e.Error.Message, "ระบบสำรองข้อมูล", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                }
                // The caller reads Cancel on failure and OK on success.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else
            {

                // A log entry is written for every successful email, manual or automatic, and the
                // Name field tells the two apart.
                ValdaLor.Classes.Log.Insert(new ValdaLor.Classes.Log()
                {
                    Name = manual ? "ระบบสำรองข้อมูล" : "ระบบสำรองข้อมูลอัตโนมัติ",
                    Type = 1,
                    Desc = mailReceiver + " พร้อมไฟล์แนบ " + file + " ได้ส่งอีเมล"
                });
                if (manual)
                {
                    MessageBoxFa.Show("สำรองข้อมูลเสร็จสิ้น", "ระบบสำรองข้อมูล", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }           
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping the timer first makes the backup run once for each showing of the form.
            timer1.Stop();
            try
            {
                switch (sendMethod)
                {
                    case "ftp":
                        {
                            run_ftp(site, user, pass);
                            // Only manual FTP runs are logged and confirmed; an automatic FTP
                            // success just closes the form with OK.
                            if (manual)
                            {
                                ValdaLor.Classes.Log.Insert(new ValdaLor.Classes.Log()
                                {
                                    Name = manual ? "ระบบสำรองข้อมูล" : "ระบบสำรองข้อมูลอัตโนมัติ",
                                    Type = 1,
                                    Desc = site+file
                                });
                                MessageBoxFa.Show("สำรองไฟล์เสร็จสิ้น", "ระบบสำรองข้อมูล", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                            }
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                        break;
                    case "email":
                        {
                            // The email path reports no byte progress, so a marquee bar stands in
                            // until sending completes.
                            pbr.Style = ProgressBarStyle.Marquee;
                            run_email(smtpServer, port, ssl, user, pass, mailSender, mailReceiver);
                        }
                        break;
                }               
            }catch(Exception)
            {
                // Catches failures from zipping, the FTP upload and the email setup that runs
                // synchronously. Asynchronous send errors arrive in Client_SendCompleted instead.
                if (manual)
                {
                    MessageBoxFa.Show("เกิดความผิดพลาดในการสำรองข้อมูล", "ระบบสำรองข้อมูล", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                }
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }          
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With no control box and no minimise or maximise buttons, the window has no close button
        /// and closes only through the paths above; the timer ticks every 1000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebBackupLoadingForm));
            this.pbr = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // pbr
            // 
            this.pbr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbr.Location = new System.Drawing.Point(0, 0);
            this.pbr.Name = "pbr";
            this.pbr.Size = new System.Drawing.Size(384, 41);
            this.pbr.Step = 1;
            this.pbr.TabIndex = 2;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // WebBackupLoadingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 41);
            this.ControlBox = false;
            this.Controls.Add(this.pbr);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebBackupLoadingForm";
            this.Text = "ระบบสำรองข้อมูล";
            this.Load += new System.EventHandler(this.WebBackupLoadingForm_Load);
            this.ResumeLayout(false);
        }
    }
}
