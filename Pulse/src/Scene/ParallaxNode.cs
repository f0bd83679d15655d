/*
 * ParallaxNode moves the node from the device's attitude. Each update feeds the attitude's X and Y
 * into a median filter. Whenever the filter yields a value, a cubic Bezier over the last four
 * values smooths it. The sine of each smoothed angle is scaled by MinOffset when negative or
 * MaxOffset otherwise. The position becomes Center plus that offset.
 */
using System.Diagnostics;
using Pulse.Components;
using Pulse.Sensors;
using Pulse.Utils;

namespace Pulse.Scene
{
    public class ParallaxNode : BaseNode
    {
        private readonly DeviceMotion _deviceMotion;
        private readonly MedianFilter _medianFilter;
        /// <summary>
        /// Control points for the smoothing: [3] holds the newest filtered value and [0] holds the
        /// previous result. After each step, [2] shifts to [1] and [3] shifts to [2].
        /// </summary>
        private readonly Vector2D[] _currentValues = new Vector2D[4];
        
        public float Sensitivity;
        public Vector2D Center;
        public Vector2D MinOffset;
        public Vector2D MaxOffset;
        
        public ParallaxNode(Game game, int filterWindowSize) : base(game)
        {
            Debug.Assert(game != null, "game != null");
            
            Sensitivity = 1f;
            _deviceMotion = game.Platform.DeviceMotion;
            // The window size comes from the caller and is passed to MedianFilter along with a
            // second argument of 30.
            _medianFilter = new MedianFilter(filterWindowSize, 30);
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            var attitude = _deviceMotion.OrientedAttitude;
            
            Vector2D output;

            // The position changes only on updates where the filter returns true, and otherwise
            // stays where it was.
            if (_medianFilter.AddValue(new Vector2D(attitude.X, attitude.Y), out output))
            {
                _currentValues[3] = output;
                // The curve parameter is Sensitivity times elapsed seconds; Sensitivity 1 at 1/60
                // s gives about 0.017, staying close to [0]. The result overwrites [0], so the
                // next step starts from it.
                Vector2D.CubicBezieInterpolation(ref _currentValues[0], ref _currentValues[1], ref _currentValues[2], ref _currentValues[3],
                                                 (float)(Sensitivity * time.ElapsedTime.TotalSeconds), out _currentValues[0]);
                _currentValues[1] = _currentValues[2];
                _currentValues[2] = _currentValues[3];

                float resX = MathHelper.Sin(_currentValues[0].X);
                float resY = MathHelper.Sin(_currentValues[0].Y);

                // A sine of 0.5 with MaxOffset.X of 30 gives 15. A sine of -0.5 with MinOffset.X
                // of 40 gives -20.
                resX *= resX < 0 ? MinOffset.X : MaxOffset.X;
                resY *= resY < 0 ? MinOffset.Y : MaxOffset.Y;

                // Sets the node's own TransformModel before base.Update runs.
                TransformModel.Position = new Vector2D(Center.X + resX, Center.Y + resY);
            }
            
            base.Update(time, transformModel, customModels);
        }

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<ParallaxNode, float>("Sensitivity", (o, v) => o.Sensitivity = v, o => o.Sensitivity);
            map.Register<ParallaxNode, Vector2D>("Center", (o, v) => o.Center = v, o => o.Center);
            map.Register<ParallaxNode, Vector2D>("MinOffset", (o, v) => o.MinOffset = v, o => o.MinOffset);
            map.Register<ParallaxNode, Vector2D>("MaxOffset", (o, v) => o.MaxOffset = v, o => o.MaxOffset);

            return BaseNode.RegisterProperties(map);
        }
    }
}
