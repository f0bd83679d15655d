/*
 * Smooths 2D samples over a sliding window. Once the window is full, each new sample yields the
 * mean of the middle slice of the sorted window, so outliers at both ends are dropped. X and Y are
 * sorted and averaged separately.
 */
using System.Collections.Generic;

namespace Pulse.Utils
{
    public class MedianFilter
    {
        private readonly int _filterWindowSize;
        private readonly Queue<Vector2D> _values;
        private readonly int _count;
        private readonly int _index;
        private readonly float _inverseCount;
        private readonly float[] _valuesArrayX;
        private readonly float[] _valuesArrayY;

        public MedianFilter(int filterWindowSize, int percentageValuesForAveraging)
        {
            // Clearing the low bit and adding one gives an odd size: 10 becomes 11, and 11 stays
            // 11.
            _filterWindowSize = (filterWindowSize & 0x0FFFFFFE) + 1; //make the filterWindowSize odd

            _count = _filterWindowSize * percentageValuesForAveraging / 100;

            // Start of the centered slice: window 11 at 50 percent gives count 5 and index 3, so
            // sorted entries 3 to 7 are averaged.
            _index = (_filterWindowSize - _count) >> 1;
            _inverseCount = 1.0f / _count;

            _values = new Queue<Vector2D>(_filterWindowSize);

            _valuesArrayX = new float[_filterWindowSize];
            _valuesArrayY = new float[_filterWindowSize];
        }

        public bool AddValue(Vector2D value, out Vector2D result)
        {
            result = Vector2D.Zero;

            // Until the window is full, samples are only queued and false is returned; with size
            // 11 the twelfth call is the first to return true.
            if (_values.Count == _filterWindowSize)
            {
                _values.Dequeue();
                _values.Enqueue(value);

                int i = 0;
                foreach (Vector2D v in _values)
                {
                    _valuesArrayX[i] = v.X;
                    _valuesArrayY[i++] = v.Y;
                }

                System.Array.Sort<float>(_valuesArrayX);
                System.Array.Sort<float>(_valuesArrayY);

                for (int j = _index; j < _count + _index; j++)
                {
                    result.X += _valuesArrayX[j];
                    result.Y += _valuesArrayY[j];
                }

                result.X *= _inverseCount;
                result.Y *= _inverseCount;
                return true;
            }

            _values.Enqueue(value);
            return false;
        }
    }
}
