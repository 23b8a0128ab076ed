using System.Drawing;
using System.Drawing.Text;

namespace ValdaLor.AnalogClock
{
    public enum MarkerStyle
    {
        Ellipse,
        Rectangle,
        Wedge
    }

    /// <summary>
    /// Fill paints the shape with its color; Solid draws only its outline (a hand becomes a line).
    /// </summary>
    public enum PaintObject
    {
        Fill,
        Solid
    }

    public enum SmoothMode
    {
        AntiAlias
    }

    /// <summary>
    /// Circle turns the text along the dial; ScreenAligned keeps it upright; Numeric draws the hour
    /// number of the symbol's index upright (index 0 is 12).
    /// </summary>
    public enum SymbolStyle
    {
        Circle,
        Numeric,
        ScreenAligned
    }

    /// <summary>
    /// Ellipse draws a round rim around the dial, Solid a line around the control, Flat nothing.
    /// </summary>
    public enum BorderStyles
    {
        Ellipse,
        Flat,
        Solid
    }

    /// <summary>
    /// How a part is painted, and its opacity from 0 to 1.
    /// </summary>
    public class PaintAttributes
    {
        public PaintAttributes(PaintObject paintObject, float opacity)
        {
            this.PaintObject = paintObject;
            this.Opacity = opacity;
        }

        public PaintObject PaintObject { get; set; }

        public float Opacity { get; set; }

        internal Color Apply(Color color)
        {
            return Color.FromArgb((int)(color.A * this.Opacity), color);
        }
    }

    /// <summary>
    /// A hand or the center point. RelativeRadius is its length (for the center point, its radius)
    /// as a part of the dial's radius; Width is the hand's width in pixels.
    /// </summary>
    public class Hand
    {
        public Hand(float relativeRadius, float width)
        {
            this.Color = Color.Black;
            this.PaintAttributes = new PaintAttributes(PaintObject.Fill, 1f);
            this.RelativeRadius = relativeRadius;
            this.Width = width;
        }

        public Color Color { get; set; }

        public PaintAttributes PaintAttributes { get; set; }

        public float RelativeRadius { get; set; }

        public float Width { get; set; }

        public object Tag { get; set; }
    }

    /// <summary>
    /// A mark on the dial at Angle degrees (counterclockwise from three o'clock, so 90 is twelve).
    /// Its outer end lies at RelativePosition of Radius (capped at the control's own radius); it is
    /// RelativeSize of that radius wide and AspectRatio times as long, pointing at the center.
    /// </summary>
    public class Marker
    {
        public Marker(string name, float angle, Color color, MarkerStyle style, bool visible, float radius, float relativePosition,
            float relativeSize, float aspectRatio, PaintAttributes paintAttributes, SmoothMode smoothMode, object tag)
        {
            this.Name = name;
            this.Angle = angle;
            this.Color = color;
            this.Style = style;
            this.Visible = visible;
            this.Radius = radius;
            this.RelativePosition = relativePosition;
            this.RelativeSize = relativeSize;
            this.AspectRatio = aspectRatio;
            this.PaintAttributes = paintAttributes;
            this.SmoothMode = smoothMode;
            this.Tag = tag;
        }

        public string Name { get; set; }
        public float Angle { get; set; }
        public Color Color { get; set; }
        public MarkerStyle Style { get; set; }
        public bool Visible { get; set; }
        public float Radius { get; set; }
        public float RelativePosition { get; set; }
        public float RelativeSize { get; set; }
        public float AspectRatio { get; set; }
        public PaintAttributes PaintAttributes { get; set; }
        public SmoothMode SmoothMode { get; set; }
        public object Tag { get; set; }
    }

    /// <summary>
    /// A numeral on the dial, centered at RelativePosition of Radius (capped at the control's own
    /// radius) at Angle degrees. With Shadow a grey copy is drawn first, moved by ShadowOffset.
    /// </summary>
    public class Symbol
    {
        public Symbol(string name, float angle, string text, Font font, Color color, Point shadowOffset, int index, bool visible,
            bool shadow, SymbolStyle style, float radius, float relativePosition, TextRenderingHint textRenderingHint, object tag)
        {
            this.Name = name;
            this.Angle = angle;
            this.Text = text;
            this.Font = font;
            this.Color = color;
            this.ShadowOffset = shadowOffset;
            this.Index = index;
            this.Visible = visible;
            this.Shadow = shadow;
            this.Style = style;
            this.Radius = radius;
            this.RelativePosition = relativePosition;
            this.TextRenderingHint = textRenderingHint;
            this.Tag = tag;
        }

        public string Name { get; set; }
        public float Angle { get; set; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public Color Color { get; set; }
        public Point ShadowOffset { get; set; }
        public int Index { get; set; }
        public bool Visible { get; set; }
        public bool Shadow { get; set; }
        public SymbolStyle Style { get; set; }
        public float Radius { get; set; }
        public float RelativePosition { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; }
        public object Tag { get; set; }
    }
}
