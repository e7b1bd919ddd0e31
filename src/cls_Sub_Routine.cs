/*
 * Helper routines for playlist files: building a playlist sorted by stored order, turning entries
 * into ListView items, and cutting file and list names out of paths. The ordered fetch reads a
 * playlist and a view list through cls_DB_Playlist, copies order, color and heart from matching
 * view entries, and then sorts, so view values override the playlist's own wherever both exist.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VALLATOR {
    internal class cls_Sub_Routine {

        const string App_Name = "VALLATOR";

        /// <summary>
        /// 指定プレイリストのファイルを順番に従って全取得
        /// </summary>
        public List<cls_Playlist> 順番に従って指定プレイリストのファイルの全取得( string h_プレイリスト名 ) {
            List<cls_Playlist> 戻り値 = new List<cls_Playlist>();

            List<cls_Playlist> プレイリスト = new List<cls_Playlist>();
            foreach ( cls_Playlist data in new cls_DB_Playlist().プレイリストの一覧を得る( h_プレイリスト名 ) ) {
                プレイリスト.Add( data );
            }
            List<cls_Playlist> ビュー = new cls_DB_Playlist().ビューの一覧を得る();
            if ( ビュー != null ) {
                foreach ( cls_Playlist data1 in プレイリスト ) {
                    foreach ( cls_Playlist data2 in ビュー ) {
                        // A pair matches only when both サムネイル名 and 絶対パス are equal; when several
                        // view entries match, the values of the last one remain.
                        if ( data1.サムネイル名 == data2.サムネイル名 && data1.絶対パス == data2.絶対パス ) {
                            data1.順番 = data2.順番;
                            data1.表示色 = data2.表示色;
                            data1.ハート = data2.ハート;
                        }
                    }
                }
            }

            // OrderBy is stable, so entries with equal 順番 keep the order in which they were read.
            foreach ( cls_Playlist x in プレイリスト.OrderBy( x => x.順番 ) ) {
                戻り値.Add( x );
            }

            return 戻り値;
        }

        public bool is_Folder( string path ) {
            if ( Directory.Exists( path ) ) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the last path segment without its final extension, e.g. C:\dir\movie.mp4 gives
        /// movie. A name with no dot makes Substring throw, and the catch keeps the whole name; a
        /// path with no separator gives an empty string.
        /// </summary>
        public string get_リスト名( string path ) {
            string str_return_text = "";
            if ( path.LastIndexOf( Path.DirectorySeparatorChar ) == -1 ) {
                return str_return_text;
            }
            string s = path.Substring( path.LastIndexOf( Path.DirectorySeparatorChar ) + 1 );
            try {
                s = s.Substring( 0, s.LastIndexOf( "." ) );
            } catch { }

            str_return_text = s;
            return str_return_text;
        }

        /// <summary>
        /// Like get_リスト名 but keeps the extension, e.g. C:\dir\movie.mp4 gives movie.mp4.
        /// </summary>
        public string get_ショートファイル名( string path ) {
            string str_return_text = "";

            if ( path.LastIndexOf( Path.DirectorySeparatorChar ) == -1 ) {
                return str_return_text;
            }

            str_return_text = path.Substring( path.LastIndexOf( Path.DirectorySeparatorChar ) + 1 );

            return str_return_text;
        }

        public DateTime get_作成日時( string path ) {
            FileInfo file = new FileInfo( path );
            return file.CreationTime;
        }

        /// <summary>
        /// 全データをリストビューに表示する
        /// </summary>
        public List<ListViewItem> 順番に従ってリストビューに全ファイルを表示( List<cls_Playlist> 全データ, string h_プレイリスト名 ) {
            //再生順次用形式からリスト用形式に変換
            List<ListViewItem> 戻り値 = new List<ListViewItem>();

            foreach ( cls_Playlist data in 全データ ) {
                //リスト用形式内にセットする
                ListViewItem listitem = new ListViewItem();
                listitem.Text = data.サムネイル名;
                listitem.Tag = data;                    //データをタグに仕込んで置く
                // Only a ハート of exactly 1 checks the box; any other value leaves it unchecked.
                if ( data.ハート == 1 ) {             //ハートのチェックを入れる
                    listitem.Checked = true;
                } else {
                    listitem.Checked = false;
                }
                listitem.ForeColor = data.表示色;   //Colorは公開メンバー

                //リスト用形式を追加する
                戻り値.Add( listitem );
            }
            return 戻り値;
        }

        /// <summary>指定したフォルダ類に存在するすべてのファイルを取得する</summary>
        public string[] get_All_Files( string a_path ) {
            // Searches every subfolder; any exception, such as a missing or unreadable folder,
            // discards all results and returns an empty array.
            string[] files = new string[0];
            try {
                string search_pattern = "*.*";
                files = Directory.GetFiles( a_path, search_pattern, SearchOption.AllDirectories );
            } catch ( Exception ) {
            }
            return files;
        }
    }
}
