/*
 * Provides two list screens for sending SMS. SMSGroupSendForm lists the persons whose mobile is
 * not blank, and the user checks some of them and types one text. It then hands one SMSMessage per
 * checked row to SMSSendingForm, shown modally. SMSSendingForm lists those messages, with each
 * message kept in its row's Tag. On «ارسال» it sends them one by one through SMS.SendSMS and
 * writes each result into the row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Persistence;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace ValdaLor.Forms
{
    /// <summary>
    /// One row per message; «ارسال» sends each through SMS.SendSMS and shows its result in the row.
    /// </summary>
    public class SMSSendingForm : ListViewForm
    {
        readonly List<SMSMessage> messages;

        public SMSSendingForm(List<SMSMessage> messages)
            : base("ارسال پیامک", "نام", "موبایل", "متن", "نتیجه")
        {
            this.messages = messages;
            AddButton("ارسال", btnSend_Click);
            AddButton("بستن", delegate { Close(); });
        }

        /// <summary>
        /// Runs from OnLoad. Each row's tag is the message itself, and the result column starts
        /// blank.
        /// </summary>
        protected override void LoadRows()
        {
            ClearRows();
            foreach (SMSMessage message in messages)
                AddRow(message, message.Name, message.Mobile, message.Text, "");
        }

        void btnSend_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView.Items)
            {
                SMSMessage message = (SMSMessage)item.Tag;
                string result;
                // A null mobile or text is sent as empty. Each press sends every row again,
                // including rows already sent.
                SMS.SendSMS(message.Mobile ?? "", message.Text ?? "", out result);
                // Index 3 is the «نتیجه» column set in the constructor.
                item.SubItems[3].Text = result;
            }
        }
    }

    /// <summary>
    /// The persons that have a mobile, to be checked, and the text sent to each of them.
    /// </summary>
    public class SMSGroupSendForm : ListViewForm
    {
        readonly TextBox txtText;

        public SMSGroupSendForm()
            : base("ارسال گروهی پیامک", "نام", "موبایل")
        {
            listView.CheckBoxes = true;
            // The text under the list (Mono gives a ToolStripTextBox no width).
            txtText = new TextBox();
            txtText.Multiline = true;
            txtText.Dock = DockStyle.Fill;
            GroupBox grpText = new GroupBox();
            grpText.Text = "متن پیامک";
            grpText.Dock = DockStyle.Bottom;
            grpText.Height = 90;
            grpText.Controls.Add(txtText);
            Controls.Add(grpText);
            AddButton("ارسال", btnSend_Click);
        }

        protected override void LoadRows()
        {
            ClearRows();
            // Rows whose trimmed Mobil is blank are left out. The tag is the person's SerialNo,
            // and the mobile is shown trimmed.
            ReadRows("SELECT SerialNo, Name, Mobil FROM Persons WHERE TRIM(Mobil) <> '' ORDER BY Name", dr => AddRow(dr["SerialNo"], dr["Name"].ToString(), dr["Mobil"].ToString().Trim()));
        }

        void btnSend_Click(object sender, EventArgs e)
        {
            if (listView.CheckedItems.Count == 0)
            {
                MessageBoxFa.Show("هیچ شخصی انتخاب نشده است", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            if (txtText.Text.Trim() == "")
            {
                MessageBoxFa.Show("متن پیامک وارد نشده است", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            List<SMSMessage> messages = new List<SMSMessage>();
            foreach (ListViewItem item in listView.CheckedItems)
                messages.Add(new SMSMessage(item.SubItems[1].Text, item.SubItems[0].Text, txtText.Text.Trim()));
            new SMSSendingForm(messages).ShowDialog();
        }
    }
}
