/*
 * Makes media files for tests and reads back the program's saved rows. Jpeg draws a two-colour
 * bitmap, saves it as JPEG with GDI+ and splices in a hand-built TIFF block as an Exif APP1
 * segment. Video, LongTitledVideo and Music run the ffmpeg program on its lavfi test sources. Rows
 * opens VALLATOR.db in UI.DataFolder with a new SQLite connection on each call.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace VALLATOR.Tests
{
    /// <summary>Media made for a test, and the rows the program saved.</summary>
    static class Media
    {
        /// <summary>
        /// A 64x32 JPEG, red on its left half and blue on its right, with an APP1 Exif segment
        /// holding Orientation (0x112) and, when given, DateTimeOriginal (0x9003).
        /// </summary>
        public static string Jpeg(string folder, string name, int orientation, string dateTimeOriginal = null)
        {
            byte[] jpeg;
            using (Bitmap bmp = new Bitmap(64, 32))
            using (Graphics g = Graphics.FromImage(bmp))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.Blue);
                // The left 32 columns become red and the rest stays blue.
                g.FillRectangle(Brushes.Red, 0, 0, 32, 32);
                bmp.Save(ms, ImageFormat.Jpeg);
                jpeg = ms.ToArray();
            }
            // II and 42 ('*') form the little-endian TIFF header; the writers below rely on
            // BitConverter giving little-endian bytes.
            List<byte> tiff = new List<byte>(Encoding.ASCII.GetBytes("II*\0"));
            Action<int> u16 = v => tiff.AddRange(BitConverter.GetBytes((ushort)v));
            Action<int> u32 = v => tiff.AddRange(BitConverter.GetBytes((uint)v));
            bool date = dateTimeOriginal != null;
            // IFD0 starts at offset 8, right after this header.
            u32(8);
            u16(date ? 2 : 1);
            // Orientation is a SHORT (type 3) with count 1, so its value fills the first two bytes
            // of the four-byte value field and a zero pads the rest.
            u16(0x112); u16(3); u32(1); u16(orientation); u16(0);
            // Tag 0x8769 is a LONG pointer to the Exif IFD: the 8-byte header, a 2-byte entry
            // count, two 12-byte entries and a 4-byte next-IFD link give offset 38.
            if (date) { u16(0x8769); u16(4); u32(1); u32(8 + 2 + 24 + 4); }
            u32(0);
            if (date)
            {
                u16(1);
                // DateTimeOriginal is ASCII with count 20, the Exif date form plus its NUL; that
                // is too long to fit in the entry, so the text goes at 38 + 2 + 12 + 4 = 56, just
                // after this IFD.
                u16(0x9003); u16(2); u32(20); u32(8 + 2 + 24 + 4 + 2 + 12 + 4);
                u32(0);
                tiff.AddRange(Encoding.ASCII.GetBytes(dateTimeOriginal + "\0"));
            }
            List<byte> app1 = new List<byte> { 0xFF, 0xE1 };
            // The length counts its own two bytes, the six bytes of Exif\0\0 and the TIFF block;
            // without a date the block is 8+2+12+4=26 bytes, giving 34.
            int length = 2 + 6 + tiff.Count;
            // The high byte is written first, as JPEG segment lengths are big-endian.
            app1.Add((byte)(length >> 8)); app1.Add((byte)length);
            app1.AddRange(Encoding.ASCII.GetBytes("Exif\0\0"));
            app1.AddRange(tiff);
            // After SOI, and after APP0 where there is one.
            int at = 2;
            // An APP0 length counts its own two bytes, so the segment ends at 2 + 2 + length; a
            // length of 16 puts the insert at 20.
            if (jpeg[2] == 0xFF && jpeg[3] == 0xE0) at = 4 + (jpeg[4] << 8 | jpeg[5]);
            List<byte> file = new List<byte>(jpeg);
            file.InsertRange(at, app1);
            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path, file.ToArray());
            return path;
        }

        /// <summary>A 12 s test-pattern video, or 3 s of a 440 Hz tone, made by ffmpeg.</summary>
        public static string Video(string folder, string name)
        {
            // A testsrc of 12 seconds at 10 frames a second makes 120 frames of 160x120.
            return Ffmpeg(folder, name, "-f lavfi -i testsrc=duration=12:size=160x120:rate=10");
        }

        /// <summary>The same video with a title of 2000 lines, which ffprobe prints on its error output (some 150 KB).</summary>
        public static string LongTitledVideo(string folder, string name)
        {
            string meta = Path.Combine(folder, name + ".ffmetadata");
            // A backslash before each newline keeps the ffmetadata value going, so all the lines
            // form one title.
            File.WriteAllText(meta, ";FFMETADATA1\ntitle=" + new StringBuilder().Insert(0, new string('a', 50) + "\\\n", 2000) + "a\n");
            // -map_metadata 1 copies the metadata of the second input, the ffmetadata file, into
            // the output.
            return Ffmpeg(folder, name, "-f lavfi -i testsrc=duration=12:size=160x120:rate=10 -f ffmetadata -i \"" + meta + "\" -map_metadata 1");
        }

        public static string Music(string folder, string name)
        {
            return Ffmpeg(folder, name, "-f lavfi -i sine=frequency=440:duration=3");
        }

        static string Ffmpeg(string folder, string name, string input)
        {
            string path = Path.Combine(folder, name);
            // -v error limits ffmpeg's log to errors and -y overwrites an existing file; the
            // output path is quoted in case it has spaces.
            ProcessStartInfo psi = new ProcessStartInfo("/usr/bin/ffmpeg", "-v error -y " + input + " \"" + path + "\"") { UseShellExecute = false };
            using (Process p = Process.Start(psi)) p.WaitForExit();
            return path;
        }

        /// <summary>Rows of a table as "column=value" maps, in rowid order.</summary>
        public static List<Dictionary<string, string>> Rows(string table)
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            using (SQLiteConnection cnn = new SQLiteConnection("Data Source=" + Path.Combine(UI.DataFolder, "VALLATOR.db")))
            {
                cnn.Open();
                using (SQLiteCommand cmd = cnn.CreateCommand())
                {
                    cmd.CommandText = "select * from " + table + " order by id";
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            Dictionary<string, string> row = new Dictionary<string, string>();
                            // Each value becomes its ToString text, so a number reads as "1" and a
                            // NULL as an empty string.
                            for (int i = 0; i < r.FieldCount; i++) row[r.GetName(i)] = r[i].ToString();
                            rows.Add(row);
                        }
                    }
                }
            }
            return rows;
        }
    }
}
