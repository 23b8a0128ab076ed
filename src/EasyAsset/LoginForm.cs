/*
 * Shows a login dialog whose button calls TryLogin, a static check that queries Users with the
 * trimmed user name and the password as typed, loads the access rows of a matching user and makes
 * it User.CurrentUser. The click handler sets DialogResult to OK only when TryLogin returns a
 * user; on a failure it warns, clears the password and refocuses it, so the dialog stays open.
 * Cancel closes through its button's DialogResult.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Persistence;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyAsset
{
    /// <summary>
    /// Asks for the user name and password before the main window opens. A wrong pair keeps the
    /// form open; a right one sets User.CurrentUser and closes with OK.
    /// </summary>
    public class LoginForm : LocalForm
    {
        Label lblUserName;
        Label lblPassword;
        TextBox txtUserName;
        TextBox txtPassword;
        Button btnLogin;
        Button btnCancel;

        public LoginForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Looks the pair up in Users. On a match loads the user's access rows, makes the user
        /// User.CurrentUser and returns it; otherwise returns null and changes nothing.
        /// </summary>
        internal static User TryLogin(string userName, string password)
        {
            User user = null;
            // The flag says whether this call opened the shared connection; CloseIfOpened gets it
            // back, so a connection already open before the call is left open.
            bool opened = DatabaseHelper.OpenIfClosed();
            OleDbCommand cmd = new OleDbCommand("SELECT [ID], [FirstName], [LastName] FROM [Users] WHERE [UserName] = ? AND [Password] = ?", DatabaseHelper.Connection);
            // OleDb binds parameters by position, not by name, so these two calls must stay in the
            // order of the two question marks.
            cmd.Parameters.AddWithValue("@UserName", userName.Trim());
            cmd.Parameters.AddWithValue("@Password", password);
            OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                user = new User
                {
                    ID = (int)reader["ID"],
                    FirstName = reader["FirstName"].ToString(),
                    LastName = reader["LastName"].ToString()
                };
            }
            reader.Close();
            DatabaseHelper.CloseIfOpened(opened);
            if (user == null)
                return null;

            user.AccessList = UserAccess.GetList(user.ID);
            User.CurrentUser = user;
            return user;
        }

        void btnLogin_Click(object sender, EventArgs e)
        {
            if (TryLogin(txtUserName.Text, txtPassword.Text) == null)
            {
                MessageBoxFa.Show("نام کاربری یا رمز عبور اشتباه است", "ورود", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                txtPassword.Clear();
                txtPassword.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }

        void InitializeComponent()
        {
            lblUserName = new Label();
            lblPassword = new Label();
            txtUserName = new TextBox();
            txtPassword = new TextBox();
            btnLogin = new Button();
            btnCancel = new Button();
            SuspendLayout();

            lblUserName.AutoSize = true;
            lblUserName.Location = new Point(12, 20);
            lblUserName.Name = "lblUserName";
            lblUserName.Text = "نام کاربری";

            txtUserName.Location = new Point(100, 17);
            txtUserName.Name = "txtUserName";
            txtUserName.Size = new Size(200, 24);
            txtUserName.TabIndex = 0;

            lblPassword.AutoSize = true;
            lblPassword.Location = new Point(12, 55);
            lblPassword.Name = "lblPassword";
            lblPassword.Text = "رمز عبور";

            txtPassword.Location = new Point(100, 52);
            txtPassword.Name = "txtPassword";
            txtPassword.Size = new Size(200, 24);
            txtPassword.TabIndex = 1;
            txtPassword.UseSystemPasswordChar = true;

            btnLogin.Location = new Point(144, 92);
            btnLogin.Name = "btnLogin";
            btnLogin.Size = new Size(75, 28);
            btnLogin.TabIndex = 2;
            btnLogin.Text = "ورود";
            btnLogin.Click += new EventHandler(btnLogin_Click);

            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(225, 92);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 28);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "انصراف";

            AcceptButton = btnLogin;
            CancelButton = btnCancel;
            ClientSize = new Size(314, 134);
            Controls.Add(lblUserName);
            Controls.Add(txtUserName);
            Controls.Add(lblPassword);
            Controls.Add(txtPassword);
            Controls.Add(btnLogin);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LoginForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ورود به برنامه";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
