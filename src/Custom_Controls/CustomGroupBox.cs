/*
 * Group box that paints its own caption and one-pixel black frame, placing the caption left,
 * centred or right according to the Alignment property. The caption is kept in a private field
 * behind a new Text property, and setting it forces a repaint. OnPaint measures the caption and
 * breaks the top border around it, without calling the base painting.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace VelroVel.Custom_Controls
{
    public enum Alignment { Left, Right, Center }
    
    public class CustomGroupBox : GroupBox
    {
        string _Text = "";
        
        public Alignment Alignment { get; set; }

        public CustomGroupBox()
        {
            // The inherited text is cleared; the visible caption comes only from the new Text
            // property.
            base.Text = "";
        }
        [Browsable(true)]
        [Category("Appearance")]
        [DefaultValue("GroupBoxText")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public new string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                _Text = value;
                // Invalidate queues a repaint so a changed caption shows at once.
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            SolidBrush sb = new SolidBrush(ForeColor);
            // The measured caption width decides where the top border breaks; a bold font narrows
            // the left-aligned gap by six pixels.
            Size txtSize = TextRenderer.MeasureText(Text, Font);
            int fontOffset = 0;
            if (Font.Bold)
            {
                fontOffset = 6;
            }
            Graphics g = e.Graphics;
            Pen p = new Pen(Color.Black, 1);
            int start;
            int end;
            int txtStart = 7;
            switch (Alignment)
            {
                case Alignment.Center:                    
                    // With Width 200 and caption width 60, start is 69 and end 131, the caption is
                    // drawn from x 70, and the top border runs 0 to 69 and 131 to 198 at y 6.
                    start = ((Width - txtSize.Width) / 2) - 1;
                    end = txtSize.Width + 1 + (((Width - txtSize.Width) / 2));
                    txtStart = start + 1;
                    g.DrawLine(p, 0, 6, start, 6);
                    g.DrawLine(p, end, 6, Width - 2, 6);
                    break;
                case Alignment.Left:                   
                    // The caption stays at x 7; a caption width of 60 puts the border's restart at
                    // 68, or 62 for a bold font.
                    end = txtSize.Width + 8;
                    g.DrawLine(p, 0, 6, 6, 6);
                    g.DrawLine(p, end - fontOffset, 6, Width - 2, 6);
                    break;
                case Alignment.Right:                    
                    // With Width 200 and caption width 60, start is 131, the caption begins at
                    // 132, and the right border piece runs from 193 to 198.
                    start = this.Width - txtSize.Width - 9;
                    end = Width - 7;
                    txtStart = start + 1;
                    g.DrawLine(p, 0, 6, start, 6);
                    g.DrawLine(p, end, 6, Width - 2, 6);
                    break;
                default:
                    break;
            }
            e.Graphics.DrawString(Text, Font, sb, new PointF(txtStart, 0));
            // The left, right and bottom sides are drawn the same way for every alignment,
            // starting below the caption line at y 6.
            g.DrawLine(p, 0,6,0,Height - 2);
            g.DrawLine(p, Width - 1, 6, Width - 1, Height - 2);
            g.DrawLine(p, Width - 2, Height - 2, 0, Height - 2);
            // The brush and pen are created on each paint, so they are released here.
            sb.Dispose();
            p.Dispose();
        }
    }
}
