/*
 * Builds a real GameStateMachine over a service container that holds only ISpinParams and a frame
 * pulse that never fires. Each test reads the next state after EndAnimation through
 * NextStateAfterAnimation. Each test changes one thing: the AutoSpin flag or one field of the
 * response. xUnit makes a new instance for every test, so each test gets a fresh machine, and
 * Dispose releases it.
 */
using System;
using System.Linq;
using Pulse;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;
using Xunit;

namespace Solrivex.Tests.Reels
{
    /// <summary>
    /// After the reels stop and the win animation ends, the spin state machine picks its next state
    /// from the server response: BaseState.SendEvent tests every edge of the active state and takes
    /// the last one that matches.
    /// </summary>
    public class SpinOutcomeRoutingTests : IDisposable
    {
        internal class NoFrames : IFramePulse
        {
            /// <summary>
            /// Handlers are dropped, so no frame ever reaches the machine. Its state changes only
            /// as the tests drive them.
            /// </summary>
            public event Action<float> FramePulsate { add { } remove { } }
            public float TimeScale { get; set; }
        }

        internal class Params : ISpinParams
        {
            public bool AutoSpin { get; set; }
        }

        readonly Params _spinParams = new Params();
        readonly GameStateMachine<ISpinResponse> _machine;

        public SpinOutcomeRoutingTests()
        {
            var container = new ServiceContainer();
            // The factory always returns the same _spinParams. Setting AutoSpin in a test is
            // therefore seen by the machine.
            container.AddService<ISpinParams>(c => _spinParams);
            _machine = new GameStateMachine<ISpinResponse>(container, null, new NoFrames(), null, null);
            _machine.PreviousResponse = new SpinResponse();
        }

        public void Dispose() => _machine.Dispose();

        AbstractState NextStateAfterAnimation(ISpinResponse response)
        {
            var e = new ResponseEvent<ISpinResponse>(response);
            // Returns null when no edge of EndAnimation matches the event.
            return _machine.EndAnimation.Transitions.LastOrDefault(t => t.EventTest(e))?.TargetState;
        }

        [Fact]
        public void PlainSpinReturnsToRegularSpins()
        {
            Assert.Same(_machine.RegularSpins, NextStateAfterAnimation(new SpinResponse()));
        }

        [Fact]
        public void AutoSpinGoesOnThroughShortWinLines()
        {
            _spinParams.AutoSpin = true;

            Assert.Same(_machine.ShortWinLines, NextStateAfterAnimation(new SpinResponse()));
        }

        [Fact]
        public void StartedFreeSpinsOpenTheFreeSpins()
        {
            var response = new SpinResponse { FreeSpinsInfo = new FreeSpinsInfo { Event = "started" } };

            Assert.Same(_machine.BeginFreeSpins, NextStateAfterAnimation(response));
        }

        [Fact]
        public void CriticalErrorOnAFakeResponseEndsTheRound()
        {
            // A fake response with a critical error level leads straight to Final.
            var response = new SpinResponse { IsFakeResponse = true, ErrorLevel = ErrorLevel.Critical };

            Assert.Same(_machine.Final, NextStateAfterAnimation(response));
        }
    }
}
