/*
 * Produces square thumbnails of media files by running ffprobe to read the duration and ffmpeg to
 * grab one frame, then letterboxing that frame onto a square bitmap. Mid-point frames are written
 * as .bmp files under %AppData%\VALLATOR\Thumbnails in a tree that mirrors the source drive and
 * folders, and get_Thumnail reuses such a file when it exists. Indexed captures seek to a fixed
 * fraction of the duration and go to a numbered .jpg instead. When a frame cannot be loaded, a
 * blank bitmap of the requested size takes its place.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace VALLATOR {

    class cls_Thumbnail {

        const string db_BGV = "VALLATOR";

        public Image Slice_Image { get; set; }
        public string Path { get; set; }
        public double Delay { get; set; }
        public double 再生開始位置 { get; set; }
        public double 再生開始位置割合 { get; set; }

        string str_work_area = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ) + System.IO.Path.DirectorySeparatorChar + db_BGV + System.IO.Path.DirectorySeparatorChar + "Thumbnails";
        /// <summary>
        /// Unlike str_ffprobe, ffmpeg is named without a folder, so process start finds it through
        /// the usual executable search.
        /// </summary>
        string str_ffmpeg = "ffmpeg.exe";
        string str_ffprobe = Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "ffprobe.exe";

        public Image get_Thumnail( int サムネイルのサイズ, string A_Path ) {

            // The duration is read before the cache check, so ffprobe still runs when a cached
            // frame exists. The seek is half the duration truncated to whole seconds, e.g. 125.8 s
            // gives -ss 62.
            int duration2 = (int)( get_Duration( A_Path ) / 2 );

            Image new_Image;

            string tmp_save_image = get_thumbnail_name( A_Path );

            if ( File.Exists( tmp_save_image ) ) {
                // Disposing the loaded image on return releases the file lock that Image.FromFile
                // holds; the caller receives a separate resized bitmap.
                using ( Image def_Image = Image.FromFile( tmp_save_image ) ) {
                    return get_good_size_thumbnail( def_Image, サムネイルのサイズ, サムネイルのサイズ );
                }
            }

            string ffmpeg_arg = String.Format( @"-ss {1} -i ""{0}"" -vframes 1 -f image2 ""{2}""", A_Path, duration2, tmp_save_image );

            Process p = Process.Start( new ProcessStartInfo( str_ffmpeg, ffmpeg_arg ) { CreateNoWindow = true, UseShellExecute = false } );
            p.WaitForExit();

            try {
                // If ffmpeg wrote no file, FromFile throws and a blank square is used, so the
                // caller never receives null.
                new_Image = Image.FromFile( tmp_save_image );
            } catch {
                new_Image = new Bitmap( サムネイルのサイズ, サムネイルのサイズ );
            }

            p.Dispose();
            p = null;
            using ( new_Image ) {
                return get_good_size_thumbnail( new_Image, サムネイルのサイズ, サムネイルのサイズ );
            }
        }

        public cls_Thumbnail() {
        }

        public cls_Thumbnail( int サムネイルのサイズ, string path ) {
            make_Video_Capture_Middle( サムネイルのサイズ, path );
        }

        public void make_Video_Capture_Middle( int サムネイルのサイズ, string path ) {
            再生開始位置 = 0;
            再生開始位置割合 = 0;
            Slice_Image = get_movie_image( サムネイルのサイズ, path );
        }

        string get_thumbnail_name( string str ) {

            // Maps a drive-letter path to its cache file and creates the folders, e.g.
            // C:\Videos\Clip\a.mp4 gives <work area>\C\Videos\Clip\a.bmp. The X:\ form is assumed:
            // the first character is the drive and three characters are skipped. A file in the
            // drive root leaves the folder part empty through Math.Max, and a file name with no
            // dot throws.
            string drive_name = str.Substring( 0, 1 );  //ドライブ名
            string path = str.Substring( 3 );   // :\ 以降の文字列
            string filename = str.Substring( str.LastIndexOf( System.IO.Path.DirectorySeparatorChar ) + 1 );
            filename = filename.Substring( 0, filename.LastIndexOf( "." ) );
            path = path.Substring( 0, Math.Max( 0, path.LastIndexOf( System.IO.Path.DirectorySeparatorChar ) ) );

            Directory.CreateDirectory( str_work_area + System.IO.Path.DirectorySeparatorChar + drive_name + System.IO.Path.DirectorySeparatorChar + path );

            return str_work_area + System.IO.Path.DirectorySeparatorChar + drive_name + System.IO.Path.DirectorySeparatorChar + path + System.IO.Path.DirectorySeparatorChar + filename + ".bmp";
        }

        double get_Duration( string tmp_A_Path ) {

            double tmp_Duration = 0;

            // mp3, m4a and m4p return 0 without running ffprobe, so their captures seek to the
            // start. Empty or unparsable output falls back to 20 seconds, which gives a mid-point
            // seek of 10.
            string ext = tmp_A_Path.Substring( tmp_A_Path.LastIndexOf( "." ) + 1 ).ToLower();
            if ( ext == "mp3" || ext == "m4a" || ext == "m4p" )
                return 0;

            string ffprobe_arg = String.Format( @"-hide_banner -show_entries format=duration ""{0}""", tmp_A_Path );

            Process proc = new Process();
            proc.StartInfo = new ProcessStartInfo( str_ffprobe );
            proc.StartInfo.Arguments = ffprobe_arg;
            proc.StartInfo.CreateNoWindow = true;
            proc.StartInfo.RedirectStandardOutput = true;
            proc.StartInfo.RedirectStandardError = true;
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.WorkingDirectory = Directory.GetCurrentDirectory();

            proc.Start();
            proc.BeginErrorReadLine();  // エラー出力も読み捨てないとパイプが詰まって止まる
            string o = proc.StandardOutput.ReadToEnd().Replace( "\r\n", "\n" );
            proc.WaitForExit();
            proc.Dispose();

            if ( o == "" ) {
                tmp_Duration = 20;
            } else {
                try {
                    tmp_Duration = Double.Parse( cut( o ) );
                } catch {
                    tmp_Duration = 20;
                }
            }
            return tmp_Duration;
        }

        /// <summary>
        /// ffprobeの出力から動画の長さを抜き出します。
        /// </summary>
        /// <param name="output">ffprobe.exeの出力</param>
        string cut( string output ) {
            string str_return_text = "";

            try {
                str_return_text = output;
                // Skips the nine characters of duration= and keeps the rest of that line, e.g.
                // duration=123.456000 gives 123.456000; this needs the \n line ends produced by
                // the caller. A missing line end makes Substring throw and yields 20.
                str_return_text = str_return_text.Substring( str_return_text.IndexOf( "duration" ) + 9 );
                str_return_text = str_return_text.Substring( 0, str_return_text.IndexOf( "\n" ) );
            } catch {
                str_return_text = "20";
            }
            return str_return_text;
        }

        /// <summary>
        /// 指定したファイルの動画キャプチャを行う
        /// </summary>
        /// <param name="tmp_A_Path">ファイルの絶対パス</param>
        public Image get_movie_image( int サムネイルのサイズ, string tmp_A_Path ) {

            // Same capture as get_Thumnail but without the cache check, so an existing .bmp is
            // overwritten by a new grab. The returned image is not disposed here and keeps its
            // file open, so the caller owns it.
            int duration2 = (int)( get_Duration( tmp_A_Path ) / 2 );

            Image new_Image;

            string tmp_save_image = get_thumbnail_name( tmp_A_Path );

            string ffmpeg_arg = String.Format( @"-ss {1} -i ""{0}"" -vframes 1 -f image2 ""{2}""", tmp_A_Path, duration2, tmp_save_image );

            Process p = Process.Start( new ProcessStartInfo( str_ffmpeg, ffmpeg_arg ) { CreateNoWindow = true, UseShellExecute = false } );
            p.WaitForExit();

            try {
                new_Image = Image.FromFile( tmp_save_image );
            } catch {
                new_Image = new Bitmap( サムネイルのサイズ, サムネイルのサイズ );
            }

            p.Dispose();
            p = null;
            return new_Image;
        }

        public Bitmap get_good_size_thumbnail( Image orig, int w, int h ) {
            // Fits orig inside a w×h canvas with its aspect ratio kept and centres it, leaving the
            // rest of the new bitmap transparent; e.g. 1920×1080 into 128×128 gives a 128×72
            // picture drawn at y=28. Integer division truncates both size and offset.
            Bitmap bmp = new Bitmap( w, h );

            int pic_w = w;
            int pic_h = h;
            if ( orig.Width >= orig.Height ) {
                pic_h = h * orig.Height / orig.Width;
            } else {
                pic_w = w * orig.Width / orig.Height;
            }

            using ( var gg = Graphics.FromImage( bmp ) ) {
                gg.InterpolationMode = InterpolationMode.HighQualityBicubic;
                gg.DrawImage( orig, ( w - pic_w ) / 2, ( h - pic_h ) / 2, pic_w, pic_h );
            }
            return bmp;
        }

        public Image get_movie_image( int サムネイルのサイズ, string tmp_A_Path, int number ) {

            // number picks a fraction of the duration through get_再生開始位置 instead of the mid-point.
            double tmp_duration = get_再生開始位置( tmp_A_Path, number );

            Image new_Image;

            // Called only for its side effect of creating the work-area folders, since its
            // returned name is replaced on the next line by <work area>\{number}.jpg.
            string tmp_save_image = get_thumbnail_name( tmp_A_Path );
            tmp_save_image = str_work_area + System.IO.Path.DirectorySeparatorChar + number + ".jpg";
            // Removes the earlier file for this number, so a failed capture falls back to a blank
            // image rather than an older frame; FileInfo.Delete does nothing when the file does
            // not exist.
            FileInfo fi = new FileInfo( tmp_save_image );
            fi.Delete();

            string ffmpeg_arg = String.Format( @"-ss {1} -i ""{0}"" -vframes 1 -f image2 ""{2}""", tmp_A_Path, tmp_duration, tmp_save_image );

            Process p = Process.Start( new ProcessStartInfo( str_ffmpeg, ffmpeg_arg ) { CreateNoWindow = true, UseShellExecute = false } );
            p.WaitForExit();

            try {
                new_Image = Image.FromFile( tmp_save_image );
            } catch {
                new_Image = new Bitmap( サムネイルのサイズ, サムネイルのサイズ );
            }

            p.Dispose();
            p = null;
            using ( new_Image ) {
                return get_good_size_thumbnail( new_Image, サムネイルのサイズ, サムネイルのサイズ );
            }

        }

        double get_再生開始位置( string A_Path, int number ) {
            // Turns number 0–7 into a start time, e.g. number 3 on a 120 s file gives 60 s; any
            // other number gives 0. Audio files get a duration of 0, so every number seeks to
            // their start.
            double duration = get_Duration( A_Path );

            double rate = 0;
            switch ( number ) {
                case 0:
                    rate = 0;
                    break;
                case 1:
                    rate = 0.125;
                    break;
                case 2:
                    rate = 0.25;
                    break;
                case 3:
                    rate = 0.5;
                    break;
                case 4:
                    rate = 0.625;
                    break;
                case 5:
                    rate = 0.75;
                    break;
                case 6:
                    rate = 0.825;
                    break;
                case 7:
                    rate = 0.95;
                    break;
                default:
                    break;
            }

            return duration * rate;
        }

        public double get_再生開始位置割合( int number ) {
            // Same table as get_再生開始位置 without the duration, giving the start position as a
            // fraction; the two tables have to change together.
            double rate = 0;
            switch ( number ) {
                case 0:
                    rate = 0;
                    break;
                case 1:
                    rate = 0.125;
                    break;
                case 2:
                    rate = 0.25;
                    break;
                case 3:
                    rate = 0.5;
                    break;
                case 4:
                    rate = 0.625;
                    break;
                case 5:
                    rate = 0.75;
                    break;
                case 6:
                    rate = 0.825;
                    break;
                case 7:
                    rate = 0.95;
                    break;
                default:
                    break;
            }

            return rate;
        }
    }
}
