/*
 * Dialog for renewing the licence: it shows the user and machine codes, takes an extension code,
 * and passes it to LicenseChecker.Extend on the connection given to the constructor.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using CommonHelpers;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace Licensing
{
    /// <summary>
    /// Takes an extension code for the registered licence. The code is checked like the
    /// activation code (user code, machine code) and, when valid, replaces it in the system file.
    /// </summary>
    public class ExtensionLicenseForm : LocalForm
    {
        readonly ActivationType type;
        readonly LicenseChecker license;
        readonly OleDbConnection connection;

        Label lblCustomer;
        Label lblMachine;
        Label lblCode;
        TextBox txtCode;
        Button btnOk;
        Button btnCancel;

        public ExtensionLicenseForm(ActivationType type, LicenseChecker license, OleDbConnection connection)
        {
            this.type = type;
            this.license = license;
            this.connection = connection;
            InitializeComponent();
        }

        void InitializeComponent()
        {
            lblCustomer = new Label();
            lblMachine = new Label();
            lblCode = new Label();
            txtCode = new TextBox();
            btnOk = new Button();
            btnCancel = new Button();
            SuspendLayout();

            lblCustomer.AutoSize = true;
            lblCustomer.Location = new Point(12, 15);
            lblCustomer.Text = "کد کاربر: " + license.CustomerCodeInfo;

            lblMachine.AutoSize = true;
            lblMachine.Location = new Point(12, 42);
            lblMachine.Text = "کد سیستم: " + LicenseChecker.MachineCode();

            lblCode.AutoSize = true;
            lblCode.Location = new Point(12, 72);
            lblCode.Text = "کد تمدید:";

            txtCode.Location = new Point(12, 95);
            txtCode.Size = new Size(440, 24);
            txtCode.RightToLeft = RightToLeft.No;

            btnOk.Location = new Point(296, 132);
            btnOk.Size = new Size(75, 28);
            btnOk.Text = "ثبت";
            btnOk.Click += new EventHandler(btnOk_Click);

            btnCancel.Location = new Point(377, 132);
            btnCancel.Size = new Size(75, 28);
            btnCancel.Text = "انصراف";
            btnCancel.DialogResult = DialogResult.Cancel;

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(464, 172);
            Controls.Add(lblCustomer);
            Controls.Add(lblMachine);
            Controls.Add(lblCode);
            Controls.Add(txtCode);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = type == ActivationType.Extension ? "تمدید مجوز نرم افزار" : "مجوز نرم افزار";
            ResumeLayout(false);
            PerformLayout();
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            // The code is trimmed first, so spaces copied around it do not make a valid code fail;
            // on failure the dialog stays open for another try.
            if (!license.Extend(connection, txtCode.Text.Trim()))
            {
                MessageBoxFa.Show("کد تمدید معتبر نیست", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            MessageBoxFa.Show("مجوز نرم افزار تمدید شد", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            // Closes the modal dialog with OK; the cancel button closes it with Cancel through
            // CancelButton.
            DialogResult = DialogResult.OK;
        }
    }
}
