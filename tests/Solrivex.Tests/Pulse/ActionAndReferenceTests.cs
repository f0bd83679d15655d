/*
 * Covers three engine pieces. An interval action drives a value along a quadratic Bézier curve, a
 * manual frame pulse adds up the frame times it is given, and Reference closes a shared stream
 * only after every reference to it is disposed.
 */
using System.IO;
using Pulse;
using Pulse.Actions.Interval;
using Xunit;

namespace Solrivex.Tests.Engine
{
    public class ActionAndReferenceTests
    {
        [Fact]
        public void FlyActionFollowsItsCurveThroughTheControlPoint()
        {
            var position = Vector2D.Zero;
            var control = new Vector2D(50, 100);
            // Halfway through the 400-unit duration, t is 0.5. The point is then 0.25·(0,0) +
            // 0.5·(50,100) + 0.25·(100,0) = (50,50), which the assertion expects.
            var fly = new InterpolateIntervalAction<Vector2D>().WithParameters(400, Vector2D.Zero, new Vector2D(100, 0),
                (start, end, t) => Vector2D.SquaredBezieInterpolation(start, control, end, t), p => position = p);

            fly.Begin();
            fly.Step(200);

            Assert.Equal(new Vector2D(50, 50), position);
        }

        [Fact]
        public void SixtyFramesAtSixtyHertzPulseAWholeSecond()
        {
            var frames = new ManualFramePulse();
            var total = 0f;
            frames.FramePulsate += time => total += time;

            // Sixty frames of 1000/60 ≈ 16.67 each add up to 1000. The assertion compares with
            // zero decimal places, so float rounding error does not fail it.
            for (uint frame = 1; frame <= 60; frame++)
                frames.Pulsate(frame, 1000f / 60);

            Assert.Equal(1000, total, 0);
        }

        [Fact]
        public void SharedResourceStaysOpenUntilItsLastReferenceIsDropped()
        {
            var stream = new MemoryStream(new byte[] { 1, 2, 3 });
            var first = new Reference(stream);
            var second = new Reference(stream);

            // The stream stays readable after only one of the two references is disposed.
            first.Dispose();
            Assert.True(stream.CanRead);

            second.Dispose();
            Assert.False(stream.CanRead);
        }
    }
}
