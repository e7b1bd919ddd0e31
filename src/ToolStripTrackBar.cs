/*
 * Puts a TrackBar with no tick marks in a tool strip and passes its Maximum, Value and
 * ValueChanged through, re-raising the event with this item as sender.
 */
using System;
using System.Windows.Forms;

namespace VALLATOR
{
    /// <summary>
    /// ステータスバーに置くトラックバー
    /// </summary>
    public class ToolStripTrackBar : ToolStripControlHost
    {
        public ToolStripTrackBar() : base(new TrackBar())
        {
            // With AutoSize off, the bar takes the size the host gives it.
            TrackBar.AutoSize = false;
            TrackBar.TickStyle = TickStyle.None;
            TrackBar.ValueChanged += (sender, e) => ValueChanged?.Invoke(this, e);
        }

        private TrackBar TrackBar
        {
            get { return (TrackBar)Control; }
        }

        public int Maximum
        {
            get { return TrackBar.Maximum; }
            set { TrackBar.Maximum = value; }
        }

        public int Value
        {
            get { return TrackBar.Value; }
            // TrackBar throws ArgumentOutOfRangeException for a value outside Minimum to Maximum,
            // so set Maximum first.
            set { TrackBar.Value = value; }
        }

        //値が変わった時
        public event EventHandler ValueChanged;
    }
}
