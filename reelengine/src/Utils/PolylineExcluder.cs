/*
 * Hides the parts of one polyline that lie inside another. Exclude builds a working list from the
 * first line and walks its segments. For each segment it finds where the segment crosses the
 * second line's segments, then inserts points at those crossings, switching item colours between
 * the line colour and Transparent. Crossings are counted in _intersectCount, so an odd crossing
 * starts a hidden stretch and an even one ends it. The head and tail checks set up this count when
 * an end of the first line lies inside the second line's bounding box.
 */
using System;
using System.Collections.Generic;
using Pulse;
using Pulse.Graphics;

namespace ReelEngine.Utils
{
    public class PolylineExcluder
    {
        /// <summary>
        /// Maps crossing points already handled to whether the second line's segment there is
        /// vertical; AddTransparent reads that flag to pick the mirror axis.
        /// </summary>
        private readonly Dictionary<Vector2D, bool> _intersectionsCache;
        private readonly PointerComparer _comparer;

        private List<PolylineDataItem> _first;
        private PolylineData _second;
        private readonly Color _lineColor;
        /// <summary>
        /// Odd after a crossing means the first line is now inside the second, even means outside;
        /// CheckHeadOverlap starts it at 1.
        /// </summary>
        private int _intersectCount;
        
        private PolylineExcluder(PolylineData firstLineData, PolylineData secondLineData)
        {
            _comparer = new PointerComparer();
            _intersectionsCache = new Dictionary<Vector2D, bool>(new PointerQualityComparer());
            _first = firstLineData.Clone();
            _second = secondLineData;
            _intersectCount = 0;
            // Requires at least one point; this colour is restored on the point inserted where a
            // hidden stretch ends.
            _lineColor = firstLineData.Points[0].Color;
        }

        #region Public
        
        public static PolylineData Exclude(PolylineData firstLineData, PolylineData secondLineData)
        {
            var polylineExcluder = new PolylineExcluder(firstLineData, secondLineData);
            return polylineExcluder.ExcludeInternal();
        }
        #endregion

        #region Lines exclusion
        
        private void CheckHeadOverlap()
        {
            var bounding = BoundingRect(_second);
            // InBounding is strict, so a start point exactly on the box edge counts as outside.
            if (InBounding(_first[0].Point, bounding))
            {
                _first[0] = new PolylineDataItem {Point = _first[0].Point, Color = Color.Transparent};
                _intersectCount = 1;
            }
        }

        private void CheckTailOverlap()
        {
            var bounding = BoundingRect(_second);
            if (InBounding(_first[_first.Count - 1].Point, bounding))
            {
                // Needs at least two points; hiding the next-to-last item hides the final segment,
                // which ends in the box.
                var item = _first[_first.Count - 2];
                _first[_first.Count - 2] = new PolylineDataItem {Point = item.Point, Color = Color.Transparent};
            }
        }
        
        private List<Vector2D> GetIntersections(PolylineDataItem start, PolylineDataItem end)
        {
            var i = 0;
            var intersections = new List<Vector2D>();
            while (i < _second.Points.Length - 1)
            {
                Vector2D intersec;
                // Segments whose start item is already Transparent are not tested.
                if (!start.Color.Equals(Color.Transparent) &&
                    Intersection(start.Point, end.Point, _second.Points[i].Point, _second.Points[i + 1].Point, out intersec))
                {
                    // Without this check, a segment starting at an inserted crossing would find
                    // that same crossing again at its own start.
                    if (!_intersectionsCache.ContainsKey(intersec))
                    {
                        intersections.Add(intersec);
                        _intersectionsCache.Add(intersec, Math.Abs(_second.Points[i].Point.X - _second.Points[i + 1].Point.X) < float.Epsilon);
                    }
                }
                i++;
            }
            return intersections;
        }
        
        private PolylineData ExcludeInternal()
        {
            CheckHeadOverlap();
            CheckTailOverlap();
            var firstCounter = 0;
            // Count is re-read on each pass because ProcessIntersection inserts items and moves
            // firstCounter past them, so the next segment tested starts at the last inserted
            // point.
            while (firstCounter < _first.Count - 1)
            {
                var intersections = GetIntersections(_first[firstCounter], _first[firstCounter + 1]);
                // Crossings are inserted after the segment start in ascending X, then Y.
                intersections.Sort(_comparer);
                foreach (var intersection in intersections)
                {
                    ProcessIntersection(intersection, ref firstCounter);
                }
                firstCounter++;
            }
            return new PolylineData(_first.ToArray());
        }
        
