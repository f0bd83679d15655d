/*
 * Listens to one sensor type at the game update rate and keeps the values of its latest event.
 */
using System.Collections.Generic;
using Android.Hardware;

namespace Pulse.Platform.Android.Sensors
{
	class SensorListener: Java.Lang.Object, ISensorEventListener
	{
		private readonly SensorManager _manager;
		private readonly Sensor _sensor;
		private readonly float[] _data = new float[3];

		private IList<float> _dataList;

		public SensorListener(SensorManager manager, SensorType type)
		{
			_manager = manager;
			_sensor = _manager.GetDefaultSensor(type);
		}
		
		/// <summary>
		/// Copies the first three values of the latest event into one reused array; before any
		/// event it holds its initial zeros, and callers share the same array instance across
		/// reads.
		/// </summary>
		public float[] Data
		{
			get
			{
				if (_dataList != null)
				{
					_data[0] = _dataList[0];
					_data[1] = _dataList[1];
					_data[2] = _dataList[2];
				}
				return _data;
			}
		}

		public void Start()
		{
			_manager.RegisterListener(this, _sensor, SensorDelay.Game);
		}

		public void Stop()
		{
			_manager.UnregisterListener(this, _sensor);
		}

		public void OnAccuracyChanged(Sensor sensor, SensorStatus accuracy)
		{
		}

		public void OnSensorChanged(SensorEvent e)
		{
			_dataList = e.Values;
		}
	}
}
