/*
 * Reports device attitude from the accelerometer and magnetic field sensors. Start and Stop
 * register and unregister both listeners together, and Attitude combines their latest readings
 * each time it is read.
 */
using Android.App;
using Android.Content;
using Android.Hardware;
using Pulse.Sensors;

namespace Pulse.Platform.Android.Sensors
{
	/// <summary>
	/// Provides access to a device's accelerometer. http://developer.android.com/reference/android/hardware/SensorEvent.html#values
	/// </summary>
	public class AndroidDeviceMotion : DeviceMotion
	{
		private readonly SensorListener _accelerometer;
		private readonly SensorListener _magnetic;
		private readonly float[] _rotationMatrix = new float[9];
		private readonly float[] _orientation = new float[3];

		public AndroidDeviceMotion(Activity activity, IGameView gameView)
			: base(gameView)
		{
			var sensorManager = (SensorManager)activity.GetSystemService(Context.SensorService);
			_accelerometer = new SensorListener(sensorManager, SensorType.Accelerometer);
			_magnetic = new SensorListener(sensorManager, SensorType.MagneticField);
		}
		
		/// <summary>
		/// Builds a rotation matrix from the gravity and geomagnetic readings, converts it to
		/// azimuth, pitch and roll, and returns them reordered as (roll, negated pitch, azimuth).
		/// The two arrays are reused, so each read overwrites the previous result.
		/// </summary>
		public override Vector3D Attitude
		{
			get
			{
				SensorManager.GetRotationMatrix(_rotationMatrix, null, _accelerometer.Data, _magnetic.Data);
				SensorManager.GetOrientation(_rotationMatrix, _orientation);
				return new Vector3D(_orientation[2], -_orientation[1], _orientation[0]);
			}
		}

		public override void Start()
		{
			_accelerometer.Start();
			_magnetic.Start();
		}

		public override void Stop()
		{
			_accelerometer.Stop();
			_magnetic.Stop();
		}

		protected override void Dispose(bool disposing)
		{
			//do nothing
		}
	}
}
