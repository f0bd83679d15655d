/*
 * Remaps the raw sensor attitude onto screen axes using the game view's current display
 * orientation; subclasses supply Attitude and Start/Stop.
 */
using Pulse.Platform;

namespace Pulse.Sensors
{
	/// <summary>
	/// Provides motion, orientation, and gravity sensor data.
	/// </summary>
	public abstract class DeviceMotion : Disposable
	{
		private readonly IGameView _gameView;
		
		/// <summary>
		/// Current device attitude in radians.
		/// </summary>
		public abstract Vector3D Attitude { get; }
		
		public abstract void Start();
		public abstract void Stop();

		protected DeviceMotion(IGameView gameView)
		{
			_gameView = gameView;
		}

		public Vector3D OrientedAttitude
		{
			get
			{
				var attitude = Attitude;
				// For example, attitude (0.2, 0.5, z) under LandscapeLeft becomes (-0.5, 0.2, z).
				// Z is never changed, and an unlisted orientation gives zero.
				switch (_gameView.CurrentDisplayMode.Orientation)
				{
					case ScreenOrientation.PortraitUp:
						return new Vector3D(attitude.X, attitude.Y, attitude.Z);
					case ScreenOrientation.PortraitDown:
						return new Vector3D(-attitude.X, -attitude.Y, attitude.Z);
					case ScreenOrientation.LandscapeLeft:
						return new Vector3D(-attitude.Y, attitude.X, attitude.Z);
					case ScreenOrientation.LandscapeRight:
						return new Vector3D(attitude.Y, -attitude.X, attitude.Z);
					default:
						return Vector3D.Zero;
				}
			}
		}
	}
}
