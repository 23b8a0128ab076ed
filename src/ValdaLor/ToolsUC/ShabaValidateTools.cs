/*
 * Validates an Iranian Shaba (IBAN) number typed into one text box and, when it passes, shows a
 * country code, bank name and account digits in three read-only boxes. Pressing the button first
 * runs the validator extender, whose ValidatePro handler checks that the input is present, is 26
 * characters long and has two letters followed by digits. Only then does the click handler apply
 * the ISO 13616 mod-97 check. The two leading letters are turned into two-digit numbers and moved,
 * with the check digits, behind the 22-digit body, and the result is parsed as an Int128. The bank
 * name comes from comparing the three digits after the check digits against entries looked up in
 * Strings.StringTable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.EasyLock;
using ValdaLor.Controls;

namespace ValdaLor.ToolsUC
{
    public class ShabaValidateTools : UserControl
    {
        /// <summary>
        /// Owns the validator extender created in InitializeComponent and is disposed together with
        /// this control in Dispose.
        /// </summary>
        private IContainer components;
        private Button btn_Ok;
        private TextBox txt_código;
        private GroupBox grp_Shaba;
        private Label lbl_code;
        /// <summary>
        /// Validator extender attached to txt_código; its ValidatePro event is routed to
        /// vipSixiticalCode_ValidatePro.
        /// </summary>
        private ValidatorExtender vipShabaCode;
        private Label lbl_bankcode;
        private TextBox txt_bankcode;
        private Label lbl_custcode;
        private Label lbl_bankname;
        private TextBox txt_custcode;
        private TextBox txt_bankname;

        public ShabaValidateTools()
        {
            InitializeComponent();
        }

        public void Init()
        {
            
        }

        /// <summary>
        ///  شناسائی شماره شبا
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Stops here if the validator rejects the input. The length and pattern checks in
            // vipSixiticalCode_ValidatePro are what keep the indexing and Substring calls below
            // inside a 26-character string.
            if (!this.vipShabaCode.Validate())
            {
                return;
            }
            string sCode = txt_código.Text.Trim();
            // Each letter becomes a two-digit number, e.g. "IR" gives "18" + "27" = "1827".
            string temp = intToChar(sCode[0]) + intToChar(sCode[1]);
            // Characters 2 and 3 are the check digits.
            string co = sCode.Substring(2, 2);
            // The rearranged number is 22 body digits + 4 letter digits + 2 check digits = 28
            // digits. That fits in Int128 (about 39 digits) but not in a 64-bit integer. A valid
            // number leaves remainder 1 modulo 97.
            if (Int128.Parse(sCode.Substring(4, 22) + temp + co) % (Int128)97 == 1)
            {
                // The country code shown is fixed text and is not read from the input's first two
                // letters.
                txt_bankcode.Text = "IR";
                // Digits at positions 4–6 select the bank; an unknown code leaves the name empty.
                txt_bankname.Text = BankName(sCode.Substring(4, 3));
                // Shows the last 18 digits, positions 8–25; position 7 is not shown in any box.
                txt_custcode.Text = sCode.Substring(8, 18);
            }
            else
            {
                // On a failed checksum the message goes into the country-code box, and the other
                // two boxes are cleared so no earlier result stays visible.
                txt_bankcode.Text = "الگوریتم شبا رد شد!!!";
                txt_bankname.Text = "";
                txt_custcode.Text = "";
            }
        }

        /// <summary>
        ///  حتما نوع تابع ولیدیتور ، در کنترلهای موجود بر روی فرم بررسی شود
        /// </summary>
        private void vipSixiticalCode_ValidatePro(object sender, ValidateProEventArgs e)
        {
            // Only the Shaba input box gets these rules; other controls pass through this handler
            // untouched.
            if (e.Control.Name == "txt_código")
            {
                // Set before any check, so it is false on every path, including success.
                e.PerformDefault = false;

                // Checks run in order, and the first failure sets its message and returns. They
                // test the trimmed text, matching the trim in btn_Ok_Click.
                if (txt_código.Text.Trim() == "")
                {
                    e.ErrorString = "لطفا شماره شبا را وارد کنید";
                    e.ValidateOK = false;
                    return;
                }

                if (txt_código.Text.Trim().Length != 26)
                {
                    e.ErrorString = "شماره شبا می بایست 26 کاراکتر باشد";
                    e.ValidateOK = false;
                    return;
                }

                // Runs last, once the length is known to be 26, because the pattern check indexes
                // the first two characters directly.
                if (!SharCodeBankIsRemoved(txt_código.Text.Trim()))
                {
                    e.ErrorString = "الگوریتم شناسائی شمار شبا با خطا مواجه شده است";
                    e.ValidateOK = false;
                    return;
                }                           
            }
        }

        //整数转字符明细
        private string intToChar(char c)
        {
            // Maps 'A'..'Z' to "10".."35"; any other character, including a lowercase letter,
            // returns the empty string.
            string sIntCharName = "";
            switch (c)
            {
                case 'A':
                    sIntCharName = "10";
                    break;
                case 'B':
                    sIntCharName = "11";
                    break;
                case 'C':
                    sIntCharName = "12";
                    break;
                case 'D':
                    sIntCharName = "13";
                    break;
                case 'E':
                    sIntCharName = "14";
                    break;
                case 'F':
                    sIntCharName = "15";
                    break;
                case 'G':
                    sIntCharName = "16";
                    break;
                case 'H':
                    sIntCharName = "17";
                    break;
                case 'I':
                    sIntCharName = "18";
                    break;
                case 'J':
                    sIntCharName = "19";
                    break;
                case 'K':
                    sIntCharName = "20";
                    break;
                case 'L':
                    sIntCharName = "21";
                    break;
                case 'M':
                    sIntCharName = "22";
                    break;
                case 'N':
                    sIntCharName = "23";
                    break;
                case 'O':
                    sIntCharName = "24";
                    break;
                case 'P':
                    sIntCharName = "25";
                    break;
                case 'Q':
                    sIntCharName = "26";
                    break;
                case 'R':
                    sIntCharName = "27";
                    break;
                case 'S':
                    sIntCharName = "28";
                    break;
                case 'T':
                    sIntCharName = "29";
                    break;
                case 'U':
                    sIntCharName = "30";
                    break;
                case 'V':
                    sIntCharName = "31";
                    break;
                case 'W':
                    sIntCharName = "32";
                    break;
                case 'X':
                    sIntCharName = "33";
                    break;
                case 'Y':
                    sIntCharName = "34";
                    break;
                case 'Z':
                    sIntCharName = "35";
                    break;
            }
            return sIntCharName;
        }

        //檢查序列號正確性
        private bool SharCodeBankIsRemoved(string sCode)
        {
            // The first two characters must be uppercase ASCII letters; the caller guarantees at
            // least two characters.
            for (int i = 0; i < 2; i++)
            {
                if (sCode[i] < 'A' || sCode[i] > 'Z')
                    return false;
            }

            // Every remaining character must be an ASCII digit, which also keeps signs and spaces
            // away from Int128.Parse in btn_Ok_Click.
            for (int i = 2; i < sCode.Length; i++)
            {
                if (sCode[i] < '0' || sCode[i] > '9')
                    return false;
            }
            // Example: "IR" followed by 24 digits passes; "ir…" fails, and so does any letter
            // after position 1.
            return true;

        }

        //返回銀行名稱
        private string BankName(string sCode)
        {
            // Each code from the string table is compared in turn, and the first equal one returns
            // its paired name; with no match the method returns an empty string.
            if (sCode == Strings.StringTable.DecodeString(2796))
                return Strings.StringTable.DecodeString(2106);
            if (sCode == Strings.StringTable.DecodeString(2806))
                return Strings.StringTable.DecodeString(2142);
            if (sCode == Strings.StringTable.DecodeString(2816))
                return Strings.StringTable.DecodeString(2162);
            if (sCode == Strings.StringTable.DecodeString(2826))
                return Strings.StringTable.DecodeString(2194);
            if (sCode == Strings.StringTable.DecodeString(2836))
                return Strings.StringTable.DecodeString(2018);
            if (sCode == Strings.StringTable.DecodeString(2846))
                return Strings.StringTable.DecodeString(2222);
            if (sCode == Strings.StringTable.DecodeString(2856))
                return Strings.StringTable.DecodeString(2040);
            if (sCode == Strings.StringTable.DecodeString(2866))
                return Strings.StringTable.DecodeString(2248);
            if (sCode == Strings.StringTable.DecodeString(2876))
                return Strings.StringTable.DecodeString(2284);
            if (sCode == Strings.StringTable.DecodeString(2886))
                return Strings.StringTable.DecodeString(2308);
            if (sCode == Strings.StringTable.DecodeString(2896))
                return Strings.StringTable.DecodeString(2328);
            if (sCode == Strings.StringTable.DecodeString(2906))
                return Strings.StringTable.DecodeString(2378);
            if (sCode == Strings.StringTable.DecodeString(2916))
                return Strings.StringTable.DecodeString(2410);
            if (sCode == Strings.StringTable.DecodeString(2926))
                return Strings.StringTable.DecodeString(1866);
            if (sCode == Strings.StringTable.DecodeString(2936))
                return Strings.StringTable.DecodeString(1816);
            if (sCode == Strings.StringTable.DecodeString(2946))
                return Strings.StringTable.DecodeString(2440);
            if (sCode == Strings.StringTable.DecodeString(2956))
                return Strings.StringTable.DecodeString(2468);
            if (sCode == Strings.StringTable.DecodeString(2966))
                return Strings.StringTable.DecodeString(1840);
            if (sCode == Strings.StringTable.DecodeString(2976))
                return Strings.StringTable.DecodeString(2498);
            if (sCode == Strings.StringTable.DecodeString(2986))
                return Strings.StringTable.DecodeString(1958);
            if (sCode == Strings.StringTable.DecodeString(2996))
                return Strings.StringTable.DecodeString(1936);
            if (sCode == Strings.StringTable.DecodeString(3006))
                return Strings.StringTable.DecodeString(2554);
            if (sCode == Strings.StringTable.DecodeString(3016))
                return Strings.StringTable.DecodeString(2590);
            if (sCode == Strings.StringTable.DecodeString(3026))
                return Strings.StringTable.DecodeString(1902);
            if (sCode == Strings.StringTable.DecodeString(3036))
                return Strings.StringTable.DecodeString(2610);
            if (sCode == Strings.StringTable.DecodeString(3046))
                return Strings.StringTable.DecodeString(2628);
            if (sCode == Strings.StringTable.DecodeString(3056))
                return Strings.StringTable.DecodeString(2656);
            if (sCode == Strings.StringTable.DecodeString(3066))
                return Strings.StringTable.DecodeString(2688);
            if (sCode == Strings.StringTable.DecodeString(3076))
                return Strings.StringTable.DecodeString(2726);
            if (sCode == Strings.StringTable.DecodeString(3086))
                return Strings.StringTable.DecodeString(2772);
            return "";
        }

        /// <summary>
        /// Disposes the component container, and with it the validator extender, only when called
        /// with disposing set to true, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the input box and button at the top and three read-only yellow output
        /// boxes below, all inside a group box that fills the control. It also marks the input as
        /// required on the extender and wires the button's Click and the extender's ValidatePro
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.btn_Ok = new Button();
            this.txt_código = new TextBox();
            this.grp_Shaba = new GroupBox();
            this.lbl_custcode = new Label();
            this.lbl_bankname = new Label();
            this.txt_custcode = new TextBox();
            this.txt_bankname = new TextBox();
            this.lbl_bankcode = new Label();
            this.lbl_code = new Label();
            this.txt_bankcode = new TextBox();
            this.vipShabaCode = new ValidatorExtender(this.components);
            this.grp_Shaba.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new Point(24, 51);
            this.btn_Ok.Name = Strings.StringTable.DecodeString(652);
            this.btn_Ok.Size = new Size(218, 45);
            this.btn_Ok.TabIndex = 1;
            this.btn_Ok.Text = Strings.StringTable.DecodeString(4042);
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            // 
            // txt_código
            // 
            this.txt_código.BackColor = Color.White;
            this.txt_código.Location = new Point(24, 24);
            this.txt_código.Name = "txt_código";
            this.vipShabaCode.SetRequired(this.txt_código, true);
            this.txt_código.RightToLeft = RightToLeft.No;
            this.txt_código.Size = new Size(218, 21);
            this.txt_código.TabIndex = 0;
            // 
            // grp_Shaba
            // 
            this.grp_Shaba.Controls.Add(this.lbl_custcode);
            this.grp_Shaba.Controls.Add(this.lbl_bankname);
            this.grp_Shaba.Controls.Add(this.txt_custcode);
            this.grp_Shaba.Controls.Add(this.txt_bankname);
            this.grp_Shaba.Controls.Add(this.lbl_bankcode);
            this.grp_Shaba.Controls.Add(this.lbl_code);
            this.grp_Shaba.Controls.Add(this.txt_bankcode);
            this.grp_Shaba.Controls.Add(this.txt_código);
            this.grp_Shaba.Controls.Add(this.btn_Ok);
            this.grp_Shaba.Dock = DockStyle.Fill;
            this.grp_Shaba.Location = new Point(0, 0);
            this.grp_Shaba.Name = Strings.StringTable.DecodeString(812);
            this.grp_Shaba.Size = new Size(378, 197);
            this.grp_Shaba.TabIndex = 5;
            this.grp_Shaba.TabStop = false;
            this.grp_Shaba.Text = Strings.StringTable.DecodeString(4042);
            // 
            // lbl_custcode
            // 
            this.lbl_custcode.AutoSize = true;
            this.lbl_custcode.Location = new Point(248, 132);
            this.lbl_custcode.Name = Strings.StringTable.DecodeString(3640);
            this.lbl_custcode.Size = new Size(120, 13);
            this.lbl_custcode.TabIndex = 9;
            this.lbl_custcode.Text = Strings.StringTable.DecodeString(3536);
            // 
            // lbl_bankname
            // 
            this.lbl_bankname.AutoSize = true;
            this.lbl_bankname.Location = new Point(248, 159);
            this.lbl_bankname.Name = Strings.StringTable.DecodeString(3602);
            this.lbl_bankname.Size = new Size(47, 13);
            this.lbl_bankname.TabIndex = 10;
            this.lbl_bankname.Text = Strings.StringTable.DecodeString(3618);
            // 
            // txt_custcode
            // 
            this.txt_custcode.BackColor = Color.FromArgb(255, 255, 192);
            this.txt_custcode.Location = new Point(24, 129);
            this.txt_custcode.Name = Strings.StringTable.DecodeString(3682);
            this.txt_custcode.ReadOnly = true;
            this.txt_custcode.RightToLeft = RightToLeft.No;
            this.txt_custcode.Size = new Size(218, 21);
            this.txt_custcode.TabIndex = 3;
            // 
            // txt_bankname
            // 
            this.txt_bankname.BackColor = Color.FromArgb(255, 255, 192);
            this.txt_bankname.Location = new Point(24, 156);
            this.txt_bankname.Name = Strings.StringTable.DecodeString(4086);
            this.txt_bankname.ReadOnly = true;
            this.txt_bankname.Size = new Size(218, 21);
            this.txt_bankname.TabIndex = 4;
            // 
            // lbl_bankcode
            // 
            this.lbl_bankcode.AutoSize = true;
            this.lbl_bankcode.Location = new Point(248, 105);
            this.lbl_bankcode.Name = Strings.StringTable.DecodeString(1350);
            this.lbl_bankcode.Size = new Size(35, 13);
            this.lbl_bankcode.TabIndex = 7;
            this.lbl_bankcode.Text = Strings.StringTable.DecodeString(4104);
            // 
            // lbl_code
            // 
            this.lbl_code.AutoSize = true;
            this.lbl_code.Location = new Point(248, 27);
            this.lbl_code.Name = Strings.StringTable.DecodeString(1380);
            this.lbl_code.Size = new Size(62, 13);
            this.lbl_code.TabIndex = 7;
            this.lbl_code.Text = Strings.StringTable.DecodeString(3578);
            // 
            // txt_bankcode
            // 
            this.txt_bankcode.BackColor = Color.FromArgb(255, 255, 192);
            this.txt_bankcode.Location = new Point(24, 102);
            this.txt_bankcode.Name = Strings.StringTable.DecodeString(1408);
            this.txt_bankcode.ReadOnly = true;
            this.txt_bankcode.Size = new Size(218, 21);
            this.txt_bankcode.TabIndex = 2;
            // 
            // vipShabaCode
            // 
            this.vipShabaCode.ValidatePro += new EventHandler<ValidateProEventArgs>(this.vipSixiticalCode_ValidatePro);
            // 
            // ShabaValidateTools
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grp_Shaba);
            this.Font = new Font(Strings.StringTable.DecodeString(872), 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.Name = Strings.StringTable.DecodeString(4120);
            this.RightToLeft = RightToLeft.Yes;
            this.Size = new Size(378, 197);
            this.grp_Shaba.ResumeLayout(false);
            this.grp_Shaba.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
