// Stand-in for the ColorSlider control library (MB.Controls), written for this project. It holds
// only the members this repository's code uses.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MB.Controls
{
    /// <summary>
    /// A slider drawn as a rounded bar, its elapsed part from Minimum up to the thumb, and the
    /// thumb. A press or drag of the left button, the wheel and the arrow and page keys move it
    /// and raise Scroll; setting Value does not.
    /// </summary>
    public class ColorSlider : Control
    {
        /// <summary>
        /// The thumb's length along the bar, in pixels.
        /// </summary>
        private const int ThumbLength = 10;
        private static readonly Color ThumbInnerColor = Color.White;
        private static readonly Color ThumbOuterColor = Color.Silver;
        private static readonly Color ThumbPenColor = Color.DimGray;

        private int minimum;
        private int maximum = 100;
        private int trackValue;
        private Orientation orientation = Orientation.Horizontal;
        private Color barInnerColor = Color.DimGray;
        private Color barOuterColor = Color.Gainsboro;
        private Color barPenColor = Color.Gray;
        private Color elapsedInnerColor = Color.LimeGreen;
        private Color elapsedOuterColor = Color.DarkGreen;
        private Size borderRoundRectSize = new Size(8, 8);
        private Size thumbRoundRectSize = new Size(8, 8);
        private bool drawFocusRectangle = true;

        public ColorSlider()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor | ControlStyles.Selectable, true);
            SmallChange = 1;
            LargeChange = 5;
        }

        /// <summary>
        /// Raised when the user moves the slider, after Value has changed.
        /// </summary>
        public event ScrollEventHandler Scroll;

        /// <summary>
        /// The lowest value. Raising it above Maximum raises Maximum too; Value is kept in range.
        /// </summary>
        public int Minimum
        {
            get { return minimum; }
            set
            {
                minimum = value;
                if (maximum < minimum)
                    maximum = minimum;
                trackValue = Clamp(trackValue);
                Invalidate();
            }
        }

        /// <summary>
        /// The highest value. Lowering it below Minimum lowers Minimum too; Value is kept in range.
        /// </summary>
        public int Maximum
        {
            get { return maximum; }
            set
            {
                maximum = value;
                if (minimum > maximum)
                    minimum = maximum;
                trackValue = Clamp(trackValue);
                Invalidate();
            }
        }

        /// <summary>
        /// The slider's position; throws ArgumentOutOfRangeException outside Minimum..Maximum.
        /// </summary>
        public int Value
        {
            get { return trackValue; }
            set
            {
                if (value < minimum || value > maximum)
                    throw new ArgumentOutOfRangeException("Value", value, "Value must lie between Minimum and Maximum.");
                if (trackValue != value)
                {
                    trackValue = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The step of the arrow keys and of one wheel notch.
        /// </summary>
        public uint SmallChange { get; set; }

        /// <summary>
        /// The step of the Page Up and Page Down keys.
        /// </summary>
        public uint LargeChange { get; set; }

        /// <summary>
        /// Horizontal puts Maximum at the right, Vertical puts it at the bottom (the equalizer's
        /// "+15dB" label stands at the top of sliders whose values it negates).
        /// </summary>
        public Orientation Orientation
        {
            get { return orientation; }
            set { orientation = value; Invalidate(); }
        }

        /// <summary>
        /// The bar's colour along its middle.
        /// </summary>
        public Color BarInnerColor
        {
            get { return barInnerColor; }
            set { barInnerColor = value; Invalidate(); }
        }

        /// <summary>
        /// The bar's colour along its edges.
        /// </summary>
        public Color BarOuterColor
        {
            get { return barOuterColor; }
            set { barOuterColor = value; Invalidate(); }
        }

        /// <summary>
        /// The bar's outline colour.
        /// </summary>
        public Color BarPenColor
        {
            get { return barPenColor; }
            set { barPenColor = value; Invalidate(); }
        }

        /// <summary>
        /// The elapsed part's colour along its middle.
        /// </summary>
        public Color ElapsedInnerColor
        {
            get { return elapsedInnerColor; }
            set { elapsedInnerColor = value; Invalidate(); }
        }

        /// <summary>
        /// The elapsed part's colour along its edges.
        /// </summary>
        public Color ElapsedOuterColor
        {
            get { return elapsedOuterColor; }
            set { elapsedOuterColor = value; Invalidate(); }
        }

        /// <summary>
        /// The size of the ellipse that rounds the corners of the bar and of its elapsed part.
        /// </summary>
        public Size BorderRoundRectSize
        {
            get { return borderRoundRectSize; }
            set { borderRoundRectSize = value; Invalidate(); }
        }

        /// <summary>
        /// The size of the ellipse that rounds the thumb's corners.
        /// </summary>
        public Size ThumbRoundRectSize
        {
            get { return thumbRoundRectSize; }
            set { thumbRoundRectSize = value; Invalidate(); }
        }

        /// <summary>
        /// Whether a focus rectangle is drawn while the slider has the focus.
        /// </summary>
        public bool DrawFocusRectangle
        {
            get { return drawFocusRectangle; }
            set { drawFocusRectangle = value; Invalidate(); }
        }

        private bool Vertical
        {
            get { return orientation == Orientation.Vertical; }
        }

        private int TrackLength
        {
            get { return Vertical ? ClientSize.Height : ClientSize.Width; }
        }

        private int Thickness
        {
            get { return Vertical ? ClientSize.Width : ClientSize.Height; }
        }

        private int ThumbSpan
        {
            get { return Math.Min(ThumbLength, TrackLength); }
        }

        /// <summary>
        /// How far the thumb's leading edge can travel.
        /// </summary>
        private int Travel
        {
            get { return TrackLength - ThumbSpan; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle thumb = ThumbRectangle();
            int barThickness = Math.Max(Thickness / 3, 2);
            Rectangle bar;
            Rectangle elapsed;
            if (Vertical)
            {
                bar = new Rectangle((Thickness - barThickness) / 2, 0, barThickness, TrackLength - 1);
                elapsed = Rectangle.FromLTRB(bar.Left, bar.Top, bar.Right, thumb.Top + thumb.Height / 2);
            }
            else
            {
                bar = new Rectangle(0, (Thickness - barThickness) / 2, TrackLength - 1, barThickness);
                elapsed = Rectangle.FromLTRB(bar.Left, bar.Top, thumb.Left + thumb.Width / 2, bar.Bottom);
            }

            FillRoundRect(g, bar, borderRoundRectSize, barOuterColor, barInnerColor, barPenColor);
            FillRoundRect(g, elapsed, borderRoundRectSize, elapsedOuterColor, elapsedInnerColor, Color.Transparent);
            FillRoundRect(g, thumb, thumbRoundRectSize, ThumbOuterColor, ThumbInnerColor, ThumbPenColor);

            if (drawFocusRectangle && Focused)
                ControlPaint.DrawFocusRectangle(g, ClientRectangle);
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Focus();
                MoveTo(ValueAt(e.Location), ScrollEventType.ThumbTrack);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                MoveTo(ValueAt(e.Location), ScrollEventType.ThumbTrack);
            base.OnMouseMove(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (e.Delta > 0)
                MoveTo(Clamp((long)trackValue + SmallChange), ScrollEventType.SmallIncrement);
            else if (e.Delta < 0)
                MoveTo(Clamp((long)trackValue - SmallChange), ScrollEventType.SmallDecrement);
            base.OnMouseWheel(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Right:
                    MoveTo(Clamp((long)trackValue + SmallChange), ScrollEventType.SmallIncrement);
                    break;
                case Keys.Down:
                case Keys.Left:
                    MoveTo(Clamp((long)trackValue - SmallChange), ScrollEventType.SmallDecrement);
                    break;
                case Keys.PageUp:
                    MoveTo(Clamp((long)trackValue + LargeChange), ScrollEventType.LargeIncrement);
                    break;
                case Keys.PageDown:
                    MoveTo(Clamp((long)trackValue - LargeChange), ScrollEventType.LargeDecrement);
                    break;
                case Keys.Home:
                    MoveTo(minimum, ScrollEventType.First);
                    break;
                case Keys.End:
                    MoveTo(maximum, ScrollEventType.Last);
                    break;
            }
            base.OnKeyDown(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            Invalidate();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            Invalidate();
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Sets Value as the user moved it and raises Scroll.
        /// </summary>
        private void MoveTo(int newValue, ScrollEventType type)
        {
            int oldValue = trackValue;
            Value = newValue;
            ScrollEventHandler handler = Scroll;
            if (handler != null)
            {
                ScrollOrientation direction = Vertical ? ScrollOrientation.VerticalScroll : ScrollOrientation.HorizontalScroll;
                handler(this, new ScrollEventArgs(type, oldValue, trackValue, direction));
            }
        }

        private int Clamp(long candidate)
        {
            return (int)Math.Max(minimum, Math.Min(maximum, candidate));
        }

        /// <summary>
        /// The value whose thumb would be centred on the pointer.
        /// </summary>
        private int ValueAt(Point point)
        {
            if (Travel <= 0)
                return minimum;
            int along = (Vertical ? point.Y : point.X) - (ThumbSpan - 1) / 2;
            along = Math.Max(0, Math.Min(Travel, along));
            return Clamp(minimum + (long)Math.Round((double)along * ((long)maximum - minimum) / Travel));
        }

        private Rectangle ThumbRectangle()
        {
            long range = (long)maximum - minimum;
            int offset = range == 0 ? 0 : (int)(((long)trackValue - minimum) * Travel / range);
            if (Vertical)
                return new Rectangle(1, offset, Thickness - 2, ThumbSpan - 1);
            return new Rectangle(offset, 1, ThumbSpan - 1, Thickness - 2);
        }

        /// <summary>
        /// Fills a rounded rectangle with outer colour at its long edges and inner colour along its
        /// middle, then outlines it.
        /// </summary>
        private void FillRoundRect(Graphics g, Rectangle rect, Size corner, Color outer, Color inner, Color pen)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
                return;
            using (GraphicsPath path = RoundRect(rect, corner))
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, outer, inner, Vertical ? 0f : 90f))
                {
                    brush.SetBlendTriangularShape(0.5f);
                    g.FillPath(brush, path);
                }
                using (Pen outline = new Pen(pen))
                    g.DrawPath(outline, path);
            }
        }

        private static GraphicsPath RoundRect(Rectangle rect, Size corner)
        {
            GraphicsPath path = new GraphicsPath();
            int w = Math.Min(corner.Width, rect.Width);
            int h = Math.Min(corner.Height, rect.Height);
            if (w <= 0 || h <= 0)
            {
                path.AddRectangle(rect);
                return path;
            }
            path.AddArc(rect.Left, rect.Top, w, h, 180, 90);
            path.AddArc(rect.Right - w, rect.Top, w, h, 270, 90);
            path.AddArc(rect.Right - w, rect.Bottom - h, w, h, 0, 90);
            path.AddArc(rect.Left, rect.Bottom - h, w, h, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
