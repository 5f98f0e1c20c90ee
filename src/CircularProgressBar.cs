/*
 * Draws a circular progress indicator entirely in OnPaint: a background ring, a gradient arc for
 * Value over Maximum, and, when asked, the control's Text in the centre. Setting Value invalidates
 * the control, so the next paint shows it. The other appearance properties do not invalidate, so a
 * change to them shows only at the next repaint, such as after a resize or a Value change.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BeamageInstaller
{
    /// <summary>
    /// Circular progress bar: a ring, the arc of Value/Maximum from the top clockwise, and a text in the centre
    /// </summary>
    public class CircularProgressBar : Control
    {
        public enum _ProgressShape
        {
            Round,
            Flat
        }

        public enum _TextMode
        {
            None,
            Custom
        }

        private long value;

        public CircularProgressBar()
        {
            // User painting with optimized double buffering avoids flicker, and ResizeRedraw
            // repaints the whole control on every size change, since the ring scales with it.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public long Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Invalidate();
            }
        }

        public long Maximum { get; set; } = 100;

        public Color BarColor1 { get; set; }

        public Color BarColor2 { get; set; }

        public LinearGradientMode GradientMode { get; set; }

        public float BarWidth { get; set; }

        public Color LineColor { get; set; }

        public int LineWidth { get; set; }

        public _ProgressShape ProgressShape { get; set; }

        public _TextMode TextMode { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // Insets by half the thicker stroke plus one pixel so neither the ring nor the arc is
            // clipped at the edges; with BarWidth 10 and LineWidth 0 the margin is 6, giving an 88
            // by 88 circle in a 100 by 100 control.
            float margin = Math.Max(BarWidth, LineWidth) / 2 + 1;
            RectangleF circle = new RectangleF(margin, margin, Width - 2 * margin, Height - 2 * margin);

            if (LineWidth > 0)
            {
                using (Pen line = new Pen(LineColor, LineWidth))
                {
                    e.Graphics.DrawEllipse(line, circle);
                }
            }

            // Value is clamped to 0..Maximum, so a negative value draws nothing and an overfull
            // one draws the whole ring; a Maximum of zero or less gives no arc instead of a
            // division by zero. Value 25 of 100 gives 90 degrees.
            float sweep = Maximum > 0 ? 360f * Math.Min(Math.Max(Value, 0), Maximum) / Maximum : 0;
            if (sweep > 0)
            {
                // The gradient spans the whole client rectangle, so a point's colour depends on
                // where it lies, not on how far the progress has run.
                using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, BarColor1, BarColor2, GradientMode))
                using (Pen bar = new Pen(brush, BarWidth))
                {
                    bar.StartCap = bar.EndCap = ProgressShape == _ProgressShape.Round ? LineCap.Round : LineCap.Flat;
                    // Angle -90 is the top of the circle, and GDI+ sweeps clockwise for positive
                    // angles.
                    e.Graphics.DrawArc(bar, circle, -90, sweep);
                }
            }

            if (TextMode == _TextMode.Custom)
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
