/*
 * Tests named events on the state machine and the gesture translator that turns raw panel touches
 * into touch events. The translator is given a SynchronizationContext that only queues posted
 * work. Translated therefore fires only when a test calls RunPending, which stands in for the game
 * thread. Each gesture test retains just the gesture it checks. The Translator helper uses the
 * same 1920×1080 rectangle for both coordinates and viewport, so a screen point reaches the events
 * unchanged.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Graphics;
using Pulse.Input;
using Pulse.Rules;
using Xunit;

namespace Solrivex.Tests.Engine
{
    public class NamedEventAndGestureTests
    {
        /// <summary>The game thread's context: posted work waits until the test runs it.</summary>
        private sealed class GameThreadContext : SynchronizationContext
        {
            /// <summary>
            /// A concurrent queue lets Post be called from any thread while RunPending drains the
            /// queue on the test thread.
            /// </summary>
            private readonly ConcurrentQueue<(SendOrPostCallback, object)> _posted = new ConcurrentQueue<(SendOrPostCallback, object)>();

            /// <summary>
            /// Post only queues the work. Nothing runs until RunPending, which is how the tests can
            /// assert that no event has arrived yet.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) => _posted.Enqueue((d, state));

            /// <summary>
            /// Drains the queue until it is empty. Work posted while draining also runs in the same
            /// call.
            /// </summary>
            public void RunPending()
            {
                while (_posted.TryDequeue(out var work)) work.Item1(work.Item2);
            }
        }

        private sealed class Panel : TouchPanel
        {
            protected override void Dispose(bool disposing)
            {
            }
        }

        private static GesturesTranslator Translator(Panel panel, GameThreadContext context, List<AbstractTouchEvent> events)
        {
            // The coordinate system matches the viewport, so the point (200,300) on screen is
            // still (200,300) in the events. The long-tap assertion relies on this.
            var translator = new GesturesTranslator(panel, context)
            {
                CoordinateSystem = new RectangleF(0, 0, 1920, 1080),
                ViewPort = new ViewPort(0, 0, 1920, 1080)
            };
            translator.Translated += events.Add;
            return translator;
        }

        [Fact]
        public void NamedEventMovesTheStateMachineAlongItsTransition()
        {
            var root = new ExclusiveState { FramePulse = new ManualFramePulse() };
            var idle = new ExclusiveState(root) { Id = "default" };
            var anim = new ExclusiveState(root) { Id = "anim" };
            // Under the rule, the parameter "anim" links the two states. The test shows that
            // sending "anim" leaves anim as the single active state.
            new RuleTransition(anim, idle) { Rule = new ParameterRule<string>("anim") };
            // The machine has to be started before SendEvent. Otherwise no state is active for the
            // event to move from.
            root.Start();

            root.SendEvent("anim");

            Assert.Same(anim, Assert.Single(root.GetActiveStates()));
            Assert.Equal(StateStatus.Entered, anim.Status);
        }

        [Fact]
        public void HeldTouchBecomesALongTapOnTheGameThread()
        {
            var context = new GameThreadContext();
            var panel = new Panel();
            var events = new List<AbstractTouchEvent>();
            Translator(panel, context, events).GesturesGroup.LongTap.Retain();

            panel.DoDown(new Touch(new Point(200, 300), 0));
            // The touch event is posted rather than raised directly. Until the queue is drained,
            // the list stays empty.
            Assert.Empty(events);
            context.RunPending();
            Assert.IsType<TouchEvent>(Assert.Single(events));

            // The long tap is posted later, after its delay. The loop polls every 20 ms and drains
            // the queue each time. It gives up after 5 seconds, and the events[1] assertion then
            // fails if the long tap never arrived.
            var deadline = DateTime.UtcNow.AddSeconds(5);
            while (events.Count < 2 && DateTime.UtcNow < deadline)
            {
                Thread.Sleep(20);
                context.RunPending();
            }

            // The long-tap event carries the location of the original down touch.
            Assert.Equal(new Point(200, 300), Assert.IsType<LongTouchEvent>(events[1]).Touch.Location);
        }

        [Fact]
        public void TouchReleasedBeforeTheDelayIsNoLongTap()
        {
            var context = new GameThreadContext();
            var panel = new Panel();
            var events = new List<AbstractTouchEvent>();
            Translator(panel, context, events).GesturesGroup.LongTap.Retain();
            var down = new Touch(new Point(200, 300), 0);

            panel.DoDown(down);
            context.RunPending();
            // The release comes before LongTapGesture.Delay has passed. Sleeping for Delay plus
            // 300 gives a long tap time to post if one was scheduled, and the assertion shows that
            // none was.
            panel.DoUp(down, new Touch(new Point(200, 300), 100));
            Thread.Sleep(LongTapGesture.Delay + 300);
            context.RunPending();

            Assert.Collection(events, e => Assert.IsType<TouchEvent>(e), e => Assert.IsType<UpEvent>(e));
        }

        [Fact]
        public void QuickDragIsASwipeInItsDirection()
        {
            var context = new GameThreadContext();
            var panel = new Panel();
            var events = new List<AbstractTouchEvent>();
            Translator(panel, context, events).GesturesGroup.Swipe.Retain();
            var down = new Touch(new Point(100, 500), 0);

            panel.DoDown(down);
            // The drag covers 300 px to the right between the timestamps 0 and 50, and the touch
            // is lifted at 100. Draining the queue once afterwards delivers every posted event in
            // order.
            panel.DoMove(down, new Touch(new Point(400, 500), 50));
            panel.DoUp(down, new Touch(new Point(400, 500), 100));
            context.RunPending();

            // Only the last event is checked. The events before it are not part of this test.
            Assert.Equal(SwipeDirection.Right, Assert.IsType<SwipeEvent>(events[^1]).Direction);
        }
    }
}