        private void ProcessIntersection(Vector2D intersection, ref int firstCounter)
        {
            _intersectCount++;
            bool wasInserted; 
            // Even count means leaving the second line: the current item turns Transparent, a
            // mirrored Transparent point follows, then a coloured point at the crossing resumes
            // the line.
            if (_intersectCount%2 == 0)
            {
                var item = _first[firstCounter];
                _first[firstCounter] = new PolylineDataItem {Point = item.Point, Color = Color.Transparent};
                // The lookup succeeds for any crossing from GetIntersections, since it was cached
                // there.
                if (_intersectionsCache.TryGetValue(intersection, out wasInserted))
                {
                    // firstCounter is incremented before _first[firstCounter] is read, so the
                    // mirror is taken of the segment's end point.
                    AddTransparent(++firstCounter, intersection, _first[firstCounter].Point);
                }
                _first.Insert(++firstCounter, new PolylineDataItem(intersection, _lineColor));
            }
            else
            {
                // Odd count means entering: two Transparent points at the crossing follow the
                // current item.
                _first.Insert(++firstCounter, new PolylineDataItem(intersection, Color.Transparent));
                if (_intersectionsCache.TryGetValue(intersection, out wasInserted))
                {
                    AddTransparent(++firstCounter, intersection);
                }
            }
        }
        
        private void AddTransparent(int elementPos, Vector2D intersect, Vector2D point)
        {
            bool hasVertical;
            _intersectionsCache.TryGetValue(intersect, out hasVertical);
            if (hasVertical)
            {
                // For a vertical crossing segment the point is mirrored across x = intersect.X, so
                // crossing (5,0) and point (8,3) give (2,3); otherwise it is mirrored across y =
                // intersect.Y.
                AddTransparent(elementPos, new Vector2D(2 * intersect.X - point.X, point.Y));
            }
            else
            {
                AddTransparent(elementPos, new Vector2D(point.X, 2 * intersect.Y - point.Y));
            }
        }
        
        private void AddTransparent(int elementPos, Vector2D pos)
        {
            _first.Insert(elementPos, new PolylineDataItem(pos, Color.Transparent));
        }

        #endregion

        #region Line/Line intersections

        public static bool Intersection(Vector2D startA, Vector2D endA, Vector2D startB, Vector2D endB, out Vector2D intersec)
        {
            // Parametric segment test: t1 is the fraction along A and t2 the fraction along B, and
            // both must lie in [0,1]. For A (0,0)-(2,2) and B (0,2)-(2,0): dividend 8, divider1 4,
            // divider2 4, so t1 = t2 = 0.5, giving (1,1).
            var dividend = (startA.X - endA.X)*(endB.Y - startB.Y) - (startA.Y - endA.Y)*(endB.X - startB.X);
            var divider1 = (startA.X - startB.X)*(endB.Y - startB.Y) - (startA.Y - startB.Y)*(endB.X - startB.X);
            var divider2 = (startA.X - endA.X)*(startA.Y - startB.Y) - (startA.Y - endA.Y)*(startA.X - startB.X);
            var t1 = divider1/dividend;
            var t2 = divider2/dividend;
            intersec = new Vector2D();
            if (t1 >=0 && t1 <= 1 && t2 >= 0 && t2 <= 1) {
                intersec.X = startA.X + t1*(endA.X - startA.X);
                intersec.Y = startA.Y + t1*(endA.Y - startA.Y);
                return true;
            }
            return false;
        }
        
        #endregion

        #region Bounding Box
        
        public static RectangleF BoundingRect(PolylineData lineData)
        {
            // Starts from the first point, so the line needs at least one.
            var maxX = lineData.Points[0].Point.X;
            var minX = lineData.Points[0].Point.X;
            var maxY = lineData.Points[0].Point.Y;
            var minY = lineData.Points[0].Point.Y;
            int i = 0, length = lineData.Points.Length;
            for (; i < length; i ++)
            {
                if(lineData.Points[i].Point.X > maxX) maxX = lineData.Points[i].Point.X;
                if(lineData.Points[i].Point.X < minX) minX = lineData.Points[i].Point.X;
                if(lineData.Points[i].Point.Y > maxY) maxY = lineData.Points[i].Point.Y;
                if(lineData.Points[i].Point.Y < minY) minY = lineData.Points[i].Point.Y;
            }
            return new RectangleF(minX, minY, maxX - minX, maxY - minY);;
        }

        public static bool InBounding(Vector2D point, RectangleF bounding)
        {
            return point.X > bounding.X && point.X < bounding.X + bounding.Width && point.Y > bounding.Y &&
                   point.Y < bounding.Y + bounding.Height;
        }
        
        #endregion

        #region Comparers
        
        private class PointerComparer : IComparer<Vector2D>
        {
            public int Compare(Vector2D one, Vector2D another)
            {
                // X values closer than float.Epsilon count as equal, and Y then decides the order.
                if (Math.Abs(one.X - another.X) > float.Epsilon ) 
                    return Math.Sign(one.X - another.X);
                return Math.Sign(one.Y - another.Y);
            }
        }
        
        private class PointerQualityComparer : IEqualityComparer<Vector2D>
        {
            public bool Equals(Vector2D one, Vector2D another)
            {
                return one.Equals(another);
            }

            public int GetHashCode(Vector2D point)
            {
                // Equals is exact, so points differing by any amount are distinct cache keys.
                return point.X.GetHashCode() ^ point.Y.GetHashCode();
            }
        }
        #endregion
    }
}
