/*
 * Hosts a CheckBox on a ToolStrip. Checked and CheckState read and write the hosted control
 * directly. Its CheckedChanged is relayed as this item's own event. ToolStripControlHost calls the
 * subscribe and unsubscribe overrides to hook and unhook that relay.
 */
using System;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// A CheckBox hosted on a ToolStrip.
    /// </summary>
    public class ToolStripCheckBox : ToolStripControlHost
    {
        public ToolStripCheckBox()
            : base(new CheckBox())
        {
        }

        /// <summary>
        /// The cast holds because the base constructor was given a CheckBox.
        /// </summary>
        private CheckBox CheckBox
        {
            get { return (CheckBox)this.Control; }
        }

        public bool Checked
        {
            get { return this.CheckBox.Checked; }
            set { this.CheckBox.Checked = value; }
        }

        public CheckState CheckState
        {
            get { return this.CheckBox.CheckState; }
            set { this.CheckBox.CheckState = value; }
        }

        public event EventHandler CheckedChanged;

        protected override void OnSubscribeControlEvents(Control control)
        {
            base.OnSubscribeControlEvents(control);
            ((CheckBox)control).CheckedChanged += this.CheckBox_CheckedChanged;
        }

        protected override void OnUnsubscribeControlEvents(Control control)
        {
            base.OnUnsubscribeControlEvents(control);
            ((CheckBox)control).CheckedChanged -= this.CheckBox_CheckedChanged;
        }

        /// <summary>
        /// The item, not the inner CheckBox, is passed as sender. Nothing is raised when no handler
        /// is attached.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.CheckedChanged != null)
            {
                this.CheckedChanged(this, e);
            }
        }
    }
}
