using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Code;

namespace ValdaLor.Classes
{
    /// <summary>
    /// Applies the display settings (Utils.DisplayData) to forms and controls.
    /// </summary>
    public static class ControlTools
    {
        /// <summary>
        /// Gives the form the software font. Forms shown before the display settings are read
        /// (the splash) keep their own font.
        /// </summary>
        public static void SetFormFont(Form form)
        {
            if (Utils.DisplayData != null)
                form.Font = Utils.DisplayData.SoftwareFont;
        }

        /// <summary>
        /// The software font one point smaller.
        /// </summary>
        public static Font GetSoftwareFontSmall()
        {
            Font font = Utils.DisplayData.SoftwareFont;
            return new Font(font.FontFamily, font.Size - 1f, font.Style);
        }

        /// <summary>
        /// Sizes every column to the wider of its header and its contents.
        /// </summary>
        public static void ListAutoSizeColumns(ListView listView)
        {
            listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// Switches the tool strip to the small (16 px) images, beside the text.
        /// </summary>
        public static void SetToolStripImage(ToolStrip toolStrip)
        {
            toolStrip.ImageScalingSize = new Size(16, 16);
            foreach (ToolStripItem item in toolStrip.Items)
                item.TextImageRelation = TextImageRelation.ImageBeforeText;
        }
    }
}
