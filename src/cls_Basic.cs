/*
 * Holds one playlist item's display data: list name, absolute path, thumbnail name, display
 * colour, heart value, order and file date. Items can be copied with Clone, ToString yields the
 * thumbnail name, and get_既定サムネイル名 derives a default thumbnail name from a path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VALLATOR
{
    class cls_Basic:ICloneable
    {
        //サムネイル表示用
        //"プレイリスト名", "絶対パス", "サムネイル名", A, R, G, B("表示色"), "ハート"
        public string リスト名 { get; set; }
        public string 絶対パス { get; set; }
        public string サムネイル名 { get; set; }
        public Color 表示色 { get; set; }
        public int ハート { get; set; }
        public int 順番 { get; set; }
        public string ファイル日付 { get; set; }
        public override string ToString()
        {
            return サムネイル名;
        }
        //クローン
        public cls_Basic Clone()
        {
            // MemberwiseClone makes a shallow copy, but every member is a string, int or Color, so
            // setting a property on the copy leaves the original unchanged.
            return (cls_Basic)MemberwiseClone();
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        public
        cls_Basic()
        {

        }
        public
        cls_Basic(string h_リスト名, string h_絶対パス, string h_サムネイル名,int h_順番,string h_ファイル日付)
        {
            絶対パス = h_絶対パス;
            リスト名 = h_リスト名;
            サムネイル名 = h_サムネイル名;
            // Items built this way start opaque black with a heart value of 0.
            表示色 = Color.FromArgb(0xff, 0, 0, 0);
            ハート = 0;
            順番 = h_順番;
            ファイル日付 = h_ファイル日付;
        }
        public
        cls_Basic(string h_リスト名, string h_絶対パス, string h_サムネイル名, int A, int R, int G, int B,int h_ハート,int h_順番)
        {
            // This constructor does not set ファイル日付, so it stays null.
            絶対パス = h_絶対パス;
            リスト名 = h_リスト名;
            サムネイル名 = h_サムネイル名;
            表示色 = Color.FromArgb(A, R, G, B);
            ハート = h_ハート;
            順番 = h_順番;
        }
        /// <summary>
        /// Returns the file name after the last directory separator without its extension, e.g.
        /// "C:\\v\\clip.mp4" gives "clip"; a path without any separator gives "".
        /// </summary>
        public string get_既定サムネイル名(string path)
        {
            string ans = "";
            if (path.LastIndexOf(System.IO.Path.DirectorySeparatorChar) == -1)
            {
                return ans;
            }
            string f_name = path.Substring(path.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
            // When the name has no dot, LastIndexOf gives -1 and Substring throws; the empty catch
            // keeps the whole name, so "C:\\v\\clip" gives "clip".
            try
            {
                f_name = f_name.Substring(0, f_name.LastIndexOf("."));
            }
            catch
            {
            }
            ans = f_name;
            return ans;
        }
    }
}
