using Pulse.Graphics;
using System.Collections.Generic;

namespace ReelEngine.GameComponents
{
    /// <summary>
    /// Win-line polyline that also keeps the line index given at construction.
    /// </summary>
    public class SlotWinLine : Polyline
    {
        private readonly int _index;

        public SlotWinLine(List<PolylineDataItem> data, float lineWidth, int index, bool isClosed = false) :
          base(lineWidth, isClosed, data.ToArray())
        {
            _index = index;
        }

        /// <summary>
        /// Column index in two dimensional array with icons. Note that index may be -1 if line index doesn't intersect with reels lines.
        /// </summary>
        public int LineIndex
        {
            get
            {
                return _index;
            }
        }
    }
}
