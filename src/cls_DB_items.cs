/*
 * Creates the items_data table and inserts, updates and deletes its rows. テーブルの作成 has to run first
 * so that the table exists. アイテムの追加 writes a whole list of cls_Basic items in one transaction, and
 * the ListView-based deletes read a cls_Basic from each selected item's Tag. Updates match rows by
 * playlist name together with either the absolute path or, for thumbnail renames, the order value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VALLATOR
{
    /// <summary>
    /// Writes to the items_data table; each call opens its own connection to the database file
    /// under the user's ApplicationData/VALLATOR folder.
    /// </summary>
    class cls_DB_items
    {
        private string db_folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar + db_BGV;
        /// <summary>
        /// Resolves to ApplicationData\VALLATOR\VALLATOR.db, the same path cls_DB_Playlist reads
        /// from.
        /// </summary>
        private string db_file = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar + db_BGV + Path.DirectorySeparatorChar+db_BGV+".db";
        private const string db_BGV = "VALLATOR";
        private string items_table = "items_data";
        /// <summary>
        /// Counts sqlite_master entries of type 'table' with the given name, using a separate
        /// connection. A count of 0 gives false and any other count gives true.
        /// </summary>
        private bool is_table(string db_file, string db_table)
        {
            bool ans = false;
            using (System.Data.SQLite.SQLiteConnection cnn = new System.Data.SQLite.SQLiteConnection("Data Source=" + db_file))
            {
                cnn.Open();
                using (System.Data.SQLite.SQLiteCommand cmd = cnn.CreateCommand())
                {
                    cmd.CommandText = "select count(*) from sqlite_master where type='table' and name='" + db_table + "';";
                    //データベースをクエリ
                    using (System.Data.SQLite.SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        reader.Read();
                        if (Convert.ToInt32(reader["count(*)"].ToString()) == 0)
                        {
                            //存在しない
                            ans = false;
                        }
                        else
                        {
                            //テーブル存在している
                            ans = true;
                        }
                    }//using SQLiteDataReader
                }//using SQLiteCommand
                cnn.Close();
            }//using SQLiteConnection
            return ans;
        }
        public void テーブルの作成()
        {
            // CreateDirectory does nothing when the folder already exists. It has to run before
            // the connection opens, because SQLite creates a missing database file but not its
            // folder.
            System.IO.Directory.CreateDirectory(db_folder);
            using (System.Data.SQLite.SQLiteConnection cnn = new System.Data.SQLite.SQLiteConnection("Data Source=" + db_file))
            using (System.Data.SQLite.SQLiteCommand cmd = cnn.CreateCommand())
            {
                // Opening the connection creates an empty database file when none exists, so
                // is_table can query it.
                cnn.Open();
                // When the table already exists nothing is created, so repeated calls leave the
                // existing rows untouched.
                if (is_table(db_file, items_table))
                {
                    cnn.Close();
                    return;
                }
                // This column order fixes the indexes that select * uses in cls_DB_Playlist: id 0,
                // t_P_Name 1, t_A_Path 2, t_T_Name 3, colour 4 to 7, i_Heart 8, i_Order 9.
                cmd.CommandText = "create table " + items_table + " ("
                            + "id INTEGER PRIMARY KEY AUTOINCREMENT,"
                            + "t_P_Name TEXT,"
                            + "t_A_Path TEXT,"
                            + "t_T_Name TEXT,"
                            + "i_A INTEGER,"
                            + "i_R INTEGER,"
                            + "i_G INTEGER,"
                            + "i_B INTEGER,"
                            + "i_Heart INTEGER,"
                            + "i_Order INTEGER" + ")";
                cmd.ExecuteNonQuery();
                cnn.Close();
            }
        }

        //アイテムの追加。"プレイリスト名", "絶対パス", "サムネイル名", A, R, G, B("表示色"), "ハート"
        public void アイテムの追加(List<cls_Basic> データ, string 現在のプレイリスト名)
        {

            using (System.Data.SQLite.SQLiteConnection cnn = new System.Data.SQLite.SQLiteConnection("Data Source=" + db_file))
            {
                cnn.Open();
                // All inserts share one transaction. If any row fails, for example because a null
                // サムネイル名 throws on Replace, nothing is committed. An empty list commits no rows.
                using (System.Data.SQLite.SQLiteTransaction transaction = cnn.BeginTransaction())
                {
                    foreach (cls_Basic i_Basic in データ)
                    {
                        using (System.Data.SQLite.SQLiteCommand cmd = cnn.CreateCommand())
                        {
                            // The playlist name comes from the argument, not from each item's
                            // リスト名, and a null name is stored as an empty string. i_Order takes
                            // the item's 順番, and the colour is split into its A, R, G and B bytes.
                            cmd.CommandText =
                                "insert into " + items_table
                                + " (t_A_Path,t_P_Name,t_T_Name,i_A,i_R,i_G,i_B,i_Heart,i_Order) "
                                + "values("
                                + "   '" + i_Basic.絶対パス.Replace("'", "''") + "',"
                                + "   '" + (現在のプレイリスト名 ?? "").Replace("'", "''") + "',"
                                + "   '" + i_Basic.サムネイル名.Replace("'", "''") + "',"
                                + "    " + i_Basic.表示色.A + ","
                                + "    " + i_Basic.表示色.R + ","
                                + "    " + i_Basic.表示色.G + ","
                                + "    " + i_Basic.表示色.B + ","
                                + "    " + i_Basic.ハート + ","
                                + "    " + i_Basic.順番 + " );";
                            cmd.ExecuteNonQuery();
                        }//using SQLiteCommand
                    }//foreach cls_Basic;
                    // Commit is reached only after every insert has succeeded.
                    transaction.Commit();
                }//using SQLiteTransaction
                cnn.Close();
            }//using SQLiteConnection
        }

        //プレイリスト全削除
        public void アイテムの全削除(string h_プレイリスト名)
        {
            using (System.Data.SQLite.SQLiteConnection cnn = new System.Data.SQLite.SQLiteConnection("Data Source=" + db_file))
            {
                cnn.Open();
                using (System.Data.SQLite.SQLiteTransaction transaction = cnn.BeginTransaction())
                using (System.Data.SQLite.SQLiteCommand cmd = cnn.CreateCommand())
                {

                    // One statement removes every row of the named playlist. A name with no rows
                    // deletes nothing.
                    cmd.CommandText = "delete from " + items_table
                        + " where  "
                        + "t_P_Name = '" + h_プレイリスト名.Replace("'", "''") + "'"
                        + ";";
                    cmd.ExecuteNonQuery();
                    transaction.Commit();
                }//using SQLiteTransaction
                cnn.Close();
            }//using SQLiteConnection
        }
        //プレイリスト全部保存
        public void アイテムの全保存(List<cls_Basic> データ, string 現在のプレイリスト名)
        {
            // This only appends. Rows already stored for the playlist stay, so saving the same
            // items twice stores each of them twice unless アイテムの全削除 ran before.
            アイテムの追加(データ, 現在のプレイリスト名);            
        }
        //アイテム名の変更
        public void アイテムのサムネイル名の変更(cls_Basic clb,string s)
        {
            using (System.Data.SQLite.SQLiteConnection cnn = new System.Data.SQLite.SQLiteConnection("Data Source=" + db_file))
            {
                cnn.Open();
                using (System.Data.SQLite.SQLiteTransaction transaction = cnn.BeginTransaction())

                using (System.Data.SQLite.SQLiteCommand cmd = cnn.CreateCommand())
                {
                    // Rows are matched by playlist name and i_Order rather than by path, so every
                    // row in that list with the same order value gets the new thumbnail name.
                    cmd.CommandText = "update " + items_table
                        + " SET "
                        + "t_T_Name "
                        + "= "
                        + "   '" + s.Replace("'", "''") + "'"
                        + " WHERE "
                        + "t_P_Name"
                        + "= "
                        + "   '" + clb.リスト名.Replace("'", "''") + "'"
                        + " and "
                        + "i_Order"
                        + "= "
                        + "    " + clb.順番 + "  "
                        + ";";
                    cmd.ExecuteNonQuery();
                    transaction.Commit();
                }//using SQLiteTransaction
                cnn.Close();
            }//using SQLiteConnection
        }
        //アイテムハートの保存
        public void アイテムのハートの保存(string 現在のプレイリスト名, string 変更前のアイテムの絶対パス, int i_Heart)
        {
            using (System.Data.SQLite.SQLiteConnection cnn = new System.Data.SQLite.SQLiteConnection("Data Source=" + db_file))
            {
                cnn.Open();
                using (System.Data.SQLite.SQLiteTransaction transaction = cnn.BeginTransaction())
                using (System.Data.SQLite.SQLiteCommand cmd = cnn.CreateCommand())
                {

                    // Rows are matched by playlist name and path. The filter t_A_path finds the
                    // column t_A_Path because SQLite column names ignore case.
                    cmd.CommandText = "UPDATE " + items_table + " "
                        + " SET  "
                        + "i_Heart = " + i_Heart + " "
                        + " where  "
                        + "t_P_Name = '" + 現在のプレイリスト名.Replace("'", "''") + "'"
                        + " and  "
                        + "t_A_path = '" + 変更前のアイテムの絶対パス.Replace("'", "''") + "';";
                    cmd.ExecuteNonQuery();
                    transaction.Commit();
                }//using SQLiteTransaction
                cnn.Close();
            }//using SQLiteConnection
        }
        //アイテム色の保存
        public void アイテムの表示色の保存(string 現在のプレイリスト名, string 変更前のアイテムの絶対パス, Color color)
        {
            using (System.Data.SQLite.SQLiteConnection cnn = new System.Data.SQLite.SQLiteConnection("Data Source=" + db_file))
            {
                cnn.Open();
                using (System.Data.SQLite.SQLiteTransaction transaction = cnn.BeginTransaction())
                using (System.Data.SQLite.SQLiteCommand cmd = cnn.CreateCommand())
                {

                    // The colour's bytes (0 to 255) are stored in the four columns that are read
                    // back with Color.FromArgb.
                    cmd.CommandText = "UPDATE " + items_table + " "
                        + " SET  "
                        + "i_A = " + color.A + ", "
                        + "i_R = " + color.R + ", "
                        + "i_G = " + color.G + ", "
                        + "i_B = " + color.B + " "
                        + " where  "
                        + "t_P_Name = '" + 現在のプレイリスト名.Replace("'", "''") + "'"
                        + " and  "
                        + "t_A_path = '" + 変更前のアイテムの絶対パス.Replace("'", "''") + "';";
                    cmd.ExecuteNonQuery();
                    transaction.Commit();
                }//using SQLiteTransaction
                cnn.Close();
            }//using SQLiteConnection
        }
        public void アイテムの削除(ListView.SelectedListViewItemCollection データ)
        {
            using (System.Data.SQLite.SQLiteConnection cnn = new System.Data.SQLite.SQLiteConnection("Data Source=" + db_file))
            {
                cnn.Open();
                using (System.Data.SQLite.SQLiteTransaction transaction = cnn.BeginTransaction())
                {
                    foreach (ListViewItem lvi in データ)
                    {
                        // Each selected item's Tag has to hold a cls_Basic. Any other Tag makes
                        // the cast throw, and the uncommitted transaction is then rolled back when
                        // it is disposed.
                        cls_Basic i_Basic = (cls_Basic)lvi.Tag;
                        using (System.Data.SQLite.SQLiteCommand cmd = cnn.CreateCommand())
                        {
                            // The match uses the thumbnail name and path without the playlist
                            // name, so a row with the same name and path is deleted from every
                            // playlist.
                            cmd.CommandText = "delete from " + items_table
                                + "  where  "
                                + "t_T_Name = '" + i_Basic.サムネイル名.Replace("'", "''") + "'"
                                + "  and  "
                                + "t_A_Path = '" + i_Basic.絶対パス.Replace("'", "''") + "'"
                                + ";";
                            cmd.ExecuteNonQuery();
                        }//using SQLiteCommand
                    }//foreach
                    transaction.Commit();
                }//using SQLiteTransaction
                cnn.Close();
            }//using SQLiteConnection
        }
        public void アイテムの全削除(ListView.SelectedListViewItemCollection データ)
        {
            using (System.Data.SQLite.SQLiteConnection cnn = new System.Data.SQLite.SQLiteConnection("Data Source=" + db_file))
            {
                cnn.Open();
                using (System.Data.SQLite.SQLiteTransaction transaction = cnn.BeginTransaction())
                {
                    foreach (ListViewItem lvi in データ)
                    {
                        // Each selected item causes its whole playlist to be deleted. Several
                        // items from one list repeat the same delete, and the later ones find no
                        // rows.
                        cls_Basic i_Basic = (cls_Basic)lvi.Tag;
                        using (System.Data.SQLite.SQLiteCommand cmd = cnn.CreateCommand())
                        {
                            cmd.CommandText = "delete from " + items_table
                                + " where  "
                                + "t_P_Name = '" + i_Basic.リスト名.Replace("'", "''") + "'"
                                + ";";
                            cmd.ExecuteNonQuery();
                        }//using SQLiteCommand
                    }//foreach
                    transaction.Commit();
                }//using SQLiteTransaction
                cnn.Close();
            }//using SQLiteConnection
        }
    }
}
