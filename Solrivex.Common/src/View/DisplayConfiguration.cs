/*
 * Works out, from the screen's pixel size and the resource height, the game coordinate rectangle
 * and which supported aspect ratio best fits the screen. The constructor computes the real
 * width-to-height ratio, the ratios no wider than the screen (widest first) and the rectangle;
 * none of these change afterwards.
 */
using System;
using System.Linq;
using MetroLog;
using Pulse;

namespace Solrivex.Common.View
{
    public class DisplayConfiguration : IDisplayConfiguration
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DisplayConfiguration");

        /// <summary>
        /// Reference ratio whose width is kept centred inside the game coordinate rectangle.
        /// </summary>
        private static readonly AspectRatio ZeroPointAspectRatio = AspectRatio.Aspect3X2;

        private readonly int _resourceHeight; // cached value.
        private readonly Size _screenSizeInPixels;
        private readonly float _realRatio;

        public DisplayConfiguration(int resourceHeight, Size screenSizeInPixels)
        {
            _resourceHeight = resourceHeight;
            _screenSizeInPixels = screenSizeInPixels;
            _realRatio = (float) screenSizeInPixels.Width/screenSizeInPixels.Height;
            AllSupportedScreenRatiosByProximity = OrderRatiosByPreference();
            GameCoordinateSystem = CalculateScreenCoordinateSystem();
        }

        public AspectRatio[] AllSupportedScreenRatiosByProximity { get; private set; }
        public RectangleF GameCoordinateSystem { get; private set; }

        public Size ScreenSizeInPixels
        {
            get { return _screenSizeInPixels; }
        }

        private Size NormalizedScreenSize
        {
            get
            {
                // Scales the screen so that its height equals the resource height: 1920x1080 with
                // a height of 640 gives a scale of 1.6875 and a width of round(1137.78) = 1138.
                var ratio = (float) _screenSizeInPixels.Height/_resourceHeight;
                var width = (int) Math.Round(_screenSizeInPixels.Width/ratio);
                return new Size(width, _resourceHeight);
            }
        }

        private RectangleF CalculateScreenCoordinateSystem()
        {
            var zeroRatio = ZeroPointAspectRatio.Ratio;
            // With height 640 the 3:2 width is 960, so remaining = (1138 - 960) / 2 = 89 and the
            // rectangle starts at x = -89 with width 1138. The 3:2 area spans 0..960 and the extra
            // width is split evenly between both sides.
            var resourceWidth = (int) Math.Round(_resourceHeight*zeroRatio);
            var remaining = (NormalizedScreenSize.Width - resourceWidth)/2f;
            return new RectangleF(-remaining, 0f, NormalizedScreenSize.Width, _resourceHeight);
        }

        public AspectType GetNearestAspect()
        {
            // Picks the smallest difference from the real ratio among the ratios not wider than
            // the screen; on a tie the earlier, wider ratio is kept.
            var minimumDiff = Single.MaxValue;
            var selectedAspect = AspectType.Undefined;

            foreach (AspectRatio ratio in AllSupportedScreenRatiosByProximity)
            {
                float diff = Math.Abs(ratio.Ratio - _realRatio);
                if (diff < minimumDiff)
                {
                    selectedAspect = ratio.Type;
                    minimumDiff = diff;
                }
            }

            return selectedAspect;
        }

        public AspectType SelectBestAspect(ViewInfo viewInfo)
        {
            var minimumDiff = Single.MaxValue;
            var selectedAspect = AspectType.Undefined;

            foreach (var ratio in AllSupportedScreenRatiosByProximity)
            {
                // Same search as GetNearestAspect, but limited to the aspects that the view
                // supports.
                if (!viewInfo.IsAspectSupported(ratio.Type)) continue;

                var diff = Math.Abs(ratio.Ratio - _realRatio);
                if (!(diff < minimumDiff)) continue;

                selectedAspect = ratio.Type;
                minimumDiff = diff;
            }

            // A view that also supports Undefined gets the best match when the screen ratio is
            // within 0.1 of 1.43. Otherwise it gets Undefined when 3:2 lies closer than the best
            // match. For example, on a 1.6 screen where only 4X3 is supported, 0.1 < 0.267, so the
            // result is Undefined.
            if (viewInfo.IsAspectSupported(AspectType.Undefined))
            {
                if (selectedAspect != AspectType.Undefined)
                {
                    if (Math.Abs(1.43 - _realRatio) < 0.1)
                    {
                        return selectedAspect;
                    }
                    else if (Math.Abs(AspectRatio.Aspect3X2.Ratio - _realRatio) < minimumDiff)
                    {
                        return AspectType.Undefined;
                    }
                    else
                    {
                        return selectedAspect;
                    }
                }
                else
                {
                    return AspectType.Undefined;
                }
            }
            else if (selectedAspect != AspectType.Undefined)
            {
                return selectedAspect;
            }
            else
            {
                // No supported ratio matches and the view does not accept Undefined, so no scene
                // can be chosen.
                throw new Exception(string.Format("Can't select scene aspect for view {0}/{1}, with {2}x{3}",
                    viewInfo.ResourcePath, viewInfo.BaseSceneName,
                    _screenSizeInPixels.Width, _screenSizeInPixels.Height));
            }
        }

        private AspectRatio[] OrderRatiosByPreference()
        {
            // Keeps the ratios at most 0.01 wider than the screen, widest first. A 1.778 screen
            // keeps all four, a 1.333 screen keeps only 4X3, and a 1.25 screen keeps none and
            // falls back to 4X3.
            var ordered = AspectRatio.All.OrderByDescending(r => r.Ratio).Where(r => r.Ratio <= _realRatio + 0.01)
                                     .ToArray();
            if (ordered.Length == 0)
            {
                ordered = new[] { AspectRatio.Aspect4X3 };
            }

            return ordered;
        }
    }
}
