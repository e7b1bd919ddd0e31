/*
 * Scales an image into a 128×128 letterboxed bitmap stored in Dest, taken either from a given
 * image or from result.bmp written by cls_ff.get_Thumbnail.
 */
using System;
using System.Drawing;

namespace VALLATOR {
    class cls_resize {

        const string db_BGV = "VALLATOR";

        private const int PB_SIZE = 128;
        public Image Dest { get; set; }

        string str_work_area = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ) + System.IO.Path.DirectorySeparatorChar + db_BGV;

        public cls_resize() {
            try {
                // The file is disposed right after resizing, which releases its lock; a missing or
                // unreadable result.bmp leaves Dest null.
                using ( Image orig = Image.FromFile( str_work_area + System.IO.Path.DirectorySeparatorChar + "result.bmp" ) ) {
                    Dest = get_good_size_thumbnail( orig, PB_SIZE, PB_SIZE );
                }
            } catch {
                Dest = null;
            }
        }

        public cls_resize( Image src ) {
            // Nothing is caught here, so failures reach the caller, and src remains owned by the
            // caller.
            Dest = get_good_size_thumbnail( src, PB_SIZE, PB_SIZE );
        }

        Bitmap get_good_size_thumbnail( Image orig, int w, int h ) {
            Bitmap bmp = new Bitmap( w, h );

            int pic_w = w;
            int pic_h = h;
            if ( orig.Width >= orig.Height ) {
                pic_h = h * orig.Height / orig.Width;
            } else {
                pic_w = w * orig.Width / orig.Height;
            }

            using ( var gg = Graphics.FromImage( bmp ) ) {
                gg.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                gg.DrawImage( orig, ( w - pic_w ) / 2, ( h - pic_h ) / 2, pic_w, pic_h );
            }
            return bmp;
        }
    }
}
