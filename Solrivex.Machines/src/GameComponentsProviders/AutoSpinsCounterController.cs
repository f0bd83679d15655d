/*
 * Counts down the remaining auto spins and shows the count in the footer's "AutoSpinCounter" text
 * node, refreshing the text each time Count is set. When the spin state machine enters
 * acceleration during auto spin, the count drops by one unless the spin is a respin or part of a
 * free-spins round that has not finished. When it enters stop under the same free-spins rule and
 * the count has reached zero, auto spin is switched off.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Scene;
using reelengine.pcl.src.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class AutoSpinsCounterController : StateMachineListener
    {
        private int _count;
        private readonly BitmapTextNode _autoSpinCounter;
        private readonly ISpinParams _spinParams;
        
        public int Count
        {
            get { return _count; }
            // Positive values show the number, zero clears the text and any negative value shows
            // UNLIMITED; for example a count set to -1 shows UNLIMITED, and later decrements to
            // -2, -3 keep showing it and never reach the zero that ends auto spin.
            set
            {
                _count = value;
                if (_count > 0)
                {
                    _autoSpinCounter.Text = _count.ToString();
                }
                else if (_count == 0)
                {
                    _autoSpinCounter.Text = "";
                }
                else
                {
                    _autoSpinCounter.Text = "UNLIMITED";
                }
            }
        }

        public AutoSpinsCounterController(ServiceContainer container) : base(container)
        {
            _autoSpinCounter = (Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer.FindById<BitmapTextNode>("AutoSpinCounter");
            _spinParams = container.GetService<ISpinParams>();
        }

        public override void OnAccelerateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Free spins and respins do not use up an auto spin, but the free-spins response whose
            // event is "finished" does count as one.
            if (_spinParams.AutoSpin && (!currentResponse.IsFreeSpins || currentResponse.FreeSpinsInfo.Event == "finished")
                && !currentResponse.IsRespin)
            {
                Count--;
            }
        }

        public override void OnStopEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            if (_spinParams.AutoSpin && (!currentResponse.IsFreeSpins || currentResponse.FreeSpinsInfo.Event == "finished"))
            {
                // Turning AutoSpin off here is the only way this class ends auto spin, so it stops
                // on the spin whose acceleration took the count from 1 to 0.
                if (Count == 0)
                {
                    _spinParams.AutoSpin = false;
                }
            }
        }
    }
}
