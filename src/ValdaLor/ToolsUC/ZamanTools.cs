/*
 * Shows today's date three ways (a Persian date, the culture's long date and a date from Zaman)
 * beside an analog clock and a digital time label. The constructor builds the controls, fills the
 * date labels through Init, then starts a timer whose ticks rewrite only the digital label. The
 * analog clock's markers and symbols come from id tables: entry i is placed at angle 90 minus i
 * times a fixed step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using ValdaLor.AnalogClock;
using ValdaLor.Classes;
using PersianCalendarUtils;
using Strings;

namespace ValdaLor.ToolsUC
{
    public class ZamanTools : UserControl
    {
        /// <summary>
        /// One id per big marker; CreateMarkers spaces these 30 degrees apart.
        /// </summary>
        private static readonly int[] BigMarkerNameIds =
        {
            4940, 4966, 4992, 5018, 5042, 5070, 5098, 5126, 5154, 5182, 5210, 5238
        };

        /// <summary>
        /// Sixty ids; CreateMarkers spaces these 6 degrees apart.
        /// </summary>
        private static readonly int[] SmallMarkerNameIds =
        {
            5282, 5312, 5342, 5372, 5402, 5432, 5462, 5492, 5522, 5552,
            5582, 5612, 5642, 5672, 5702, 5730, 5758, 5790, 5822, 5854,
            5886, 5918, 5950, 5982, 6014, 6046, 6078, 6110, 6142, 6174,
            6206, 6238, 6270, 6302, 6334, 6366, 6398, 6430, 6462, 6494,
            6526, 6558, 6590, 6622, 6654, 6686, 6718, 6750, 6782, 6814,
            6846, 6878, 6910, 6942, 6974, 7006, 7038, 7070, 7102, 7134
        };

        private static readonly int[] SymbolNameIds =
        {
            7164, 7212, 7232, 7258, 7282, 7310, 7338, 7366, 7394, 7422, 7450, 7472
        };

        /// <summary>
        /// Parallel to SymbolNameIds: index i of both tables builds one symbol, and CreateSymbols
        /// sizes its loop from SymbolNameIds.
        /// </summary>
        private static readonly int[] SymbolTextIds =
        {
            3850, 4660, 7252, 7276, 7304, 7332, 7360, 7388, 7416, 7444, 3834, 3842
        };

        private const int SymbolFontNameId = 7184;
        private const int ControlFontNameId = 872;

        private IContainer components;
        private GroupBox groupBox1;
        private Label lblDigiClock;
        private Label lblQamari;
        private Label lbSanat;
        private Label lblShamsi;
        private Clock clock1;
        private System.Windows.Forms.Timer timer1;

        public ZamanTools()
        {
            InitializeComponent();
            Init();
            // Replaces the fonts set in InitializeComponent for three labels; lbSanat keeps its
            // 9.75 pt font.
            lblShamsi.Font = ControlTools.GetSoftwareFontSmall();
            lblQamari.Font = ControlTools.GetSoftwareFontSmall();
            lblDigiClock.Font = ControlTools.GetSoftwareFontSmall();

            // Until the first tick, lblDigiClock shows its designer text.
            timer1.Start();
        }

        /// <summary>
        /// Fills the date labels from DateTime.Today; the timer does not touch them, so they stay
        /// on this day until Init runs again.
        /// </summary>
        public void Init()
        {
            // Takes the offset for the current moment, so daylight saving in effect when Init runs
            // is included.
            clock1.UtcOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);

            lblShamsi.Text = PersianDateConverter.GetPersianWeekdayName(DateTime.Today) + msg.Tiket.Msg.STR_46 +
                      PersianDateConverter.FormatPersianDateLong(DateTime.Today);

            lbSanat.Text = DateTime.Today.ToLongDateString();


            lblQamari.Text = Zaman.GetQamariDay(DateTime.Today) + msg.Tiket.Msg.STR_46 + Zaman.GetLongQamariDate(DateTime.Today);
        }

        private void timer1_Tick(object Sender, EventArgs e)
        {
            // 24-hour format, e.g. 14:05:09.
            lblDigiClock.Text = DateTime.Now.ToString("HH:mm:ss");
        }

        protected override void Dispose(bool disposing)
        {
            // The timer was created inside components, so it is disposed here too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static Marker[] CreateMarkers(int[] nameIds, int angleStep, float relativeWidth)
        {
            Marker[] markers = new Marker[nameIds.Length];
            for (int i = 0; i < nameIds.Length; i++)
            {
                // Adding 360 before the modulo keeps angles non-negative: step 30, i=4 gives
                // (90-120+360)%360 = 330; step 6, i=59 gives 96.
                float angle = (90 - i * angleStep + 360) % 360;
                markers[i] = new Marker(StringTable.DecodeString(nameIds[i]), angle, Color.Black, MarkerStyle.Rectangle, true,
                    65f, 1f, relativeWidth, 1f, new PaintAttributes(PaintObject.Solid, 1f), SmoothMode.AntiAlias, null);
            }
            return markers;
        }

        private static Symbol[] CreateSymbols()
        {
            Symbol[] symbols = new Symbol[SymbolNameIds.Length];
            for (int i = 0; i < symbols.Length; i++)
            {
                float angle = (90 - i * 30 + 360) % 360;
                Font symbolFont = new Font(StringTable.DecodeString(SymbolFontNameId), 9.75f, FontStyle.Bold);
                // Uses the same 30-degree angles as the big markers.
                symbols[i] = new Symbol(StringTable.DecodeString(SymbolNameIds[i]), angle, StringTable.DecodeString(SymbolTextIds[i]),
                    symbolFont, Color.Black, new Point(1, 1), i, true, true, SymbolStyle.Numeric, 65f, 0.82f,
                    TextRenderingHint.SystemDefault, null);
            }
            return symbols;
        }

        /// <summary>
        /// Stacks four labels on the left at y 26, 67, 108 and 149, anchors the 130-pixel clock
        /// bottom-right, and lays the whole control out right to left.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            groupBox1 = new GroupBox();
            lblDigiClock = new Label();
            lblQamari = new Label();
            lbSanat = new Label();
            lblShamsi = new Label();
            clock1 = new Clock();
            timer1 = new System.Windows.Forms.Timer(components);
            groupBox1.SuspendLayout();
            SuspendLayout();

            groupBox1.Controls.Add(lblDigiClock);
            groupBox1.Controls.Add(lblQamari);
            groupBox1.Controls.Add(lbSanat);
            groupBox1.Controls.Add(lblShamsi);
            groupBox1.Controls.Add(clock1);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Location = new Point(0, 0);
            groupBox1.Name = StringTable.DecodeString(922);
            groupBox1.Size = new Size(447, 210);
            groupBox1.TabIndex = 16;
            groupBox1.TabStop = false;

            lblDigiClock.Location = new Point(18, 149);
            lblDigiClock.Name = StringTable.DecodeString(4922);
            lblDigiClock.Size = new Size(220, 30);
            lblDigiClock.TabIndex = 19;
            lblDigiClock.Text = StringTable.DecodeString(4922);
            lblDigiClock.TextAlign = ContentAlignment.MiddleCenter;

            lblQamari.Location = new Point(18, 108);
            lblQamari.Name = StringTable.DecodeString(998);
            lblQamari.Size = new Size(220, 30);
            lblQamari.TabIndex = 20;
            lblQamari.Text = StringTable.DecodeString(998);
            lblQamari.TextAlign = ContentAlignment.MiddleCenter;

            lbSanat.Font = new Font(StringTable.DecodeString(ControlFontNameId), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbSanat.Location = new Point(18, 67);
            lbSanat.Name = StringTable.DecodeString(1050);
            lbSanat.Size = new Size(220, 30);
            lbSanat.TabIndex = 21;
            lbSanat.Text = StringTable.DecodeString(1050);
            lbSanat.TextAlign = ContentAlignment.MiddleCenter;

            lblShamsi.Location = new Point(18, 26);
            lblShamsi.Name = StringTable.DecodeString(1102);
            lblShamsi.Size = new Size(220, 30);
            lblShamsi.TabIndex = 22;
            lblShamsi.Text = StringTable.DecodeString(1102);
            lblShamsi.TextAlign = ContentAlignment.MiddleCenter;

            clock1.AccessibleDescription = "";
            clock1.AccessibleName = "";
            clock1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            clock1.BackColor = Color.White;
            clock1.BigMarkers = CreateMarkers(BigMarkerNameIds, 30, 0.06f);
            clock1.BorderStyle = BorderStyles.Solid;
            clock1.CenterPoint.Color = Color.White;
            clock1.CenterPoint.PaintAttributes = new PaintAttributes(PaintObject.Solid, 1f);
            clock1.CenterPoint.RelativeRadius = 0.03f;
            clock1.CenterPoint.Tag = null;
            clock1.HourHand.PaintAttributes = new PaintAttributes(PaintObject.Solid, 1f);
            clock1.HourHand.RelativeRadius = 0.6f;
            clock1.HourHand.Tag = null;
            clock1.HourHand.Width = 4f;
            clock1.Location = new Point(295, 34);
            clock1.MinuteHand.PaintAttributes = new PaintAttributes(PaintObject.Solid, 1f);
            clock1.MinuteHand.RelativeRadius = 0.8f;
            clock1.MinuteHand.Tag = null;
            clock1.MinuteHand.Width = 3f;
            clock1.Name = StringTable.DecodeString(5266);
            clock1.SecondHand.Color = Color.Red;
            clock1.SecondHand.PaintAttributes = new PaintAttributes(PaintObject.Solid, 1f);
            clock1.SecondHand.RelativeRadius = 0.9f;
            clock1.SecondHand.Tag = null;
            clock1.SecondHand.Width = 2f;
            clock1.Size = new Size(130, 130);
            clock1.SmallMarkers = CreateMarkers(SmallMarkerNameIds, 6, 0.03f);
            clock1.Symbols = CreateSymbols();
            clock1.TabIndex = 18;
            clock1.TabStop = false;
            clock1.Tag = "";

            timer1.Tick += new EventHandler(timer1_Tick);

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupBox1);
            Font = new Font(StringTable.DecodeString(ControlFontNameId), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = StringTable.DecodeString(7494);
            RightToLeft = RightToLeft.Yes;
            Size = new Size(447, 210);
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
