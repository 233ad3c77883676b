/*
 * A left-aligned tab control that draws its own tab strip. Each paint renders the whole control
 * into an off-screen bitmap and copies it to the screen in one step. Tabs have a fixed size. The
 * selected tab gets a filled, outlined box, a triangular marker on the divider and dark text.
 * Other tabs get a flat fill, a right edge line and dim gray text. When an image list is set, each
 * tab's icon is drawn before its text, and if drawing the icon fails, only the text is shown.
 */
using System;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace swc_gui
{
    class DotNetBarTabControl : System.Windows.Forms.TabControl
    {
        public DotNetBarTabControl()
        {

            // UserPaint hands all drawing to OnPaint, and double buffering together with painting
            // in WM_PAINT only avoids flicker when the control is resized and repainted.
            this.SetStyle(
                ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.SizeMode = TabSizeMode.Fixed;
            // With left alignment the code treats ItemSize.Height (136) as the width of the tab
            // strip, and every x position in OnPaint is derived from it.
            this.ItemSize = new Size(44, 136);
            this.Alignment = TabAlignment.Left;
            this.SelectedIndex = 0;
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {

            // The bitmap matches the control's current size, so a new one is created on every
            // paint and released at the end.
            Bitmap bt = new Bitmap(this.Width, this.Height);
            Graphics g = Graphics.FromImage(bt);

            //To change background color of Controller.
            if (!DesignMode && this.TabCount > 0)
            {
                // Skipped in the designer and while there are no pages. Each paint gives the
                // selected page the same colour as the strip so the page and its tab blend together.
                this.SelectedTab.BackColor = Color.FromArgb(246, 248, 252);
            }


            g.Clear(Color.FromArgb(246, 248, 252));
            // Fills the strip with its background colour, ItemSize.Height + 4 = 140 pixels wide
            // and the full control height.
            g.FillRectangle(new SolidBrush(Color.FromArgb(246, 248, 252)) , new Rectangle(0, 0, ItemSize.Height + 4, this.Height));
            // Draws the divider between the strip and the page area at x = 139, from y 0 to y 999.
            g.DrawLine(new Pen(Color.FromArgb(170, 187, 204)), new Point(ItemSize.Height+3, 0), new Point(ItemSize.Height + 3, 999));
            // Draws the bottom border on the last pixel row.
            g.DrawLine(new Pen(Color.FromArgb(170, 187, 204)), new Point(0, this.Size.Height-1), new Point(this.Width + 3, this.Size.Height-1));


            for (int i = 0; i <= this.TabCount - 1; i++)
            {
               


                if (i == this.SelectedIndex)
                {
                    // Shifts the tab rectangle 2 pixels up and left, widens it by 3 and shortens
                    // it by 1. For example, a tab rect at (2, 50) sized 136 x 44 gives a box at
                    // (0, 48) sized 139 x 43.
                    Rectangle r = new Rectangle(new Point(GetTabRect(i).Location.X - 2 , GetTabRect(i).Location.Y - 2 ), new Size(GetTabRect(i).Width + 3, GetTabRect(i).Height - 1));
                    ColorBlend cb = new ColorBlend();
                    // All three stops share one colour, so the vertical gradient fills the box
                    // with a flat colour.
                    cb.Colors = new Color[] {  Color.FromArgb(232, 232, 240), Color.FromArgb(232, 232, 240), Color.FromArgb(232, 232, 240) };
                    cb.Positions = new float[] { 0f, 0.5f, 1f };
                    LinearGradientBrush lgb = new LinearGradientBrush(r, Color.Black, Color.Black, 90);
                    lgb.InterpolationColors = cb;
                    g.FillRectangle(lgb, r);
                    g.DrawRectangle(new Pen(Color.FromArgb(170, 187, 204)), r);

                    // Draw the Current Item Marker
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    // The tip sits at x = 133, inside the tab, and the base at x = 140, just past
                    // the divider. The marker spans 14 to 27 pixels below the tab's top and reads
                    // as a notch joining the selected tab to its page.
                    Point[] points =
                    {   
                    new Point(ItemSize.Height - 3,  GetTabRect(i).Location.Y+20),
				    new Point(ItemSize.Height + 4,  GetTabRect(i).Location.Y+14),	
                    new Point(ItemSize.Height + 4, GetTabRect(i).Location.Y+27)
                    };
                    g.FillPolygon(SystemBrushes.Control, points);
                    g.DrawPolygon(new Pen(Color.FromArgb(170, 187, 204)), points);


                    if (this.ImageList != null)
                    {
                        // Any exception while drawing the icon or text lands in the catch below,
                        // which draws bold text without an icon.
                        try
                        {
                            g.DrawImage(this.ImageList.Images[this.TabPages[i].ImageIndex], new Point(r.Location.X + 8, r.Location.Y + 6));
                            // The two leading spaces push the centred text right so it clears the
                            // icon drawn at x + 8.
                            g.DrawString("  " + this.TabPages[i].Text, this.Font, Brushes.Black, r, new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center });
                        }
                        catch (Exception ex)
                        {
                            g.DrawString(this.TabPages[i].Text, new Font(Font.FontFamily, Font.Size, FontStyle.Bold), Brushes.Black, r, new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center });
                        }
                    }
                    else
                    {
                        g.DrawString(this.TabPages[i].Text, new Font(Font.FontFamily, Font.Size, FontStyle.Bold), Brushes.Black, r, new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center });

                    }

                    // These short strokes at the box's top-left and bottom-left corners are drawn
                    // in a lighter colour than the outline.
                    g.DrawLine(new Pen(Color.FromArgb(200, 200, 250)), new Point(r.Location.X - 1, r.Location.Y - 1), new Point(r.Location.X, r.Location.Y));
                    g.DrawLine(new Pen(Color.FromArgb(200, 200, 250)), new Point(r.Location.X - 1, r.Bottom - 1), new Point(r.Location.X, r.Bottom));
                }
                else
                {

                    // Uses the same geometry as the selected box, so the selected and unselected
                    // tabs line up.
                    Rectangle r = new Rectangle(new Point(GetTabRect(i).Location.X - 2, GetTabRect(i).Location.Y - 2), new Size(GetTabRect(i).Width + 3, GetTabRect(i).Height - 1));
                    g.FillRectangle(new SolidBrush(Color.FromArgb(246, 248, 252)), r);
                    // Unselected tabs get only a right edge line, at the box's right side.
                    g.DrawLine(new Pen(Color.FromArgb(170, 187, 204)), new Point(r.Right, r.Top), new Point(r.Right, r.Bottom));                  

                    if (this.ImageList != null)
                    {
                        try
                        {
                            g.DrawImage(this.ImageList.Images[this.TabPages[i].ImageIndex], new Point(r.Location.X + 8 , r.Location.Y + 6));
                            g.DrawString("  " + this.TabPages[i].Text, this.Font, Brushes.DimGray, r, new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center });
                        }
                        catch (Exception excp) { g.DrawString(this.TabPages[i].Text, this.Font, Brushes.DimGray, r, new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center }); }
                    }
                    else
                    {
                        g.DrawString(this.TabPages[i].Text, this.Font, Brushes.DimGray, r, new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center });

                    }
                }
                
            }

            // Copies the finished frame to the screen in one call. The graphics object and the
            // bitmap are then disposed.
            e.Graphics.DrawImage(bt, new Point(0, 0));
            g.Dispose();
            bt.Dispose();
        }
    }
}
