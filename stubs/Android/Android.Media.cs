// Plain stand-in for Android.Media, Android.Hardware, Android.Net, Android.Telephony and
// Android.Provider (Mono.Android) so the parts run without a device: audio focus is always
// granted, the sensors never report, the network is the host's (reported as Wi-Fi while the host
// has one), there is no telephony, and the secure settings give a stable id made from the host's
// name.
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using Android.Content;
using Android.Runtime;

namespace Android.Media
{
	public enum AudioFocus
	{
		Gain = 1,
		GainTransient = 2,
		GainTransientMayDuck = 3,
		Loss = -1,
		LossTransient = -2,
		LossTransientCanDuck = -3,
	}

	public enum AudioFocusRequest
	{
		Failed = 0,
		Granted = 1,
	}

	public enum Stream
	{
		Music = 3,
	}

	public class AudioManager : Java.Lang.Object
	{
		public interface IOnAudioFocusChangeListener : IJavaObject
		{
			void OnAudioFocusChange(AudioFocus focusChange);
		}

		public AudioFocusRequest RequestAudioFocus(IOnAudioFocusChangeListener l, Stream streamType, AudioFocus durationHint) => AudioFocusRequest.Granted;

		public AudioFocusRequest AbandonAudioFocus(IOnAudioFocusChangeListener l) => AudioFocusRequest.Granted;
	}

	public enum RingtoneType
	{
		Notification = 2,
	}

	public static class RingtoneManager
	{
		public static Android.Net.Uri GetDefaultUri(RingtoneType type) => Android.Net.Uri.Parse("content://settings/system/notification_sound");
	}
}

namespace Android.Hardware
{
	public enum SensorType
	{
		Accelerometer = 1,
		MagneticField = 2,
	}

	public enum SensorDelay
	{
		Game = 1,
	}

	public enum SensorStatus
	{
		Unreliable = 0,
	}

	public class Sensor : Java.Lang.Object
	{
		internal Sensor(SensorType type)
		{
			Type = type;
		}

		public SensorType Type { get; }
	}

	public class SensorEvent : Java.Lang.Object
	{
		public IList<float> Values { get; } = new List<float>();
	}

	public interface ISensorEventListener : IJavaObject
	{
		void OnAccuracyChanged(Sensor sensor, SensorStatus accuracy);

		void OnSensorChanged(SensorEvent e);
	}

	/// <summary>The sensors exist but never report a reading.</summary>
	public class SensorManager : Java.Lang.Object
	{
		public Sensor GetDefaultSensor(SensorType type) => new Sensor(type);

		public bool RegisterListener(ISensorEventListener listener, Sensor sensor, SensorDelay samplingPeriodUs) => true;

		public void UnregisterListener(ISensorEventListener listener, Sensor sensor)
		{
		}

		/// <summary>
		/// Rotation matrix (3x3, row-major, into R) from gravity and the geomagnetic field: the rows
		/// are east (field x gravity), north (gravity x east) and up. False, with R left as it is,
		/// when either vector is too small, such as before any reading.
		/// </summary>
		public static bool GetRotationMatrix(float[] R, float[] I, float[] gravity, float[] geomagnetic)
		{
			float ax = gravity[0], ay = gravity[1], az = gravity[2];
			float ex = geomagnetic[0], ey = geomagnetic[1], ez = geomagnetic[2];
			float hx = ey * az - ez * ay, hy = ez * ax - ex * az, hz = ex * ay - ey * ax;
			var normH = (float)Math.Sqrt(hx * hx + hy * hy + hz * hz);
			var normA = (float)Math.Sqrt(ax * ax + ay * ay + az * az);
			if (normH < 0.1f || normA == 0)
				return false;
			hx /= normH;
			hy /= normH;
			hz /= normH;
			ax /= normA;
			ay /= normA;
			az /= normA;
			float mx = ay * hz - az * hy, my = az * hx - ax * hz, mz = ax * hy - ay * hx;
			if (R != null)
			{
				R[0] = hx; R[1] = hy; R[2] = hz;
				R[3] = mx; R[4] = my; R[5] = mz;
				R[6] = ax; R[7] = ay; R[8] = az;
			}
			return true;
		}

		/// <summary>Azimuth, pitch and roll, in radians, of a 3x3 rotation matrix.</summary>
		public static float[] GetOrientation(float[] R, float[] values)
		{
			values[0] = (float)Math.Atan2(R[1], R[4]);
			values[1] = (float)Math.Asin(Math.Clamp(-R[7], -1f, 1f));
			values[2] = (float)Math.Atan2(-R[6], R[8]);
			return values;
		}
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		readonly string _text;

		Uri(string text)
		{
			_text = text;
		}

		public static Uri Parse(string uriString) => new Uri(uriString);

		public override string ToString() => _text;

		public sealed class Builder : Java.Lang.Object
		{
			string _scheme;
			readonly List<string> _path = new List<string>();

			public Builder Scheme(string scheme)
			{
				_scheme = scheme;
				return this;
			}

			public Builder AppendPath(string newSegment)
			{
				_path.Add(System.Uri.EscapeDataString(newSegment ?? string.Empty));
				return this;
			}

			public Uri Build() => new Uri((_scheme != null ? _scheme + ":" : string.Empty) + (_path.Count > 0 ? "/" + string.Join("/", _path) : string.Empty));
		}
	}

	public enum ConnectivityType
	{
		Wifi = 1,
	}

	public class NetworkInfo : Java.Lang.Object
	{
		internal NetworkInfo(ConnectivityType type)
		{
			Type = type;
		}

		public bool IsConnectedOrConnecting => true;

		public ConnectivityType Type { get; }
	}

	public class ConnectivityManager : Java.Lang.Object
	{
		public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";

		/// <summary>A Wi-Fi network while the host has a network, else null.</summary>
		public NetworkInfo ActiveNetworkInfo => NetworkInterface.GetIsNetworkAvailable() ? new NetworkInfo(ConnectivityType.Wifi) : null;
	}
}

namespace Android.Telephony
{
	/// <summary>No telephony: there is no device id.</summary>
	public class TelephonyManager : Java.Lang.Object
	{
		public string DeviceId => null;
	}
}

namespace Android.Provider
{
	public static class Settings
	{
		public static class Secure
		{
			public const string AndroidId = "android_id";

			/// <summary>The android id is 16 hex digits made from the host's machine name; other names give null.</summary>
			public static string GetString(ContentResolver resolver, string name)
			{
				if (name != AndroidId)
					return null;
				ulong hash = 14695981039346656037;
				foreach (var c in Environment.MachineName)
					hash = (hash ^ c) * 1099511628211;
				return hash.ToString("x16");
			}
		}
	}
}
