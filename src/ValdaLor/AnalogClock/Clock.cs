/*
 * Draws an analog dial. Each paint draws the border, then small markers, big markers, symbols, the
 * three hands and the center point last, so later parts cover earlier ones. A one-second timer
 * started in the constructor invalidates the control, so OnPaint reads the time again on each
 * tick; the control disposes the timer. The drawing helpers save the graphics state, move the
 * origin to the dial's center, rotate, and restore the state when done. Markers, kite hands and
 * the center point pass a path builder to PaintShape, which fills or outlines the path.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValdaLor.AnalogClock
{
    /// <summary>
    /// Analog clock face. A timer repaints it every second with the time DateTime.UtcNow + UtcOffset.
    /// Angles are in degrees counterclockwise from three o'clock, so 90 is twelve o'clock.
    /// </summary>
    public class Clock : Control
    {
        private readonly Timer timer;

        public Clock()
        {
            // Double buffering keeps the repaint each second from flickering. ResizeRedraw
            // repaints the whole control on resize, because the radius and center come from the
            // client size.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw, true);
            // Empty arrays let OnPaint loop without null checks, so a new clock draws only its
            // border, hands and center point.
            this.BigMarkers = new Marker[0];
            this.SmallMarkers = new Marker[0];
            this.Symbols = new Symbol[0];
            this.BorderStyle = BorderStyles.Ellipse;
            this.CenterPoint = new Hand(0.03f, 0f);
            this.HourHand = new Hand(0.6f, 4f);
            this.MinuteHand = new Hand(0.8f, 3f);
            this.SecondHand = new Hand(0.9f, 2f);
            this.timer = new Timer();
            this.timer.Interval = 1000;
            // The Windows Forms timer ticks on the UI thread, so Invalidate can be called directly
            // here.
            this.timer.Tick += delegate { this.Invalidate(); };
            this.timer.Start();
        }

        public Marker[] BigMarkers { get; set; }

        public Marker[] SmallMarkers { get; set; }

        public Symbol[] Symbols { get; set; }

        public BorderStyles BorderStyle { get; set; }

        public Hand CenterPoint { get; private set; }

        public Hand HourHand { get; private set; }

        public Hand MinuteHand { get; private set; }

        public Hand SecondHand { get; private set; }

        public TimeSpan UtcOffset { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // A 200x150 client gives 150/2 - 1 = 74; the one pixel keeps the rim's stroke inside
            // the control.
            float radius = Math.Min(this.ClientSize.Width, this.ClientSize.Height) / 2f - 1f;
            PointF center = new PointF(this.ClientSize.Width / 2f, this.ClientSize.Height / 2f);

            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen pen = new Pen(this.ForeColor))
            {
                if (this.BorderStyle == BorderStyles.Ellipse)
                {
                    g.DrawEllipse(pen, center.X - radius, center.Y - radius, radius * 2, radius * 2);
                }
                else if (this.BorderStyle == BorderStyles.Solid)
                {
                    // Width - 1 and Height - 1 keep the right and bottom edges of the rectangle
                    // inside the client area.
                    g.DrawRectangle(pen, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
                }
            }

            foreach (Marker marker in this.SmallMarkers)
            {
                this.DrawMarker(g, marker, center, radius);
            }
            foreach (Marker marker in this.BigMarkers)
            {
                this.DrawMarker(g, marker, center, radius);
            }
            foreach (Symbol symbol in this.Symbols)
            {
                this.DrawSymbol(g, symbol, center, radius);
            }

            DateTime time = DateTime.UtcNow + this.UtcOffset;
            // Seconds are whole, so the second hand jumps. At 14:30:15, minutes = 30.25 and hours
            // = 2 + 30.25/60 ≈ 2.504, so the hour hand sits at 90 - 75.125 = 14.875 degrees.
            float seconds = time.Second;
            float minutes = time.Minute + seconds / 60f;
            float hours = time.Hour % 12 + minutes / 60f;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            this.DrawHand(g, this.HourHand, 90f - hours * 30f, center, radius);
            this.DrawHand(g, this.MinuteHand, 90f - minutes * 6f, center, radius);
            this.DrawHand(g, this.SecondHand, 90f - seconds * 6f, center, radius);

            float r = this.CenterPoint.RelativeRadius * radius;
            this.PaintShape(g, this.CenterPoint.PaintAttributes, this.CenterPoint.Color, p => p.AddEllipse(center.X - r, center.Y - r, r * 2, r * 2));
        }

        private void DrawMarker(Graphics g, Marker marker, PointF center, float radius)
        {
            if (!marker.Visible)
            {
                return;
            }
            // With radius 74, marker Radius 100, RelativePosition 0.9, RelativeSize 0.05 and
            // AspectRatio 3: dial 74, outer 66.6, width 3.7, length 11.1.
            float dial = Math.Min(marker.Radius, radius);
            float outer = marker.RelativePosition * dial;
            float width = marker.RelativeSize * dial;
            float length = width * marker.AspectRatio;
            GraphicsState state = g.Save();
            g.SmoothingMode = marker.SmoothMode == SmoothMode.AntiAlias ? SmoothingMode.AntiAlias : SmoothingMode.None;
            g.TranslateTransform(center.X, center.Y);
            // Screen y points down, so a positive RotateTransform turns clockwise. Negating the
            // counterclockwise angle puts the positive x axis on the marker's direction, and the
            // shape is built along that axis.
            g.RotateTransform(-marker.Angle);
            this.PaintShape(g, marker.PaintAttributes, marker.Color, p =>
            {
                // The box runs inward from the outer end and is centered on the axis.
                RectangleF bounds = new RectangleF(outer - length, -width / 2, length, width);
                if (marker.Style == MarkerStyle.Ellipse)
                {
                    p.AddEllipse(bounds);
                }
                else if (marker.Style == MarkerStyle.Rectangle)
                {
                    p.AddRectangle(bounds);
                }
                else
                {
                    // Wedge and any other style: the base lies at the outer end and the point
                    // faces the center.
                    p.AddPolygon(new PointF[] { new PointF(outer, -width / 2), new PointF(outer, width / 2), new PointF(outer - length, 0) });
                }
            });
            g.Restore(state);
        }

        private void DrawSymbol(Graphics g, Symbol symbol, PointF center, float radius)
        {
            if (!symbol.Visible)
            {
                return;
            }
            string text = symbol.Style == SymbolStyle.Numeric ? (symbol.Index == 0 ? 12 : symbol.Index).ToString() : symbol.Text;
            double angle = symbol.Angle * Math.PI / 180;
            float distance = symbol.RelativePosition * Math.Min(symbol.Radius, radius);
            GraphicsState state = g.Save();
            g.TextRenderingHint = symbol.TextRenderingHint;
            // Cos and sin place the symbol's center on the dial, and y is subtracted because
            // screen y grows downward. Only Circle rotates after this, so other styles stay
            // upright.
            g.TranslateTransform(center.X + distance * (float)Math.Cos(angle), center.Y - distance * (float)Math.Sin(angle));
            if (symbol.Style == SymbolStyle.Circle)
            {
                // At Angle 90 (twelve) there is no turn; at Angle 0 (three) the text turns 90
                // degrees clockwise, so its top always faces outward.
                g.RotateTransform(90f - symbol.Angle);
            }
            // The measured size centers the text on the translated origin.
            SizeF size = g.MeasureString(text, symbol.Font);
            if (symbol.Shadow)
            {
                using (Brush shadow = new SolidBrush(Color.FromArgb(96, Color.Gray)))
                {
                    // The shadow is drawn before the text so the text covers it; ShadowOffset
                    // moves it from the centered position.
                    g.DrawString(text, symbol.Font, shadow, symbol.ShadowOffset.X - size.Width / 2, symbol.ShadowOffset.Y - size.Height / 2);
                }
            }
            using (Brush brush = new SolidBrush(symbol.Color))
            {
                g.DrawString(text, symbol.Font, brush, -size.Width / 2, -size.Height / 2);
            }
            g.Restore(state);
        }

        private void DrawHand(Graphics g, Hand hand, float angle, PointF center, float radius)
        {
            float length = hand.RelativeRadius * radius;
            GraphicsState state = g.Save();
            g.TranslateTransform(center.X, center.Y);
            g.RotateTransform(-angle);
            // A Solid hand is a line of the hand's width, with a tail behind the center one tenth
            // as long as the hand.
            if (hand.PaintAttributes.PaintObject == PaintObject.Solid)
            {
                using (Pen pen = new Pen(hand.PaintAttributes.Apply(hand.Color), hand.Width))
                {
                    g.DrawLine(pen, -length * 0.1f, 0, length, 0);
                }
            }
            else
            {
                // A narrow kite: full width near the center, a point at the tip and a short tail.
                float half = hand.Width / 2;
                this.PaintShape(g, hand.PaintAttributes, hand.Color, p => p.AddPolygon(new PointF[]
                {
                    new PointF(-length * 0.1f, 0), new PointF(length * 0.1f, -half), new PointF(length, 0), new PointF(length * 0.1f, half)
                }));
            }
            g.Restore(state);
        }

        /// <summary>
        /// The builder adds figures to a new path. PaintObject.Fill fills it with the color, and
        /// any other value outlines it with a one-pixel pen. Apply scales the color's alpha by
        /// Opacity, so 0.5 halves an opaque 255 to 127.
        /// </summary>
        private void PaintShape(Graphics g, PaintAttributes attributes, Color color, Action<GraphicsPath> build)
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                build(path);
                if (attributes.PaintObject == PaintObject.Fill)
                {
                    using (Brush brush = new SolidBrush(attributes.Apply(color)))
                    {
                        g.FillPath(brush, path);
                    }
                }
                else
                {
                    using (Pen pen = new Pen(attributes.Apply(color)))
                    {
                        g.DrawPath(pen, path);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing the timer stops its ticks from invalidating the control after it is
                // gone.
                this.timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
