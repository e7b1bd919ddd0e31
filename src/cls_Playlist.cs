/*
 * Extends cls_Basic with the extra per-file fields used for display and playback, and supports
 * copying an entry.
 */
using System;
using System.Drawing;

namespace VALLATOR {
    /// <summary>
    /// ListView上表示させるデータ
    /// </summary>
    internal class cls_Playlist : cls_Basic, ICloneable {
        public DateTime 作成日時 { get; set; }
        public int 重要度 { get; set; }
        public double 再生開始位置 { get; set; }
        public double 再生開始位置割合 { get; set; }
        public string T_Path { get; set; } = "";
        public string 分類 { get; set; } = "";

        #region コピー
        /// <summary>
        /// MemberwiseClone makes a shallow copy, so any reference-type members are shared with the
        /// original.
        /// </summary>
        public new cls_Playlist Clone() {
            return (cls_Playlist)this.MemberwiseClone();
        }
        object ICloneable.Clone() {
            return this.Clone();
        }
        #endregion
        /// <summary>
        /// String conversions of an entry show its サムネイル名.
        /// </summary>
        public override string ToString() {
            return サムネイル名;
        }

        /// <summary>
        /// 順番まで決定するときに使う
        /// </summary>
        public cls_Playlist( string h_絶対パス, string h_所属プレイリスト名, string h_サムネイル名, Color h_表示色, int h_ハート, int h_順番, string h_ファイル日付 ) {
            // Properties declared in this class keep their defaults here; T_Path and 分類 start as
            // empty strings.
            リスト名 = h_所属プレイリスト名;
            絶対パス = h_絶対パス;
            サムネイル名 = h_サムネイル名;
            表示色 = h_表示色;
            ハート = h_ハート;
            順番 = h_順番;
            ファイル日付 = h_ファイル日付;
        }
    }
}
