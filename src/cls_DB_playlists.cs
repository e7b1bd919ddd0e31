/*
 * Keeps playlist records in one SQLite table in the per-user application data folder, one row per
 * entry holding list name, absolute path, thumbnail name, an ARGB display color, a heart value and
 * an order number. テーブルの作成 has to run before the write methods, because only it creates the folder
 * and the table. プレイリストの一覧を得る checks for the table itself and returns null when it is missing.
 * Every public method opens its own connection, and writes run in a transaction that commits only
 * after all statements succeed. Updates and deletes select rows by t_P_Name, so they touch every
 * row that shares a list name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using System.Data.SQLite;

namespace VALLATOR {
    class cls_DB_playlists {

        private const string db_BGV = "VALLATOR";

        /// <summary>
        /// Folder %AppData%\VALLATOR; テーブルの作成 creates it because opening a SQLite file inside a
        /// missing directory fails.
        /// </summary>
        private string db_folder = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ) + Path.DirectorySeparatorChar + db_BGV;
        /// <summary>
        /// Database path, %AppData%\VALLATOR\VALLATOR.db; it is built apart from db_folder but has
        /// to stay inside it.
        /// </summary>
        private string db_file   = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ) + Path.DirectorySeparatorChar + db_BGV + Path.DirectorySeparatorChar + db_BGV + ".db";

        private string playlists_table = "playlists_data";

        /// <summary>
        /// Asks sqlite_master how many tables carry db_table's name, returning false for 0 and true
        /// otherwise. It opens its own connection on the db_file argument, so a caller may already
        /// hold another connection open.
        /// </summary>
        bool is_table( string db_file, string db_table ) {
            bool st = false;
            string str_Command = "select count(*) from sqlite_master where type='table' and name=@name;";
            using ( SQLiteConnection conn = new SQLiteConnection( "Data Source=" + db_file ) ) {
                conn.Open();
                using ( SQLiteCommand comm = conn.CreateCommand() ) {
                    comm.CommandText = str_Command;
                    comm.Parameters.AddWithValue( "@name", db_table );
                    using ( SQLiteDataReader sdr = comm.ExecuteReader() ) {
                        sdr.Read();
                        // The column is looked up by the literal name count(*), which matches the
                        // unaliased select; adding an alias to the query would break this lookup.
                        if ( Convert.ToInt32( sdr[ "count(*)" ].ToString() ) == 0 ) {
                            st = false;
                        } else {
                            st = true;
                        }
                    }
                }
                conn.Close();
            }
            return st;
        }

        public void テーブルの作成() {
            Directory.CreateDirectory( db_folder );
            using ( SQLiteConnection conn = new SQLiteConnection( "Data Source=" + db_file ) ) {
                using ( SQLiteCommand comm = conn.CreateCommand() ) {
                    conn.Open();
                    // Returns early when the table exists, so repeated calls leave stored rows
                    // untouched.
                    if ( is_table( db_file, playlists_table ) ) {
                        conn.Close();
                        return;
                    }
                    // id is the only key and the other columns accept NULL, yet プレイリストの一覧を得る
                    // parses all six integer columns and expects them filled.
                    comm.CommandText = "create table " + playlists_table +
                        " (" +
                        "id INTEGER PRIMARY KEY AUTOINCREMENT" + "," +
                        "t_P_Name TEXT" + "," + "t_A_Path TEXT" + "," + "t_T_Name TEXT" + "," +
                        "i_A INTEGER" + "," + "i_R INTEGER" + "," + "i_G INTEGER" + "," + "i_B INTEGER" + "," +
                        "i_Heart INTEGER" + "," + "i_Order INTEGER" + ")";
                    comm.ExecuteNonQuery();
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Inserts each item as a new row inside one transaction; if any insert throws, the
        /// transaction is disposed without commit and none of the rows remain. Text fields are
        /// bound as parameters, while the color bytes (0–255), ハート and 順番 are concatenated into the
        /// SQL as numbers.
        /// </summary>
        public void 追加( List<cls_Basic> データ ) {
            using ( SQLiteConnection conn = new SQLiteConnection( "Data Source=" + db_file ) ) {
                conn.Open();
                using ( SQLiteTransaction tr = conn.BeginTransaction() ) {
                    foreach ( cls_Basic data in データ ) {
                        SQLiteCommand comm = conn.CreateCommand();
                        comm.CommandText = "insert into " + playlists_table + " (t_P_Name,t_A_Path,t_T_Name,i_A,i_R,i_G,i_B,i_Heart,i_Order) values(" +
                            "   @p_name," +
                            "   @a_path," +
                            "   @t_name," +
                            "    " + data.表示色.A + "," +
                            "    " + data.表示色.R + "," +
                            "    " + data.表示色.G + "," +
                            "    " + data.表示色.B + "," +
                            "    " + data.ハート + "," +
                            "    " + data.順番 + " );";
                        comm.Parameters.AddWithValue( "@p_name", data.リスト名 );
                        comm.Parameters.AddWithValue( "@a_path", data.絶対パス );
                        comm.Parameters.AddWithValue( "@t_name", data.サムネイル名 );
                        comm.ExecuteNonQuery();
                        comm.Dispose();
                    }
                    tr.Commit();
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Returns null rather than an empty list when the table does not exist, so callers must
        /// check before iterating. There is no ORDER BY, so sorting by 順番 is left to the caller. A
        /// NULL integer column becomes an empty string and makes int.Parse throw.
        /// </summary>
        public List<cls_Basic> プレイリストの一覧を得る() {
            List<cls_Basic> datas = new List<cls_Basic>();
            if ( !is_table( db_file, playlists_table ) )   return null;

            using ( SQLiteConnection conn = new SQLiteConnection( "Data Source=" + db_file ) ) {
                conn.Open();
                using ( SQLiteCommand comm = conn.CreateCommand() ) {
                    comm.CommandText = " select t_P_Name,t_A_Path,t_T_Name,i_A,i_R,i_G,i_B,i_Heart,i_Order from " + playlists_table + ";";
                    using ( SQLiteDataReader sdr = comm.ExecuteReader() ) {
                        while ( sdr.Read() ) {
                            // Values are taken by position in the select list: 0–2 are the texts,
                            // 3–6 are A, R, G, B, and 7–8 are heart and order.
                            cls_Basic data = new cls_Basic(
                                sdr[ 0 ].ToString(),
                                sdr[ 1 ].ToString(),
                                sdr[ 2 ].ToString(),
                                int.Parse( sdr[ 3 ].ToString() ),
                                int.Parse( sdr[ 4 ].ToString() ),
                                int.Parse( sdr[ 5 ].ToString() ),
                                int.Parse( sdr[ 6 ].ToString() ),
                                int.Parse( sdr[ 7 ].ToString() ),
                                int.Parse( sdr[ 8 ].ToString() )
                                );
                            datas.Add( data );
                        }
                    }
                }
                conn.Close();
            }
            return datas;
        }

        public void プレイリストの追加( List<cls_Basic> データ ) {
            using ( SQLiteConnection conn = new SQLiteConnection( "Data Source=" + db_file ) ) {
                conn.Open();
                using ( SQLiteTransaction tr = conn.BeginTransaction() ) {
                    foreach ( cls_Basic data in データ ) {
                        SQLiteCommand comm = conn.CreateCommand();
                        // Same insert as 追加 with path and name listed in the other order; the
                        // values still land in the right columns because each parameter is bound
                        // by name.
                        comm.CommandText = "insert into " + playlists_table + " (t_A_Path,t_P_Name,t_T_Name,i_A,i_R,i_G,i_B,i_Heart,i_Order) values(" + 
                            "   @a_path," +
                            "   @p_name," +
                            "   @t_name," +
                            "    " + data.表示色.A + "," +
                            "    " + data.表示色.R + "," +
                            "    " + data.表示色.G + "," +
                            "    " + data.表示色.B + "," +
                            "    " + data.ハート + "," +
                            "    " + data.順番 + " );";
                        comm.Parameters.AddWithValue( "@a_path", data.絶対パス );
                        comm.Parameters.AddWithValue( "@p_name", data.リスト名 );
                        comm.Parameters.AddWithValue( "@t_name", data.サムネイル名 );
                        comm.ExecuteNonQuery();
                        comm.Dispose();
                    }
                    tr.Commit();
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Empties the table but keeps it, so later inserts work without calling テーブルの作成 again.
        /// </summary>
        public void プレイリストの全削除() {
            using ( SQLiteConnection conn = new SQLiteConnection( "Data Source=" + db_file ) ) {
                conn.Open();
                using ( SQLiteTransaction tr = conn.BeginTransaction() ) {
                    using ( SQLiteCommand comm = conn.CreateCommand() ) {
                        comm.CommandText = "delete from " + playlists_table + ";";
                        comm.ExecuteNonQuery();
                    }
                    tr.Commit();
                }
                conn.Close();
            }
        }

        public void プレイリストの全保存( List<cls_Basic> データ ) {
            // Only appends; to replace the stored set, call プレイリストの全削除 first, otherwise the
            // existing rows stay and entries repeat.
            プレイリストの追加( データ );
        }

        public void プレイリストのサムネイル名の変更( cls_Basic clb, string s ) {
            using ( SQLiteConnection conn = new SQLiteConnection( "Data Source=" + db_file ) ) {
                conn.Open();
                using ( SQLiteTransaction tr = conn.BeginTransaction() ) {
                    using ( SQLiteCommand comm = conn.CreateCommand() ) {
                        // Sets s on every row whose t_P_Name equals clb.リスト名, not on a single row,
                        // since the match is by list name rather than id; a name with no rows
                        // updates nothing and raises no error.
                        comm.CommandText =
                            "update " + playlists_table + " SET t_T_Name =    @t_name" +
                            " WHERE t_P_Name =    @p_name ;";
                        comm.Parameters.AddWithValue( "@t_name", s );
                        comm.Parameters.AddWithValue( "@p_name", clb.リスト名 );
                        comm.ExecuteNonQuery();
                    }
                    tr.Commit();
                }
                conn.Close();
            }
        }

        public void プレイリストのハートの保存( string 現在のプレイリスト名, int i_Heart ) {
            using ( SQLiteConnection conn = new SQLiteConnection( "Data Source=" + db_file ) ) {
                conn.Open();
                using ( SQLiteTransaction tr = conn.BeginTransaction() ) {
                    using ( SQLiteCommand comm = conn.CreateCommand() ) {
                        // i_Heart goes into the SQL text as a number; 順番に従ってリストビューに全ファイルを表示 checks
                        // an item only when ハート is exactly 1.
                        comm.CommandText = "UPDATE " + playlists_table +
                                    "  SET  i_Heart = " + i_Heart +
                                    "  where  t_P_Name = @p_name ;";
                        comm.Parameters.AddWithValue( "@p_name", 現在のプレイリスト名 );
                        comm.ExecuteNonQuery();
                    }
                    tr.Commit();
                }
                conn.Close();
            }
        }

        public void プレイリストの表示色の保存( string 現在のプレイリスト名, Color color ) {
            using ( SQLiteConnection conn = new SQLiteConnection( "Data Source=" + db_file ) ) {
                conn.Open();
                using ( SQLiteTransaction tr = conn.BeginTransaction() ) {
                    using ( SQLiteCommand comm = conn.CreateCommand() ) {
                        // Stores the four channels as separate integers, for example opaque red
                        // gives i_A=255, i_R=255, i_G=0, i_B=0, on every row with that list name.
                        comm.CommandText = "UPDATE " + playlists_table +
                                    "  SET  i_A = " + color.A +
                                    ", i_R = " + color.R +
                                    ", i_G = " + color.G +
                                    ", i_B = " + color.B +
                                    "  where  t_P_Name = @p_name ;";
                        comm.Parameters.AddWithValue( "@p_name", 現在のプレイリスト名 );
                        comm.ExecuteNonQuery();
                    }
                    tr.Commit();
                }
                conn.Close();
            }
        }

        // リストビュー用
        public void プレイリストの削除( ListView.SelectedListViewItemCollection データ ) {
            using ( SQLiteConnection conn = new SQLiteConnection( "Data Source=" + db_file ) ) {
                conn.Open();
                using ( SQLiteTransaction tr = conn.BeginTransaction() ) {
                    // Each item's Tag has to hold a cls_Basic, as set by 順番に従ってリストビューに全ファイルを表示;
                    // any other Tag makes the cast throw and rolls back the whole delete. Deleting
                    // by リスト名 removes every row with that name, so a second selected item with the
                    // same name affects no rows.
                    foreach ( object data in データ ) {
                        cls_Basic st = (cls_Basic)( (ListViewItem)data ).Tag;
                        using ( SQLiteCommand comm = conn.CreateCommand() ) {
                            comm.CommandText = "delete from " + playlists_table + "  where  t_P_Name = @p_name;";
                            comm.Parameters.AddWithValue( "@p_name", st.リスト名 );
                            comm.ExecuteNonQuery();
                        }
                    }
                    tr.Commit();
                }
                conn.Close();
            }
        }

        static cls_Sub_Routine Sub = new cls_Sub_Routine();
    }
}
