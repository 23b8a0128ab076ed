/*
 * Shows a dialog with an analog clock shifted to the local UTC offset, today's date in three forms
 * built by helper calls, and a digital time label. The constructor builds the controls and then
 * runs the base form's Init. It then gives three labels the software font and starts the timer.
 * The date labels are filled once on Load. The time label is rewritten on each timer tick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;
using ValdaLor.AnalogClock;
using ValdaLor.Classes;

namespace EasyAsset.Tools
{
    public class ZamanForm : LocalProForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOk;
        private Clock analogClock1;
        private Label lbl;
        private Label lblMiladi;
        private Label lblShamsi;
        private Label lblTime;
        /// <summary>
        /// Created inside components, so Dispose releases it along with the form.
        /// </summary>
        private Timer _timer;

        public ZamanForm()
        {
            InitializeComponent();
            Init();
            // lblMiladi keeps its designer Tahoma font; only these three labels take the software
            // font.
            this.lbl.Font = ControlTools.GetSoftwareFontSmall();
            this.lblShamsi.Font = ControlTools.GetSoftwareFontSmall();
            this.lblTime.Font = ControlTools.GetSoftwareFontSmall();
            this._timer.Start();
        }

        private void ZamanForm_Load(object sender, EventArgs e)
        {
            analogClock1.UtcOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
            this.lbl.Text = DateTools.GetPersianDayName(DateTime.Today) + " " + DateTools.GetLongPersianDate(DateTime.Today);
            this.lblMiladi.Text = DateTime.Today.ToLongDateString();
            this.lblShamsi.Text = ValdaLor.Classes.Zaman.GetQamariDay(DateTime.Today) + " " + ValdaLor.Classes.Zaman.GetLongQamariDate(DateTime.Today);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // btnOk is also the form's CancelButton, so pressing Escape ends up closing the form
            // the same way.
            this.Close();
        }
        void _timer_Tick(object sender, EventArgs e)
        {
            // The timer's Interval is never set, so this runs at the Windows Forms default of 100
            // ms. The time uses 24-hour format, e.g. 14:05:09.
            this.lblTime.Text = DateTime.Now.ToString("HH:mm:ss");
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOk = new System.Windows.Forms.Button();
            this.analogClock1 = new ValdaLor.AnalogClock.Clock();
            this.lbl = new System.Windows.Forms.Label();
            this.lblMiladi = new System.Windows.Forms.Label();
            this.lblShamsi = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this._timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            // 
            // lblFormName
            // 
            this.lblFormName.BackColor = System.Drawing.SystemColors.Control;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Location = new System.Drawing.Point(313, 235);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "تایید";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // analogClock1
            // 
            this.analogClock1.AccessibleDescription = "";
            this.analogClock1.AccessibleName = "";
            this.analogClock1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.analogClock1.BackColor = System.Drawing.Color.White;
            this.analogClock1.BigMarkers = new ValdaLor.AnalogClock.Marker[] {
        new ValdaLor.AnalogClock.Marker("12", 90F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.06F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("2", 60F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.06F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("4", 30F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.06F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("6", 0F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.06F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("8", 330F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.06F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("9", 300F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.06F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("10", 270F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.06F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("11", 240F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.06F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("12", 210F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.06F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("1", 180F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.06F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("2", 150F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.06F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("4", 120F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.06F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null)};
            this.analogClock1.BorderStyle = ValdaLor.AnalogClock.BorderStyles.Flat;
            this.analogClock1.CenterPoint.Color = System.Drawing.Color.White;
            this.analogClock1.CenterPoint.PaintAttributes = new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F);
            this.analogClock1.CenterPoint.RelativeRadius = 0.03F;
            this.analogClock1.CenterPoint.Tag = null;
            this.analogClock1.HourHand.PaintAttributes = new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F);
            this.analogClock1.HourHand.RelativeRadius = 0.6F;
            this.analogClock1.HourHand.Tag = null;
            this.analogClock1.HourHand.Width = 4F;
            this.analogClock1.Location = new System.Drawing.Point(21, 72);
            this.analogClock1.MinuteHand.PaintAttributes = new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F);
            this.analogClock1.MinuteHand.RelativeRadius = 0.8F;
            this.analogClock1.MinuteHand.Tag = null;
            this.analogClock1.MinuteHand.Width = 3F;
            this.analogClock1.Name = "analogClock1";
            this.analogClock1.SecondHand.Color = System.Drawing.Color.Red;
            this.analogClock1.SecondHand.PaintAttributes = new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F);
            this.analogClock1.SecondHand.RelativeRadius = 0.9F;
            this.analogClock1.SecondHand.Tag = null;
            this.analogClock1.SecondHand.Width = 2F;
            this.analogClock1.Size = new System.Drawing.Size(130, 130);
            this.analogClock1.SmallMarkers = new ValdaLor.AnalogClock.Marker[] {
        new ValdaLor.AnalogClock.Marker("1", 90F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("12.2", 84F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("2.2", 78F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("3.2", 72F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("4.2", 66F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("5.2", 60F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("6.2", 54F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("7.2", 48F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("8.2", 42F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("9.2", 36F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("10.2", 30F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("11.2", 24F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("12.2", 18F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("13.2", 12F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("14.2", 6F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("15.2", 0F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("16.2", 354F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("17.2", 348F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("18.2", 342F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("19.2", 336F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("20.2", 330F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("21.2", 324F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("22.2", 318F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("23.2", 312F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("24.2", 306F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("25.2", 300F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("26.2", 294F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("27.2", 288F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("28.2", 282F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("29.2", 276F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("30.2", 270F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("31.2", 264F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("32.2", 258F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("33.2", 252F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("34.2", 246F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("35.2", 240F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("36.2", 234F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("37.2", 228F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("38.2", 222F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("39.2", 216F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("40.2", 210F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("41.2", 204F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("42.2", 198F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("43.2", 192F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("44.2", 186F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("45.2", 180F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("46.2", 174F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("47.2", 168F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("48.2", 162F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("49.2", 156F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("50.2", 150F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("51.2", 144F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("52.2", 138F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("53.2", 132F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("54.2", 126F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("55.2", 120F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("56.2", 114F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("57.2", 108F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("58.2", 102F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null),
        new ValdaLor.AnalogClock.Marker("59.2", 96F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 65F, 1.0F, 0.03F, 1.0F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Fill, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null)};
            this.analogClock1.Symbols = new ValdaLor.AnalogClock.Symbol[] {
        new ValdaLor.AnalogClock.Symbol("16.2", 90F, "15", new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 0, true, true, ValdaLor.AnalogClock.SymbolStyle.Circle, 65F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new ValdaLor.AnalogClock.Symbol("12.2", 60F, "5", new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 1, true, true, ValdaLor.AnalogClock.SymbolStyle.Circle, 65F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new ValdaLor.AnalogClock.Symbol("10.2", 30F, "2", new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 2, true, true, ValdaLor.AnalogClock.SymbolStyle.Circle, 65F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new ValdaLor.AnalogClock.Symbol("1", 0F, "21", new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 3, true, true, ValdaLor.AnalogClock.SymbolStyle.Circle, 65F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new ValdaLor.AnalogClock.Symbol("17.2", 330F, "14", new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 4, true, true, ValdaLor.AnalogClock.SymbolStyle.Circle, 65F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new ValdaLor.AnalogClock.Symbol("15.2", 300F, "9", new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 5, true, true, ValdaLor.AnalogClock.SymbolStyle.Circle, 65F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new ValdaLor.AnalogClock.Symbol("13.2", 270F, "4", new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 6, true, true, ValdaLor.AnalogClock.SymbolStyle.Circle, 65F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new ValdaLor.AnalogClock.Symbol("11.2", 240F, "27", new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 7, true, true, ValdaLor.AnalogClock.SymbolStyle.Circle, 65F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new ValdaLor.AnalogClock.Symbol("9.2", 210F, "26", new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 8, true, true, ValdaLor.AnalogClock.SymbolStyle.Circle, 65F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new ValdaLor.AnalogClock.Symbol("7.2", 180F, "23", new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 9, true, true, ValdaLor.AnalogClock.SymbolStyle.Circle, 65F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new ValdaLor.AnalogClock.Symbol("5.2", 150F, "10", new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 10, true, true, ValdaLor.AnalogClock.SymbolStyle.Circle, 65F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new ValdaLor.AnalogClock.Symbol("3.2", 120F, "6", new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 11, true, true, ValdaLor.AnalogClock.SymbolStyle.Circle, 65F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null)};
            this.analogClock1.TabIndex = 16;
            this.analogClock1.TabStop = false;
            this.analogClock1.Tag = "";
            // 
            // lbl
            // 
            this.lbl.Location = new System.Drawing.Point(168, 65);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(220, 30);
            this.lbl.TabIndex = 17;
            this.lbl.Text = "lbl";
            this.lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMiladi
            // 
            this.lblMiladi.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMiladi.Location = new System.Drawing.Point(168, 106);
            this.lblMiladi.Name = "lblMiladi";
            this.lblMiladi.Size = new System.Drawing.Size(220, 30);
            this.lblMiladi.TabIndex = 17;
            this.lblMiladi.Text = "lblMiladi";
            this.lblMiladi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblShamsi
            // 
            this.lblShamsi.Location = new System.Drawing.Point(168, 147);
            this.lblShamsi.Name = "lblShamsi";
            this.lblShamsi.Size = new System.Drawing.Size(220, 30);
            this.lblShamsi.TabIndex = 17;
            this.lblShamsi.Text = "lblShamsi";
            this.lblShamsi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(168, 188);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(220, 30);
            this.lblTime.TabIndex = 17;
            this.lblTime.Text = "lblTime";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this._timer.Tick += new System.EventHandler(this._timer_Tick);
            // 
            // ZamanForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(400, 270);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblShamsi);
            this.Controls.Add(this.lblMiladi);
            this.Controls.Add(this.lbl);
            this.Controls.Add(this.analogClock1);
            this.Controls.Add(this.btnOk);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZamanForm";
            this.Text = "تبدیل تاریخ شمسی به میلادی";
            this.Load += new System.EventHandler(this.ZamanForm_Load);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.lblFormName, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.lblSep, 0);
            this.Controls.SetChildIndex(this.analogClock1, 0);
            this.Controls.SetChildIndex(this.lbl, 0);
            this.Controls.SetChildIndex(this.lblMiladi, 0);
            this.Controls.SetChildIndex(this.lblShamsi, 0);
            this.Controls.SetChildIndex(this.lblTime, 0);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
