/*
 * Copies a polyline's points into a new list, or into a new array with one item inserted at the
 * given index; neither method changes the polyline itself.
 */
using Pulse.Graphics;
using System.Collections.Generic;

namespace ReelEngine.Utils
{
    public static class PolylineDataExtentions
    {
        public static List<PolylineDataItem> Clone(this PolylineData polyline)
        {
            return new List<PolylineDataItem>(polyline.Points);
        }

        public static PolylineDataItem[] Insert(this PolylineData polyline, int index, PolylineDataItem item)
        {
            var list = new List<PolylineDataItem>(polyline.Points);
            list.Insert(index, item);
            return list.ToArray();
        }
    }
}
