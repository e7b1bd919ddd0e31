/*
 * Makes a 128×128 letterboxed thumbnail of a bitmap, turned upright according to its EXIF
 * Orientation tag (0x112). The source is cloned and left unchanged, and the result goes to Dest,
 * or null if anything throws.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace VALLATOR {
    internal class cls_orientation {
        #region 変数
        private const int PB_SIZE = 128;
        private const int Orientation_Tag = 0x112;
        public Image Dest { get; set; }
        #endregion

        #region コンストラクタ

        /// <summary>回転情報に従い画像を回転する</summary>
        public cls_orientation( Bitmap src ) {
            try {
                Dest = get_good_orientation( src );
            } catch {
                Dest = null;
            }
        }

        #endregion
        #region 回転情報を取得
        private Bitmap get_good_orientation( Bitmap src ) {
            Bitmap dest;
            using ( Bitmap src2 = (Bitmap)src.Clone() ) {
                RotateFlipType flip = RotateFlipType.RotateNoneFlipNone;

                // Only values 3, 6 and 8 rotate (180, 90 and 270 degrees clockwise); the mirrored
                // values and a missing tag leave the image as it is. Only the first byte of the
                // tag value is read.
                foreach ( PropertyItem pi in src2.PropertyItems ) {
                    if ( pi.Id == Orientation_Tag ) //これは判別用
                        switch ( pi.Value[ 0 ] ) {
                            case 3:
                                flip = RotateFlipType.Rotate180FlipNone;
                                break;
                            case 6:
                                flip = RotateFlipType.Rotate90FlipNone;
                                break;
                            case 8:
                                flip = RotateFlipType.Rotate270FlipNone;
                                break;
                        }
                }

                // Resizing before rotating works because the canvas is square: a 90-degree turn
                // keeps it 128×128 and moves the letterbox bands to the other axis. Clone copies
                // the result out before the using block disposes a_dest.
                using ( Bitmap a_dest = get_good_size_thumbnail( src2, PB_SIZE, PB_SIZE ) ) {
                    a_dest.RotateFlip( flip );
                    dest = (Bitmap)a_dest.Clone();
                }

                return dest;
            }
        }

        private Bitmap get_good_size_thumbnail( Image orig, int w, int h ) {
            Bitmap bmp = new Bitmap( w, h );

            int pic_w = w; int pic_h = h;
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
        #endregion
    }
}
