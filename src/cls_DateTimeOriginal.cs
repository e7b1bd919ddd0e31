/*
 * Supplies a date string for a file through Dest: the EXIF DateTimeOriginal of an image, or the
 * file's creation date when reading the image fails. The constructor does all the work.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;

namespace VALLATOR
{
    class cls_DateTimeOriginal
    {
        private const int DateTimeOriginal_Tag = 0x9003;
        private string _Dest;
        //戻り値
        public string Dest
        {
            get { return _Dest; }
            set { _Dest = value; }
        }
        //画像のDateTimeOriginalを取得する
        public cls_DateTimeOriginal(string a_path)
        {
            // Any exception, such as a file that is not an image or a value shorter than 19 bytes,
            // falls back to the creation date. In that custom format "/" stands for the current
            // culture's date separator.
            try
            {
                _Dest = get_DateTimeOriginal(a_path);
            }
            catch
            {
                //例外値:-は/に変換
                _Dest = System.IO.File.GetCreationTime(a_path).ToString("yyyy/MM/dd");
            }
        }
        private string get_DateTimeOriginal(string a_path)
        {
            string ans = "";
            // リソースの開放
            using (Image image = Image.FromFile(a_path))
            {
                // プロパティアイテムを精査する
                foreach (PropertyItem propertyItem in image.PropertyItems)
                {
                    // The value is stored as "YYYY:MM:DD HH:MM:SS". Its first 19 bytes become
                    // "YYYY/MM/DD_HH/MM/SS", and Substring keeps "YYYY/MM/DD". If the tag occurs
                    // more than once, the last match wins. If it is missing, the result is "", not
                    // the creation date.
                    if (propertyItem.Id == DateTimeOriginal_Tag)
                    {
                        // プロパティアイテムに撮影日時が指定されている
                        ans = System.Text.Encoding.ASCII.GetString(propertyItem.Value, 0, 19);
                        //読みやすさを追加
                        ans = ans.Replace(':', '/').Replace(' ', '_');
                        ans = ans.Substring(0, 10);
                    }
                }
                return ans;
            }
        }
    }
}
