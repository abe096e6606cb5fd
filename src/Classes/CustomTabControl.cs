/*
 * Tab control that rewrites the rectangle carried by the tab control's adjust-rect message before
 * the default handling sees it. The rectangle is read from the message's LParam and replaced with
 * the control's own edges widened by its Margin, plus a one-pixel offset that depends on which
 * side the tabs sit on. It is then written back to the same memory and handed to the base handler.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace VelroVel.Classes
{
    public class CustomTabControl : TabControl
    {
        const int TCM_ADJUSTRECT = 0x1328;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == TCM_ADJUSTRECT)
            {
                // GetLParam copies the native structure into a managed RECT, so edits only reach
                // the sender once StructureToPtr writes them back below.
                RECT rect = (RECT)m.GetLParam(typeof(RECT));
                rect.Left = Left - Margin.Left - 1;
                rect.Right = Right + Margin.Right + 1;

                if (this.Alignment == TabAlignment.Top)
                {
                    // Left, Top, Right and Bottom are the control's position in its parent, so
                    // with Top 20 and Margin.Top 3 the rectangle's top becomes 18.
                    rect.Top = Top - Margin.Top + 1;
                    rect.Bottom = Bottom + Margin.Bottom + 1;
                    rect.Left = Left - Margin.Left - 1;
                    rect.Right = Right + Margin.Right + 1;
                }
                else if (this.Alignment == TabAlignment.Bottom)
                {
                    rect.Top = Top - Margin.Top - 1;
                    rect.Bottom = Bottom + Margin.Bottom - 1;
                    rect.Left = Left - Margin.Left - 1;
                    rect.Right = Right + Margin.Right + 1;
                }
                else if (this.Alignment == TabAlignment.Left)
                {
                    rect.Top = Top - Margin.Top - 1;
                    rect.Bottom = Bottom + Margin.Bottom + 1;
                    rect.Left = Left - Margin.Left;
                    rect.Right = Right + Margin.Right + 1; 
                }
                else if (this.Alignment == TabAlignment.Right)
                {
                    rect.Top = Top - Margin.Top - 1;
                    rect.Bottom = Bottom + Margin.Bottom + 1;
                    rect.Left = Left - Margin.Left - 1;
                    rect.Right = Right + Margin.Right; 
                }

                Marshal.StructureToPtr(rect, m.LParam, true);
            }
            // Every message reaches the base handler; for the adjust-rect message it works on the
            // rewritten rectangle instead of the one sent.
            base.WndProc(ref m);
        }

        
        /// <summary>
        /// Field order Left, Top, Right, Bottom matches the native RECT layout, because the struct
        /// is copied to and from raw memory by position.
        /// </summary>
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }        
    }
}
