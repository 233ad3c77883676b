/*
 * Draws a progress bar by hand, reading DisplayStyle and CustomText on every paint. The track is
 * drawn themed when visual styles are available and as a gray outline otherwise. A chunk sized by
 * Value/Maximum fills a 3-pixel inset. The text is then centred on the whole control.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CustomProgressBar
{
    class CustomProgressBar: ProgressBar
    {
        public CustomProgressBar()
        {
            // UserPaint routes all drawing through OnPaint instead of the native control, and
            // AllPaintingInWmPaint skips the separate background erase to reduce flicker.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rec = ClientRectangle;
            Graphics g = e.Graphics;
            // Without visual styles, as under Mono, the renderer throws; the bar is then drawn plainly.
            if (ProgressBarRenderer.IsSupported)
                ProgressBarRenderer.DrawHorizontalBar(g, rec);
            else
                g.DrawRectangle(Pens.DarkGray, rec.X, rec.Y, rec.Width - 1, rec.Height - 1);
            rec.Inflate(-3, -3);
            if(this.Value > 0)
            {
                // The fill width scales the inset width: Value 30, Maximum 120, inner width 200
                // gives 0.25 × 200 = 50 pixels.
                Rectangle rec2 = new Rectangle(rec.X, rec.Y, (int)Math.Round(((float)Value / Maximum) * rec.Width), rec.Height);
                if (ProgressBarRenderer.IsSupported)
                    ProgressBarRenderer.DrawHorizontalChunks(g, rec2);
                else
                    g.FillRectangle(new SolidBrush(Color.FromArgb(98, 190, 187)), rec2);
            }
            // The percentage is rounded to a whole number, so Value 1 of Maximum 3 shows "33 %";
            // any other DisplayStyle shows CustomText unchanged.
            string text = DisplayStyle == ProgressBarDisplayText.Percentage ? Math.Round(100f * Value / Maximum).ToString() + " %" : this.CustomText;
            using (Font fnt = new Font("Century Gothic",10,FontStyle.Bold))
            {
                SizeF len = g.MeasureString(text, fnt);
                // The text is centred on the full Width and Height, not the inset rectangle.
                Point location = new Point(Convert.ToInt32((Width / 2) - len.Width / 2), Convert.ToInt32((Height / 2) - len.Height / 2));
                g.DrawString(text, fnt, Brushes.Gray, location);
            }
        }
        public ProgressBarDisplayText DisplayStyle { get; set; }

        public string CustomText { get; set; }
    }
}
