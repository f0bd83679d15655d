using System;
using Pulse.Components;
using Pulse.Sensors;

namespace Pulse.Scene
{
	public class AttitudeNode : BaseNode
	{
		/// <summary>
		/// Property map.
		/// </summary>
		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		private readonly DeviceMotion _deviceMotion;

		/// <summary>
		/// Current instanteneous speed.
		/// </summary>
		private Vector2D _speed;

		/// <summary>
		/// Bounding rectangle. Used to detect collisions.
		/// </summary>
		public RectangleF Edge;

		/// <summary>
		/// Acceleration factor. This simply scale effect of attitude changing.
		/// </summary>
		public Vector2D Acceleration;

		/// <summary>
		/// Friction factor. This simple scale effect of attitude chaning over time.
		/// </summary>
		public Vector2D Friction;

		/// <summary>
		/// Elasticity factor. This simple scale effect of what will happen when the node hits bounding rectangle.
		/// </summary>
		public float Elasticity;

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<AttitudeNode, Vector2D>(
				"Acceleration",
				(o, v) => o.Acceleration = v,
				o => o.Acceleration);

			map.Register<AttitudeNode, Vector2D>(
				"Friction",
				(o, v) => o.Friction = v,
				o => o.Friction);

			map.Register<AttitudeNode, float>(
				"Elasticity",
				(o, v) => o.Elasticity = v,
				o => o.Elasticity);

			map.Register<AttitudeNode, RectangleF>(
				"Edge",
				(o, v) => o.Edge = v,
				o => o.Edge);

			return BaseNode.RegisterProperties(map);
		}

		/// <summary>
		/// Creates a new instance of <see cref="AttitudeNode"/>.
		/// AttitudeNode can automatically change own position depending on current device attitude.
		/// This is something like a ball inside a box.
		/// <see cref="Acceleration"/> - controls speeed
		/// <see cref="Friction"/> - simply decrease effect of attitude changing in time.
		/// <see cref="Elasticity"/> - defines what will happen when the node hits bounding rectangle.
		/// </summary>
		/// <param name="game"><see cref="Game"/>current game.</param>
		public AttitudeNode(Game game)
			: base(game)
		{
			// The motion source is captured once; later changes to the platform's DeviceMotion are
			// not seen.
			_deviceMotion = game.Platform.DeviceMotion;
		}

		protected override void OnInitialize()
		{
			_speed = Vector2D.Zero;
			base.OnInitialize();
		}

		public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
		{
			var dt = (float)time.ElapsedTime.TotalSeconds;
			var attitude = _deviceMotion.OrientedAttitude;
			// The sine of the tilt is scaled by Acceleration. For example, a tilt of 0.5 rad with
			// Acceleration.X of 100 adds about 47.9 per second to the speed.
			var speedDelta = new Vector2D(
				MathHelper.Sin(attitude.X) * Acceleration.X, 
				MathHelper.Sin(attitude.Y) * Acceleration.Y);
			Vector2D.Multiply(ref speedDelta, dt, out speedDelta);
			Vector2D.Add(ref _speed, ref speedDelta, out _speed);

			// Friction is a fraction of speed kept per second, independent of the frame rate. For
			// example, Friction 0.5 with dt 0.25 multiplies speed by about 0.84.
			_speed.X *= (float)System.Math.Pow(Friction.X, dt);
			_speed.Y *= (float)System.Math.Pow(Friction.Y, dt);

			var position = Vector2D.Multiply(_speed, dt);
			// The step is taken from the current position field, not from the transformModel
			// argument.
			Vector2D.Add(ref position, ref TransformModel.position, out position);
			if (position.X < Edge.X)
			{
				position.X = Edge.X;
				_speed.X = -_speed.X;
				// A bounce flips only the speed along the hit axis, and Elasticity scales
				// only that component.
				_speed.X *= Elasticity;
			}
			if (position.Y < Edge.Y)
			{
				position.Y = Edge.Y;
				_speed.Y = -_speed.Y;
				_speed.Y *= Elasticity;
			}
			if (position.X > Edge.X + Edge.Width)
			{
				position.X = Edge.X + Edge.Width;
				_speed.X = -_speed.X;
				_speed.X *= Elasticity;
			}
			if (position.Y > Edge.Y + Edge.Height)
			{
				position.Y = Edge.Y + Edge.Height;
				_speed.Y = -_speed.Y;
				_speed.Y *= Elasticity;
			}

			TransformModel.Position = position;

			base.Update(time, transformModel, customModels);
		}
	}
}
