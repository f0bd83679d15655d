/*
 * Resizes the Megaways reels from per-reel line counts. The counts come from MegawaySizeStorage,
 * from a collapse round's "Sizes" group, or from a list the caller passes in. Each path copies the
 * counts into an array, turns any 0 into 3, and updates the reels config provider. It then hands
 * the provider's new config and the counts to the reels engine. The constructor puts a stored-size
 * update in front of whatever the WaitAccelerationComplete state already does on entry. The other
 * two paths run only when a caller schedules the actions they return.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.Common.CollapseReelsEngineWithMegaways
{
    /// <summary>
    /// The config provider must be a MegawaysReelsConfigProvider and the game engine a
    /// CollapseReelsEngineWithMegaways; otherwise the casts below give null.
    /// </summary>
    internal class MegawaysPositionUpdaterComponentWithCollapse
    {
        protected GameStateMachine<ISpinResponse> _gameStateMachine;
        protected ReelEngine.GameComponents.CollapseReelsEngineWithMegaways _reelsEngine;
        protected MegawaysReelsConfigProvider _configUpdater;
        protected List<string> _ignoredFilters;

        MegawaySizeStorage _sizeStorage;

        public MegawaysPositionUpdaterComponentWithCollapse(ServiceContainer container, List<string> ignoredFilters)
        {
            _sizeStorage = container.GetService<MegawaySizeStorage>();

            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelEngine.GameComponents.CollapseReelsEngineWithMegaways;

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _configUpdater = container.GetService<IReelsConfigProvider>() as MegawaysReelsConfigProvider;

            _ignoredFilters = ignoredFilters;

            // Prepends the size update and keeps any existing enter action after it, using a
            // zero-length action if there was none.
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(new LazyAction(UpdateConfig),_gameStateMachine.WaitAccelerationComplete.EnterAction??  new EmptyIntervalAction(0));
        }

        /// <summary>
        /// Wraps ApplySizes in an action; LazyAction builds it again each time the state is
        /// entered.
        /// </summary>
        public AbstractAction UpdateConfig()
        {

            return new SequenceAction(new FuncIntervalAction(ApplySizes, true));

        }

        /// <summary>
        /// Applies the sizes stored in MegawaySizeStorage at once; null or empty sizes are ignored.
        /// </summary>
        internal void ApplySizes()
        {
            // Sizes [5, 0, 7] become [5, 3, 7].
            var reels = _sizeStorage.LinesCount;

            if (reels != null && reels.Count > 0)
            {

                int[] nReels = new int[reels.Count];
                for (int i = 0; i < reels.Count; i++)
                {
                    nReels[i] = reels[i];
                    if (reels[i] == 0)
                        nReels[i] = 3;
                }

                // The provider is updated first because the engine is given the provider's
                // ReelsConfig as it is after this call.
                _configUpdater.UpdateConfig(nReels, 0);
                _reelsEngine.UpdateReelsConfigInMegaways(_configUpdater.ReelsConfig, nReels,
                    _ignoredFilters);

            }
        }

        /// <summary>
        /// Reads the sizes when the action runs, from the first special symbol group of type
        /// "Sizes" in the current collapse round. Nothing happens if the response is not a collapse
        /// group or if the round has no such group.
        /// </summary>
        public AbstractAction UpdateConfigOnCollapse()
        {

            return new SequenceAction(new FuncIntervalAction(() =>
            {
                var internalResponse = (_gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup);

                if (internalResponse != null)
                {
                    var reels = internalResponse.CurrentRound.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Sizes")?.Positions?.ToList();

                    if (reels != null && reels.Count > 0)
                    {

                        int[] nReels = new int[reels.Count];
                        for (int i = 0; i < reels.Count; i++)
                        {
                            nReels[i] = reels[i].Value;
                            if (reels[i] == 0)
                                nReels[i] = 3;
                        }

                        _configUpdater.UpdateConfig(nReels, 0);
                        _reelsEngine.UpdateReelsConfigInMegaways(_configUpdater.ReelsConfig, nReels,
                            _ignoredFilters);

                    }
                }

            }, true));
        }

        /// <summary>
        /// The list is read only when the action runs, so changes made to it before then are
        /// applied.
        /// </summary>
        public AbstractAction UpdateConfig(List<int> reels)
        {

            return new SequenceAction(new FuncIntervalAction(() =>
            {
                if (reels != null && reels.Count > 0)
                {

                    int[] nReels = new int[reels.Count];
                    for (int i = 0; i < reels.Count; i++)
                    {
                        nReels[i] = reels[i];
                        if (reels[i] == 0)
                            nReels[i] = 3;
                    }

                    _configUpdater.UpdateConfig(nReels, 0);
                    _reelsEngine.UpdateReelsConfigInMegaways(_configUpdater.ReelsConfig, nReels,
                        _ignoredFilters);

                }


            }, true));

        }




    }
}
