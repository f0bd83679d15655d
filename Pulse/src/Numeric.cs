/*
 * Holds a float kept within a minimum and a maximum, so that min ≤ value ≤ max after every write,
 * and raises ValueChange with (min, value, max) after each write, even when nothing changed.
 */
using System;

namespace Pulse
{
    public class Numeric
    {
        private float _minValue = 0.0f;
        private float _maxValue = 0.0f;
        private float _value = 0.0f;

        public event Action<float, float, float> ValueChange;

        public void SetValues(float minValue, float value, float maxValue)
        {
            // The bounds widen to include the value instead of the value being clamped, so
            // SetValues(5, 2, 10) stores min 2.
            if (minValue > value) { minValue = value; }
            if (maxValue < value) { maxValue = value; }
            _minValue = minValue;
            _value = value;
            _maxValue = maxValue;
            Update();
        }

        public float Min
        {
            get => _minValue;
            set
            {
                // A minimum above the current value is lowered to that value, so changing a bound
                // never moves the value.
                if (value > _value) { value = _value; }
                _minValue = value;
                Update();
            }
        }

        public float Max
        {
            get => _maxValue;
            set
            {
                if (value < _value) { value = _value; }
                _maxValue = value;
                Update();
            }
        }

        public float Value
        {
            get => _value;
            set
            {
                // The value is clamped to the range, so with range 0..10, setting 15 stores 10.
                if (value < _minValue) { value = _minValue; }
                if (value > _maxValue) { value = _maxValue; }
                _value = value;
                Update();
            }
        }

        public float Scale(float minValue, float maxValue)
        {
            float scale = 0.0f;
            // Maps the value linearly onto the given range, so with range 0..10 and value 5,
            // Scale(100, 200) returns 150. An empty range keeps scale at 0, so minValue is
            // returned.
            if (_maxValue - _minValue != 0.0f) { scale = (_value - _minValue) / (_maxValue - _minValue); }
            return (maxValue - minValue) * scale + minValue;
        }

        private void Update()
        {
            // Handlers receive min, value and max in that order.
            ValueChange?.Invoke(_minValue, _value, _maxValue);
        }
    }
}
