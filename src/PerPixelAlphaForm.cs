using System.Drawing;
using System.Windows.Forms;

namespace VelroVel
{
    /// <summary>
    /// Borderless, topmost window that shows one ARGB bitmap as its whole surface. Drawing is
    /// managed: the bitmap is painted in OnPaint, and the window takes the bitmap's size.
    /// </summary>
    public class PerPixelAlphaForm : Form
    {
        private Bitmap ShownBitmap;
        private byte ShownOpacity = 255;

        public PerPixelAlphaForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            ShowInTaskbar = false;
            BackColor = Color.Black;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Makes the window the bitmap's size and repaints it with the bitmap at the given opacity.
        /// </summary>
        public void SetBitmap(Bitmap bitmap, byte opacity)
        {
            ShownBitmap = bitmap;
            ShownOpacity = opacity;
            Size = bitmap.Size;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            if (ShownBitmap == null) return;
            using (System.Drawing.Imaging.ImageAttributes Attributes = new System.Drawing.Imaging.ImageAttributes())
            {
                System.Drawing.Imaging.ColorMatrix Matrix = new System.Drawing.Imaging.ColorMatrix() { Matrix33 = ShownOpacity / 255f };
                Attributes.SetColorMatrix(Matrix);
                e.Graphics.DrawImage(ShownBitmap, new Rectangle(Point.Empty, ShownBitmap.Size), 0, 0, ShownBitmap.Width, ShownBitmap.Height, GraphicsUnit.Pixel, Attributes);
            }
        }
    }
}
