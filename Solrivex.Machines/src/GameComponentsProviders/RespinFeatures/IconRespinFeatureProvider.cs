using Autofac;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.RespinFeatures
{
    public class IconRespinFeatureProvider : GameComponentProvider
    {
        private readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
        
        private readonly ISpinConfig _spinConfig;

        /// <summary>
        /// False means the next DoSpin starts acceleration, and true means it stops the symbol; it
        /// starts false.
        /// </summary>
        private bool _isAccelerated;

        public IconRespinFeatureProvider(ServiceContainer container) : base(container)
        {
            var gsm = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var reelEngineProvider = container.GetService<ISlotGameEngineProvider>();
            _reelEngine = ((ReelEngineProvider)reelEngineProvider).Engine;
            _spinConfig = container.GetService<IGameConfigProvider>().GameConfig.RegularSpinConfig;

            _isAccelerated = false;
        }
        public void DoSpin()
        {
            const int reelIndex = 2;
            const int lineIndex = 1;

            // Stopping sets win index 2 for that cell before the stop, then resets the flag so the
            // next call accelerates again.
            if (_isAccelerated)
            {
                _reelEngine.IconsEnumerator.SetWinIndex(reelIndex, lineIndex, 2);
                _reelEngine.StopEntity(reelIndex, lineIndex);
                _isAccelerated = false;
            }
            else
            {
                _isAccelerated = true;
                // Accelerates from rest to the config's spin speed along the vertical axis over
                // the config's acceleration duration.
                _reelEngine.AccelerateSpinningEntity(
                    reelIndex,
                    lineIndex,
                    new Vector2D(0, 0),
                    new Vector2D(0, _spinConfig.SpinSpeed),
                    _spinConfig.AccelerationDuration);
            }
        }

        /// <summary>
        /// Returns a zero-length action that does nothing.
        /// </summary>
        private AbstractAction GetRespinEnterAction()
        {
            return new EmptyIntervalAction(0);
        }
    }
}
