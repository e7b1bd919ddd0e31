/*
 * Loads result.bmp from a VALLATOR folder under the user's application data directory and scales
 * it so its longer side is 128 pixels, keeping the aspect ratio. All the work runs in the
 * constructor; callers then read Dest, which is null if loading or scaling threw.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace VALLATOR
{
    class cls_zoom
    {
        private const string db_BGV = "VALLATOR";
        private const int PB_SIZE = 128;
        private string str_work_area = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + System.IO.Path.DirectorySeparatorChar + db_BGV;

        public cls_zoom()
        {
            try
            {
                // Disposing the source here is fine, because zoom draws into a new Bitmap.
                using (Image img = Image.FromFile(this.str_work_area + System.IO.Path.DirectorySeparatorChar + "result.bmp"))
                {
                    this.Dest = zoom(img);
                }
            }
            catch
            {
                this.Dest = null;
            }
        }

        public Image Dest { get; set; }

        private Bitmap zoom(Image src)
        {
            float w = src.Width, h = src.Height;
            if (w >= h)
            {
                // Example: a 300x200 image gives w=128 and h=128*200/300=85.33, which becomes 85
                // when the Bitmap is created.
                w = PB_SIZE; h = w * src.Height / src.Width;
            }
            else
            {
                h = PB_SIZE; w = h * src.Width / src.Height;
            }

            Bitmap dest = new Bitmap((int)w, (int)h);
            using (Graphics g = Graphics.FromImage(dest))
            {
                g.InterpolationMode = InterpolationMode.Bicubic; // interpolation
                                                               // modes
                g.DrawImage(src, 0, 0, w, h);
            }
            return dest;
        }
    }
}
