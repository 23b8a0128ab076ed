/*
 * Lists the card terminals that Pos.GetList returns and edits them through a panel of fields
 * docked above the list. Picking a row copies its values into the panel and its ID into id. «جدید»
 * clears both, and «ثبت» inserts when id is 0 and updates otherwise. Each button that writes goes
 * through Changed, which drops Pos.CurrentPos and reloads the list, so after a change every row's
 * Tag is a freshly loaded Pos.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyAsset.Setting
{
    /// <summary>
    /// The card terminals: the list of Pos rows over a panel that adds or edits one. After every
    /// change Pos.CurrentPos is cleared, so that the next payment loads the default again.
    /// </summary>
    public class PosListForm : ListViewForm
    {
        /// <summary>
        /// ID of the row being edited; 0 means the panel holds a new terminal.
        /// </summary>
        int id;
        Panel panel;
        TextBox txtName;
        ComboBox cmbDevice;
        ComboBox cmbConType;
        TextBox txtIP;
        TextBox txtCom;
        TextBox txtTerminal;

        public PosListForm()
            : base("دستگاه‌های کارتخوان", "نام", "دستگاه", "اتصال", "IP / COM", "پیش‌فرض", "فعال")
        {
            Name = Strings.StringTable.DecodeString(-1716330617 ^ -1716289627);
            InitializeComponent();
            AddButton("جدید", delegate { ClearPanel(); });
            AddButton("ثبت", btnSave_Click);
            AddButton("حذف", btnDelete_Click);
            AddButton("پیش‌فرض", btnDefault_Click);
            AddButton("فعال/غیرفعال", btnStatus_Click);
            listView.SelectedIndexChanged += listView_SelectedIndexChanged;
        }

        void InitializeComponent()
        {
            panel = new Panel();
            txtName = new TextBox();
            cmbDevice = new ComboBox();
            cmbConType = new ComboBox();
            txtIP = new TextBox();
            txtCom = new TextBox();
            txtTerminal = new TextBox();
            SuspendLayout();

            cmbDevice.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDevice.Items.AddRange(Pos.PosDeviceList);
            cmbConType.DropDownStyle = ComboBoxStyle.DropDownList;
            // Connections 1 and 3 take an IP, 2 and 4 a COM name, as PosSend reads them.
            cmbConType.Items.AddRange(new object[] { "1 (IP)", "2 (COM)", "3 (IP)", "4 (COM)" });
            cmbConType.SelectedIndexChanged += delegate
            {
                txtIP.Enabled = cmbConType.SelectedIndex % 2 == 0;
                txtCom.Enabled = cmbConType.SelectedIndex % 2 == 1;
            };
            txtIP.RightToLeft = RightToLeft.No;
            txtCom.RightToLeft = RightToLeft.No;
            txtTerminal.RightToLeft = RightToLeft.No;

            AddField("نام", txtName, 0, 0);
            AddField("دستگاه", cmbDevice, 1, 0);
            AddField("اتصال", cmbConType, 2, 0);
            AddField("IP", txtIP, 0, 1);
            AddField("COM", txtCom, 1, 1);
            AddField("ترمینال", txtTerminal, 2, 1);

            panel.Dock = DockStyle.Top;
            panel.Height = 70;
            Controls.Add(panel);
            // Below the tool strip, above the list.
            Controls.SetChildIndex(panel, 1);
            ResumeLayout(false);
            PerformLayout();
            ClearPanel();
        }

        /// <summary>
        /// Lays the fields out on a grid of 260-pixel columns and 30-pixel rows, with each control
        /// 62 pixels to the right of its label; column 2, row 1 puts the label at (528, 40) and the
        /// control at (590, 36).
        /// </summary>
        void AddField(string text, Control control, int column, int row)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Text = text;
            label.Location = new Point(8 + column * 260, 10 + row * 30);
            control.Location = new Point(70 + column * 260, 6 + row * 30);
            control.Size = new Size(180, 24);
            panel.Controls.Add(label);
            panel.Controls.Add(control);
        }

        protected override void LoadRows()
        {
            ClearRows();
            // Each row's Tag is its Pos object, which SelectedPos and the buttons read back.
            foreach (Pos pos in Pos.GetList(null, true))
            {
                PosDevice device = Array.Find(Pos.PosDeviceList, d => d.ID == pos.DeviceID);
                // The address column shows Com for connections 2 and 4, and IP for every other
                // value.
                AddRow(pos, pos.Name, device == null ? "" : device.Name, pos.ConType.ToString(),
                    pos.ConType == 2 || pos.ConType == 4 ? pos.Com : pos.IP,
                    pos.Default == 1 ? "بله" : "", pos.Status ? "فعال" : "غیرفعال");
            }
        }

        void ClearPanel()
        {
            id = 0;
            txtName.Text = txtIP.Text = txtCom.Text = txtTerminal.Text = "";
            // Selecting index 0 needs Pos.PosDeviceList to hold at least one device.
            cmbDevice.SelectedIndex = 0;
            cmbConType.SelectedIndex = 0;
        }

        Pos SelectedPos()
        {
            return listView.SelectedItems.Count == 0 ? null : (Pos)listView.SelectedItems[0].Tag;
        }

        void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            Pos pos = SelectedPos();
            // When the selection clears, the panel and id keep the last row, so «ثبت» still
            // updates that terminal.
            if (pos == null)
                return;
            id = pos.ID;
            txtName.Text = pos.Name;
            cmbDevice.SelectedItem = Array.Find(Pos.PosDeviceList, d => d.ID == pos.DeviceID);
            // A stored connection outside 1 to 4 shows as the first choice, and saving then writes
            // it back as 1.
            cmbConType.SelectedIndex = pos.ConType >= 1 && pos.ConType <= 4 ? pos.ConType - 1 : 0;
            txtIP.Text = pos.IP;
            txtCom.Text = pos.Com;
            txtTerminal.Text = pos.Terminal;
        }

        void Changed()
        {
            Pos.CurrentPos = null;
            LoadRows();
        }

        void btnSave_Click(object sender, EventArgs e)
        {
            if (Pos.CheckDuplicate(id, txtName.Text))
            {
                MessageBoxFa.Show("این نام پوز قبلا ثبت شده است", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            // The saved Pos always has Status true, even when an existing inactive terminal is
            // updated through the panel.
            Pos pos = new Pos(id, txtName.Text)
            {
                DeviceID = ((PosDevice)cmbDevice.SelectedItem).ID,
                ConType = cmbConType.SelectedIndex + 1,
                IP = txtIP.Text,
                Com = txtCom.Text,
                Terminal = txtTerminal.Text,
                Status = true
            };
            if (id == 0)
                Pos.Insert(pos);
            else
                Pos.Update(pos);
            ClearPanel();
            Changed();
        }

        void btnDelete_Click(object sender, EventArgs e)
        {
            Pos pos = SelectedPos();
            if (pos == null)
                return;
            if (MessageBoxFa.Show("پوز «" + pos.Name + "» حذف شود؟", Text, MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                return;
            Pos.Delete(pos.ID);
            ClearPanel();
            Changed();
        }

        void btnDefault_Click(object sender, EventArgs e)
        {
            Pos pos = SelectedPos();
            if (pos == null)
                return;
            Pos.SetDefault(pos.ID);
            Changed();
        }

        void btnStatus_Click(object sender, EventArgs e)
        {
            Pos pos = SelectedPos();
            if (pos == null)
                return;
            // Toggles the status held by the row's Pos, as it was loaded at the last LoadRows.
            Pos.SetStatus(pos.ID, !pos.Status);
            Changed();
        }
    }
}
