/*
 * Tests how ViewPort.CreateViewPort fits the game's coordinate rectangle into a screen in Fit
 * mode, and how TouchTranslator maps screen points back to game coordinates through that viewport.
 */
using Pulse;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Input;
using Xunit;

namespace Solrivex.Tests.Engine
{
    public class TouchMappingTests
    {
        [Fact]
        public void LetterboxedGameIsCentredOnAWiderScreen()
        {
            // Fitting 960×640 into 1920×1200 uses the smaller scale, min(2, 1.875) = 1.875. That
            // gives 1800×1200, with (1920 − 1800) / 2 = 60 px on each side.
            var viewPort = ViewPort.CreateViewPort(new Size(1920, 1200), new RectangleF(0, 0, 960, 640), AspectMode.Fit);

            Assert.Equal(new ViewPort(60, 0, 1800, 1200), viewPort);
        }

        [Fact]
        public void TapOnTheScreenLandsOnTheGameCoordinateDrawnThere()
        {
            var coordinates = new RectangleF(-80, 0, 1120, 640);
            var translator = new TouchTranslator(null)
            {
                CoordinateSystem = coordinates,
                // 1750 x 1000 of game image with 85 px bars left and right.
                ViewPort = ViewPort.CreateViewPort(new Size(1920, 1000), coordinates, AspectMode.Fit)
            };
            UpEvent up = null;
            translator.Translated += e => up = e as UpEvent;

            // The scale is 1.5625. The point (960,500) maps to −80 + (960 − 85) / 1.5625 = 480
            // across and 500 / 1.5625 = 320 down. The point (85,1000) sits on the left edge of the
            // image, so it maps to (−80, 640).
            translator.End(new Touch(new Point(960, 500), 0), new Touch(new Point(85, 1000), 10));

            Assert.Equal(new Point(480, 320), up.Touch.Location);
            Assert.Equal(new Point(-80, 640), up.UpTouch.Location);
        }
    }
}
