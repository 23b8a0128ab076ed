/*
 * Validates a typed amount, sends it to a fresh terminal copy and shows that copy's reply on the
 * form's thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PersianCalendarUtils;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyAsset.Factor
{
    /// <summary>
    /// Sends an amount to the default card terminal (Pos.CreateCopy) and shows its answer, which
    /// may come from a worker thread, on the form's thread.
    /// </summary>
    public class PosPriceForm : LocalForm
    {
        Pos pos;
        Label lblAmount;
        TextBox txtAmount;
        Button btnSend;
        Label lblResult;

        public PosPriceForm()
        {
            InitializeComponent();
        }

        void InitializeComponent()
        {
            lblAmount = new Label();
            txtAmount = new TextBox();
            btnSend = new Button();
            lblResult = new Label();
            SuspendLayout();

            lblAmount.AutoSize = true;
            lblAmount.Location = new Point(12, 15);
            lblAmount.Text = "مبلغ:";

            txtAmount.Location = new Point(70, 12);
            txtAmount.Size = new Size(180, 24);

            btnSend.Location = new Point(260, 10);
            btnSend.Size = new Size(130, 28);
            btnSend.Text = "ارسال به کارتخوان";
            btnSend.Click += new EventHandler(btnSend_Click);

            lblResult.Location = new Point(12, 50);
            lblResult.Size = new Size(378, 60);

            AcceptButton = btnSend;
            ClientSize = new Size(402, 120);
            Controls.Add(lblAmount);
            Controls.Add(txtAmount);
            Controls.Add(btnSend);
            Controls.Add(lblResult);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "دریافت با کارتخوان";
            ResumeLayout(false);
            PerformLayout();
        }

        void btnSend_Click(object sender, EventArgs e)
        {
            double amount;
            // Digits are converted to Latin before parsing, so Persian digits are accepted; zero,
            // negative or unparsable input stops here with a message.
            if (!double.TryParse(PersianDateConverter.ToLatinDigits(txtAmount.Text.Trim()), out amount) || amount <= 0)
            {
                MessageBoxFa.Show("مبلغ باید عددی بزرگتر از صفر باشد", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            lblResult.Text = "";
            // Each click makes a new copy and subscribes ShowResult to it before sending.
            pos = Pos.CreateCopy();
            pos.ResultReceived += ShowResult;
            pos.PosSend(amount);
        }

        void ShowResult(string result)
        {
            if (InvokeRequired)
            {
                // Posts the call to the UI thread without waiting; there InvokeRequired is false
                // and the label is set.
                BeginInvoke(new Pos.ResultReceivedHandler(ShowResult), result);
                return;
            }
            lblResult.Text = result == "" ? "پاسخی از کارتخوان دریافت نشد" : result;
        }
    }
}
