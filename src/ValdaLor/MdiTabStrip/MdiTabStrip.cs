/*
 * Keeps a strip of tabs in step with the MDI children of the form the strip is placed on.
 * OnParentChanged hooks that form's MdiChildActivate; the handler gives a newly activated visible
 * child a tab and hooks its FormClosed and TextChanged, which remove the tab or repaint. OnPaint
 * lays the tabs out in order of first activation and stores each tab's Bounds, and TabAt reads
 * those stored bounds, so clicks and hover use the positions from the last paint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.MdiTabStrip
{
    public enum MdiChildWindowState
    {
        Normal,
        Maximized
    }

    public class MdiTabStripTabEventArgs : EventArgs
    {
    }

    /// <summary>
    /// One tab of the strip: the MDI child it stands for and where it was last drawn.
    /// </summary>
    public class MdiTab
    {
        public MdiTab(Form form)
        {
            this.Form = form;
        }

        public Form Form { get; private set; }

        /// <summary>
        /// Set only by OnPaint; until the strip has painted it is an empty rectangle, which
        /// contains no point, so TabAt finds nothing.
        /// </summary>
        internal Rectangle Bounds { get; set; }
    }

    /// <summary>
    /// A strip of tabs above the MDI area, one per MDI child of the parent form. A child gets its
    /// tab when it is first activated and loses it when it closes; clicking a tab activates its
    /// child. Tabs run from the right when the strip is right-to-left.
    /// </summary>
    public class MdiTabStrip : Control, ISupportInitialize
    {
        public delegate void MdiTabAddedEventHandler(object sender, MdiTabStripTabEventArgs e);

        public delegate void MdiTabRemovedEventHandler(object sender, MdiTabStripTabEventArgs e);

        public event MdiTabAddedEventHandler MdiTabAdded;

        public event MdiTabRemovedEventHandler MdiTabRemoved;

        /// <summary>
        /// List order is the order in which children were first activated, and OnPaint draws the
        /// tabs in this order.
        /// </summary>
        private readonly List<MdiTab> tabs = new List<MdiTab>();
        /// <summary>
        /// Kept so that the MdiChildActivate handler can be removed again when the parent changes
        /// or the strip is disposed.
        /// </summary>
        private Form parentForm;
        /// <summary>
        /// The tab under the pointer, or null; used only to pick the hover font and colour.
        /// </summary>
        private MdiTab mouseOverTab;

        public MdiTabStrip()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw, true);
            // The three fonts take the control's font as it is at construction; a later change of
            // Font does not reach them.
            this.ActiveTabFont = this.Font;
            this.InactiveTabFont = this.Font;
            this.MouseOverTabFont = this.Font;
        }

        public List<MdiTab> Tabs
        {
            get { return this.tabs; }
        }

        public Font ActiveTabFont { get; set; }

        public Font InactiveTabFont { get; set; }

        public Font MouseOverTabFont { get; set; }

        /// <summary>Kept for the designer; the strip has no new-tab button.</summary>
        public Image MdiNewTabImage { get; set; }

        /// <summary>Kept for the designer; the strip has no new-tab button.</summary>
        public string NewTabToolTipText { get; set; }

        /// <summary>With Maximized every child is shown maximized when its tab is added.</summary>
        public MdiChildWindowState MdiWindowState { get; set; }

        /// <summary>
        /// Nothing is deferred during designer initialisation, so both methods are empty.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // The old form is unhooked first, so a strip moved to another form stops reacting to
            // the old one's children. Only a Form parent is hooked: under any other container
            // parentForm is null and no tab is ever added.
            if (this.parentForm != null)
            {
                this.parentForm.MdiChildActivate -= this.ParentForm_MdiChildActivate;
            }
            this.parentForm = this.Parent as Form;
            if (this.parentForm != null)
            {
                this.parentForm.MdiChildActivate += this.ParentForm_MdiChildActivate;
            }
        }

        private void ParentForm_MdiChildActivate(object sender, EventArgs e)
        {
            Form child = this.parentForm.ActiveMdiChild;
            // MdiChildActivate also fires when a child is re-activated, so Find keeps one tab per
            // child; a null or hidden child gets none. Invalidate runs in every case so the
            // active-tab highlight moves.
            if (child != null && child.Visible && this.tabs.Find(t => t.Form == child) == null)
            {
                this.tabs.Add(new MdiTab(child));
                child.FormClosed += this.Child_FormClosed;
                child.TextChanged += this.Child_TextChanged;
                if (this.MdiWindowState == MdiChildWindowState.Maximized)
                {
                    // Applied only when the tab is added, that is on the child's first activation.
                    child.WindowState = FormWindowState.Maximized;
                }
                if (this.MdiTabAdded != null)
                {
                    // The arguments name no tab; handlers see only that one was added.
                    this.MdiTabAdded(this, new MdiTabStripTabEventArgs());
                }
            }
            this.Invalidate();
        }

        private void Child_TextChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void Child_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form child = (Form)sender;
            child.FormClosed -= this.Child_FormClosed;
            child.TextChanged -= this.Child_TextChanged;
            // RemoveAll drops the tab after its handlers are unhooked, so the closed form raises
            // nothing more into the strip.
            this.tabs.RemoveAll(t => t.Form == child);
            // A removed tab is not kept as the hovered one.
            if (this.mouseOverTab != null && this.mouseOverTab.Form == child)
            {
                this.mouseOverTab = null;
            }
            if (this.MdiTabRemoved != null)
            {
                this.MdiTabRemoved(this, new MdiTabStripTabEventArgs());
            }
            this.Invalidate();
        }

        private MdiTab TabAt(Point location)
        {
            // Tabs are laid out with a 2-pixel gap, so at most one tab's bounds hold a given
            // point.
            return this.tabs.Find(t => t.Bounds.Contains(location));
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            MdiTab tab = this.TabAt(e.Location);
            // Only a left click on a tab activates its child; that activation comes back through
            // ParentForm_MdiChildActivate, which repaints.
            if (tab != null && e.Button == MouseButtons.Left)
            {
                tab.Form.Activate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            MdiTab tab = this.TabAt(e.Location);
            // Repaints only when the pointer passes to another tab or off all tabs, not on every
            // move.
            if (tab != this.mouseOverTab)
            {
                this.mouseOverTab = tab;
                this.Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.mouseOverTab = null;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            bool rightToLeft = this.RightToLeft == RightToLeft.Yes;
            // With no parent form or no active child, no tab is drawn as active.
            Form active = this.parentForm != null ? this.parentForm.ActiveMdiChild : null;
            int top = this.Padding.Top;
            int height = this.ClientSize.Height - this.Padding.Top - this.Padding.Bottom;
            // x is the running edge: the left edge moving right, or with right-to-left the right
            // edge moving left.
            int x = rightToLeft ? this.ClientSize.Width - this.Padding.Right : this.Padding.Left;
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis
                | TextFormatFlags.SingleLine | (rightToLeft ? TextFormatFlags.RightToLeft : TextFormatFlags.Default);

            using (Pen border = new Pen(SystemColors.ControlDark))
            {
                foreach (MdiTab tab in this.tabs)
                {
                    bool isActive = tab.Form == active;
                    Font font = isActive ? this.ActiveTabFont : (tab == this.mouseOverTab ? this.MouseOverTabFont : this.InactiveTabFont);
                    // Text width plus 16, clamped to 80..200: text 50 wide gives 66, widened to
                    // 80; text 250 wide gives 266, cut to 200 and shown with an ellipsis.
                    int width = Math.Min(200, Math.Max(80, TextRenderer.MeasureText(tab.Form.Text, font).Width + 16));
                    tab.Bounds = new Rectangle(rightToLeft ? x - width : x, top, width, height);
                    // Each step leaves a 2-pixel gap between tabs.
                    x += rightToLeft ? -(width + 2) : width + 2;

                    Color back = isActive ? SystemColors.Window : (tab == this.mouseOverTab ? SystemColors.ControlLightLight : SystemColors.Control);
                    using (Brush brush = new SolidBrush(back))
                    {
                        g.FillRectangle(brush, tab.Bounds);
                    }
                    // Width and height less one keep the outline inside the tab's bounds.
                    g.DrawRectangle(border, tab.Bounds.X, tab.Bounds.Y, tab.Bounds.Width - 1, tab.Bounds.Height - 1);
                    TextRenderer.DrawText(g, tab.Form.Text, font, tab.Bounds, SystemColors.ControlText, flags);
                }
                // A line across the whole width under the tab row.
                g.DrawLine(border, 0, top + height - 1, this.ClientSize.Width, top + height - 1);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Unhooks the parent form so its MdiChildActivate no longer calls into this disposed
            // strip.
            if (disposing && this.parentForm != null)
            {
                this.parentForm.MdiChildActivate -= this.ParentForm_MdiChildActivate;
            }
            base.Dispose(disposing);
        }
    }
}
