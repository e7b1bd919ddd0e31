/*
 * Reads and updates playlist rows in the SQLite table items_data, stored in VALLATOR.db inside a
 * VALLATOR folder under ApplicationData. Each public method opens its own connection, runs its
 * statement and closes it again. The updates run inside a transaction and match rows by playlist
 * name and, for item changes, also by absolute path. The reads turn each row into a cls_Playlist
 * built from the columns t_A_Path, t_P_Name, t_T_Name, the four colour columns, i_Heart and
 * i_Order. Strings are put into the SQL text with their single quotes doubled.
 */
using System;
using System.Collections.Generic;

namespace VALLATOR
{
    class cls_DB_Playlist
    {
        private string db_folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + System.IO.Path.DirectorySeparatorChar + db_BGV;
        /// <summary>
        /// Resolves to ApplicationData\VALLATOR\VALLATOR.db, the same file that cls_DB_items builds
        /// its path to, so both classes work on one database.
        /// </summary>
        private string db_file = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + System.IO.Path.DirectorySeparatorChar + db_BGV + System.IO.Path.DirectorySeparatorChar + db_BGV + ".db";
        private const string db_BGV = "VALLATOR";
        private string items_table = "items_data";
        static cls_Sub_Routine Sub = new cls_Sub_Routine();
        /// <summary>
        /// Counts the entries in sqlite_master whose type is 'table' and whose name is db_table. A
        /// count of 0 gives false and any other count gives true. The table name is inserted as is,
        /// without its quotes doubled.
        /// </summary>
        private bool is_table(string db_file, string db_table)
        {
            bool ans=false;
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
                        // The count is read by its column name "count(*)" and converted from text.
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
        //プレイリストの一覧を得る---------------------------------------
        public List<cls_Playlist> プレイリストの一覧を得る(string h_プレイリスト名)
        {
            List<cls_Playlist> ans = new List<cls_Playlist>();
            using (System.Data.SQLite.SQLiteConnection cnn = new System.Data.SQLite.SQLiteConnection("Data Source=" + db_file))
            {
                cnn.Open();
                using (System.Data.SQLite.SQLiteCommand cmd = cnn.CreateCommand())
                {
                    // select * returns the columns in table order: id, t_P_Name, t_A_Path,
                    // t_T_Name, i_A, i_R, i_G, i_B, i_Heart, i_Order. The indexes used below
                    // therefore skip 0, which is id.
                    cmd.CommandText = " select * from " + items_table
                        + " where t_P_Name = '" + h_プレイリスト名.Replace("'", "''") + "';";
                    //データベースをクエリ
                    using (System.Data.SQLite.SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Index 2 (path) comes before index 1 (playlist name), which matches
                            // the argument order in ビューの一覧を得る. Columns 4 to 7 become alpha, red,
                            // green and blue, and Color.FromArgb throws if any of them is outside
                            // 0 to 255. A NULL column becomes "" through ToString, and int.Parse
                            // then throws.
                            cls_Playlist i = new cls_Playlist(
                                reader[2].ToString(),
                                reader[1].ToString(),
                                reader[3].ToString(),
                                    System.Drawing.Color.FromArgb(
                                    int.Parse(reader[4].ToString()),
                                    int.Parse(reader[5].ToString()),
                                    int.Parse(reader[6].ToString()),
                                    int.Parse(reader[7].ToString()))
                                , int.Parse(reader[8].ToString()),
                                int.Parse(reader[9].ToString()),""
                                );
                            ans.Add(i);
                        }//while reader
                    }//using SQLiteDataReader
                }//using SQLiteCommand
                cnn.Close();
            }//using SQLiteConnection
            return ans;
        }
        //ビューの一覧を得る---------------------------------------
        public List<cls_Playlist> ビューの一覧を得る()
        {
            List<cls_Playlist> ans = new List<cls_Playlist>();
            // This method checks for the table first and returns null, not an empty list, when
            // items_data does not exist yet. Callers therefore see null before the table is
            // created and an empty list when it holds no rows.
            if (!is_table(db_file, items_table))
            {
                return null;
            }
            using (System.Data.SQLite.SQLiteConnection cnn = new System.Data.SQLite.SQLiteConnection("Data Source=" + db_file))
            {
                cnn.Open();
                using (System.Data.SQLite.SQLiteCommand cmd = cnn.CreateCommand())
                {
                    // Naming the columns puts the path at index 0, so these indexes differ from
                    // the select * query above while the constructor gets the same values in the
                    // same order.
                    cmd.CommandText = " select t_A_Path,t_P_Name,t_T_Name,i_A,i_R,i_G,i_B,i_Heart,i_Order from " + items_table+";";
                    //データベースをクエリ
                    using (System.Data.SQLite.SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        // The query has no filter, so rows from every playlist are returned.
                        while (reader.Read())
                        {
                            cls_Playlist i = new cls_Playlist(
                                reader[0].ToString(),
                                reader[1].ToString(),
                                reader[2].ToString(),
                                    System.Drawing.Color.FromArgb(
                                    int.Parse(reader[3].ToString()),
                                    int.Parse(reader[4].ToString()),
                                    int.Parse(reader[5].ToString()),
                                    int.Parse(reader[6].ToString()))
                                , int.Parse(reader[7].ToString()),
                                int.Parse(reader[8].ToString()),""
                                );
                            ans.Add(i);
                        }//while reader
                    }//using SQLiteDataReader
                }//using SQLiteCommand
                cnn.Close();
            }//using SQLiteConnection
            return ans;
        }
        //プレイリストの変更
        public void プレイリストの変更(string 変更前のプレイリスト名,string 変更後のプレイリスト名)
        {
            using (System.Data.SQLite.SQLiteConnection cnn = new System.Data.SQLite.SQLiteConnection("Data Source=" + db_file))
            {
                cnn.Open();
                using (System.Data.SQLite.SQLiteTransaction transaction = cnn.BeginTransaction())
                using (System.Data.SQLite.SQLiteCommand cmd = cnn.CreateCommand())
                {

                    // Renames a playlist by rewriting t_P_Name on all of its rows. If rows with
                    // the new name already exist, the two playlists end up under one name.
                    cmd.CommandText = "UPDATE " + items_table + " "
                        + "SET  " 
                        + "t_P_Name = '" + 変更後のプレイリスト名.Replace("'", "''") + "' " 
                        + "where  "
                        + "t_P_Name = '" + 変更前のプレイリスト名.Replace("'", "''") +"';";
                    // When no row has the old name, the statement succeeds and changes nothing.
                    cmd.ExecuteNonQuery();
                    // If ExecuteNonQuery throws, Commit is skipped, and disposing the uncommitted
                    // transaction rolls it back.
                    transaction.Commit();
                }//using SQLiteTransaction
                cnn.Close();
            }//using SQLiteConnection
        }
        //アイテムの変更--------------------------------------------------
        public void アイテムの変更(string 現在のプレイリスト名, string 変更前のアイテムの絶対パス, string 変更後のアイテム名)
        {
            using (System.Data.SQLite.SQLiteConnection cnn = new System.Data.SQLite.SQLiteConnection("Data Source=" + db_file))
            {
                cnn.Open();
                using (System.Data.SQLite.SQLiteTransaction transaction = cnn.BeginTransaction())
                using (System.Data.SQLite.SQLiteCommand cmd = cnn.CreateCommand())
                {

                    // Sets t_T_Name on the rows that match both the playlist name and the path.
                    // The filter t_A_path finds the column t_A_Path because SQLite column names
                    // ignore case. If the same path appears more than once in a playlist, every
                    // matching row is renamed.
                    cmd.CommandText = "UPDATE " + items_table + " "
                        + "SET  "
                        + "t_T_Name = '" + 変更後のアイテム名.Replace("'", "''") + "' "
                        + "where  "
                        + "t_P_Name = '" + 現在のプレイリスト名.Replace("'", "''") + "' and "
                        + "t_A_path = '" + 変更前のアイテムの絶対パス.Replace("'", "''") + "';";
                    cmd.ExecuteNonQuery();
                    transaction.Commit();
                }//using SQLiteTransaction
                cnn.Close();
            }//using SQLiteConnection
        }
        //アイテム色の変更
        public void アイテムの色の変更(string 現在のプレイリスト名, string 変更前のアイテムの絶対パス, System.Drawing.Color 変更後の色)
        {
            using (System.Data.SQLite.SQLiteConnection cnn = new System.Data.SQLite.SQLiteConnection("Data Source=" + db_file))
            {
                cnn.Open();
                using (System.Data.SQLite.SQLiteTransaction transaction = cnn.BeginTransaction())
                using (System.Data.SQLite.SQLiteCommand cmd = cnn.CreateCommand())
                {

                    // Each colour component is a byte from 0 to 255 and is written as a plain
                    // integer into the columns that the reads pass back to Color.FromArgb.
                    cmd.CommandText = "UPDATE " + items_table + " "
                        + "SET  "
                        + "i_A = " + 変更後の色.A + ", "
                        + "i_R = " + 変更後の色.R + ", "
                        + "i_G = " + 変更後の色.G + ", "
                        + "i_B = " + 変更後の色.B + " "
                        + "where  "
                        + "t_P_Name = '" + 現在のプレイリスト名.Replace("'", "''") + "' and "
                        + "t_A_path = '" + 変更前のアイテムの絶対パス.Replace("'", "''") + "';";
                    cmd.ExecuteNonQuery();
                    transaction.Commit();
                }//using SQLiteTransaction
                cnn.Close();
            }//using SQLiteConnection
        }
        //アイテムハートの変更
        public void アイテムのハートの変更(string 現在のプレイリスト名, string 変更前のアイテムの絶対パス, int i_Heart)
        {
            using (System.Data.SQLite.SQLiteConnection cnn = new System.Data.SQLite.SQLiteConnection("Data Source=" + db_file))
            {
                cnn.Open();
                using (System.Data.SQLite.SQLiteTransaction transaction = cnn.BeginTransaction())
                using (System.Data.SQLite.SQLiteCommand cmd = cnn.CreateCommand())
                {

                    // Only i_Heart changes; the int is written directly into the SQL text, and
                    // rows are matched by playlist name and path as in the other item updates.
                    cmd.CommandText = "UPDATE " + items_table + " "
                        + "SET  "
                        + "i_Heart = " + i_Heart + " "
                        + "where  "
                        + "t_P_Name = '" + 現在のプレイリスト名.Replace("'", "''") + "' and "
                        + "t_A_path = '" + 変更前のアイテムの絶対パス.Replace("'", "''") + "';";
                    cmd.ExecuteNonQuery();
                    transaction.Commit();
                }//using SQLiteTransaction
                cnn.Close();
            }//using SQLiteConnection
        }
    }
}
