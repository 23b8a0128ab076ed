using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ValdaLor
{
    /// <summary>
    /// A DateTimePicker hosted on a ToolStrip, holding a whole day or no date at all (shown
    /// blank). With UsePersianFormat the day is shown in the Solar Hijri calendar (yyyy/MM/dd);
    /// the drop-down calendar is the picker's own.
    /// </summary>
    public class ToolStripEasyDateTime : ToolStripControlHost
    {
        private bool hasValue = true;
        private bool usePersianFormat;
        private RightToLeft calendarRightToLeft;

        public ToolStripEasyDateTime()
            : base(new DateTimePicker())
        {
            this.Picker.Format = DateTimePickerFormat.Custom;
            this.Picker.ValueChanged += this.Picker_ValueChanged;
            // A blank box's picker already holds the day that its calendar shows, so picking that
            // day changes no value; the box is marked set as the calendar opens (Mono's picker
            // raises DropDown, never CloseUp).
            this.Picker.DropDown += this.Picker_ValueChanged;
            this.ShowText();
        }

        private DateTimePicker Picker
        {
            get { return (DateTimePicker)this.Control; }
        }

        public DateTime? Value
        {
            get { return this.hasValue ? this.Picker.Value.Date : (DateTime?)null; }
            set
            {
                this.hasValue = value.HasValue;
                if (value.HasValue)
                {
                    this.Picker.Value = value.Value.Date;
                }
                this.ShowText();
            }
        }

        public bool UsePersianFormat
        {
            get { return this.usePersianFormat; }
            set
            {
                this.usePersianFormat = value;
                this.ShowText();
            }
        }

        /// <summary>Mirrors the picker and its drop-down calendar when the picker is right-to-left.</summary>
        public RightToLeft CalendarRightToLeft
        {
            get { return this.calendarRightToLeft; }
            set
            {
                this.calendarRightToLeft = value;
                this.Picker.RightToLeftLayout = value == RightToLeft.Yes;
            }
        }

        public Color CalendarTitleBackColor
        {
            get { return this.Picker.CalendarTitleBackColor; }
            set { this.Picker.CalendarTitleBackColor = value; }
        }

        private void Picker_ValueChanged(object sender, EventArgs e)
        {
            this.hasValue = true;
            this.ShowText();
        }

        /// <summary>The day in the Solar Hijri calendar, yyyy/MM/dd.</summary>
        public static string FormatPersian(DateTime date)
        {
            PersianCalendar pc = new PersianCalendar();
            return pc.GetYear(date) + "/" + pc.GetMonth(date).ToString("00") + "/" + pc.GetDayOfMonth(date).ToString("00");
        }

        private void ShowText()
        {
            if (!this.hasValue)
            {
                this.Picker.CustomFormat = " ";
            }
            else if (this.usePersianFormat)
            {
                this.Picker.CustomFormat = "'" + FormatPersian(this.Picker.Value) + "'";
            }
            else
            {
                this.Picker.CustomFormat = "yyyy/MM/dd";
            }
        }
    }
}
