/*
 * Draws a flat progress bar. Each paint fills from the left a width in proportion to where Value
 * sits between Minimum and Maximum, then outlines the whole control. Setting Value repaints at
 * once. The fill is skipped unless Maximum exceeds Minimum, which also avoids dividing by a zero
 * range.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CustomProgressBar
{
    /// <summary>
    /// Flat progress bar: a border and a bar filled in proportion to Value.
    /// </summary>
    public class CustomProgressBar : Control
    {
        private int value;

        public int Minimum { get; set; }
        public int Maximum { get; set; }
        public Color ProgressBarColor { get; set; }
        public Color ProgressBarBorderColor { get; set; }
        public Font ProgressFont { get; set; }

        public CustomProgressBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public int Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Maximum > Minimum)
            {
                // With Width 200, Minimum 0, Maximum 100 and Value 30, the bar is 200*30/100 = 60
                // pixels. Multiplying before dividing keeps integer division from rounding the
                // fraction to zero.
                using (SolidBrush brush = new SolidBrush(ProgressBarColor))
                    e.Graphics.FillRectangle(brush, 0, 0, Width * (value - Minimum) / (Maximum - Minimum), Height);
            }
            using (Pen pen = new Pen(ProgressBarBorderColor))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }
}
