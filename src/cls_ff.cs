/*
 * Grabs one frame at a fixed time into %AppData%\VALLATOR\result.bmp with ffmpeg, after ffprobe
 * confirms the file has a positive duration. The parameterless cls_resize constructor then loads
 * that same file, so get_Thumbnail has to run first. Both tools are looked up in the current
 * directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace VALLATOR {

    class cls_ff {

        const string db_BGV = "VALLATOR";

        static string str_ffmpeg = System.Environment.CurrentDirectory + Path.DirectorySeparatorChar + "ffmpeg.exe";
        static string str_ffprobe = System.Environment.CurrentDirectory + Path.DirectorySeparatorChar + "ffprobe.exe";

        string str_work_area = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ) + Path.DirectorySeparatorChar + db_BGV;

        public bool get_Thumbnail( string a_path ) {

            const int サムネイルの時間 = 5;
            int duration2 = 0;

            // A duration of 0, which includes any ffprobe or parse failure, returns false without
            // running ffmpeg; otherwise the frame is taken サムネイルの時間 seconds in.
            if ( get_Duration( a_path ) > 0 ) {
                if ( get_Duration( a_path ) == 0 )
                    duration2 = 0;
                else
                    duration2 = サムネイルの時間;

                string str_output = str_work_area + Path.DirectorySeparatorChar + "result.bmp";

                string ffmpeg_arg = String.Format( @" -ss {1} -i ""{0}"" -vframes 1 -f image2 ""{2}""", a_path, duration2, str_output );

                using ( Process p = Process.Start( new ProcessStartInfo( str_ffmpeg, ffmpeg_arg ) { CreateNoWindow = true, UseShellExecute = false } ) ) {
                    p.WaitForExit();
                }

                // Polls for the output up to 11 times at 10 ms each; i ends above N only when the
                // file never appeared, roughly 110 ms later.
                int i = 0;
                int N = 10;
                while ( !File.Exists( str_output ) ) {
                    Thread.Sleep( 10 );
                    i++;
                    if ( i > N )
                        break;
                }

                if ( i > N )
                    return false;

                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Any failure, such as a missing ffprobe or output without a duration line, yields 0,
        /// which get_Thumbnail treats as no usable video.
        /// </summary>
        public Double get_Duration( string tmp_A_Path ) {

            double tmp_Duration = 0;

            try {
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

                tmp_Duration = Double.Parse( cut( o ) );
                proc.Dispose();
            } catch {
                tmp_Duration = 0;
            }

            return tmp_Duration;
        }

        string cut( string output ) {
            string str_return_text = "";

            try {
                str_return_text = output;
                // Same parsing as in cls_Thumbnail, except that a failed cut yields 0 instead of
                // 20.
                str_return_text = str_return_text.Substring( str_return_text.IndexOf( "duration" ) + 9 );
                str_return_text = str_return_text.Substring( 0, str_return_text.IndexOf( "\n" ) );
            } catch {
                str_return_text = "0";
            }
            return str_return_text;
        }
    }
}
