/*
 * Rewrites the grid of a fake spin response just before the reels show it. The constructor puts
 * PreprocessResponse ahead of the wait-for-acceleration state's existing enter action, so each
 * entry into that state edits CurrentResponse.ViewReels in place. After a spin in the free spins
 * mode named respinName, every cell is refilled at random from the fake respin icons; otherwise
 * trigger and fake respin icons in the grid are swapped for other symbols.
 */
using System;
using System.Collections.Generic;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.Actions.Infra;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.Common;
using Pulse.Actions;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class ChangeRespinIconsFakeResponse : ResponseDependentGameComponentProvider
    {
        protected readonly ReelsEngine ReelEngine;
        protected readonly ServiceContainer _container;
        /// <summary>
        /// Icon ids that must not stay on a base-game fake grid; together with _fakeRespinIcons
        /// they are the ids replaced there.
        /// </summary>
        protected readonly List<int> _triggerRespinIcons;
        protected readonly List<int> _fakeRespinIcons;
        protected readonly string _respinName;
        private Random _rand = new Random();

        public ChangeRespinIconsFakeResponse(ServiceContainer container, string respinName, List<int> triggerRespinIcons, List<int> fakeRespinIcons) : base(container)
        {
            _container = container;
            ReelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _fakeRespinIcons = fakeRespinIcons;
            _triggerRespinIcons = triggerRespinIcons;
            _respinName = respinName;
            // The existing enter action is kept and runs after the edit; the lambda defers
            // PreprocessResponse until the state is entered, so it sees the response current at
            // that time.
            GameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(new LazyAction(() => PreprocessResponse()),
                GameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction());
        }

        private AbstractAction PreprocessResponse()
        {
            // Working copy drawn without replacement; the configured list itself is never changed.
            var mutableRespins = new List<int>(_fakeRespinIcons);

            // Only fake responses that have a previous response and a view grid are edited; real
            // responses pass through as they are.
            if (GameStateMachine.CurrentResponse != null 
                && GameStateMachine.PreviousResponse != null
                && GameStateMachine.CurrentResponse.IsFakeResponse 
                && GameStateMachine.CurrentResponse?.ViewReels != null)
            {
                if (GameStateMachine.PreviousResponse.FreeSpinsInfo?.Name == _respinName) //we are in respin mode
                {
                    for (int r = 0; r < GameStateMachine.CurrentResponse.ViewReels.Count; r++)
                    {
                        for (int l = 0; l < GameStateMachine.CurrentResponse.ViewReels[r].Count; l++)
                        {
                            if (mutableRespins != null && mutableRespins.Count != 0)
                            {
                                // Each drawn id is removed by value, so ids repeat only after the
                                // copy runs out and is refilled; with fake icons {3, 4}, each
                                // consecutive pair of cells holds both ids, and the refill happens
                                // on the third cell.
                                var newItem = mutableRespins[_rand.Next(0, mutableRespins.Count)];

                                GameStateMachine.CurrentResponse.ViewReels[r][l] = newItem;
                                mutableRespins.Remove(newItem);
                            }
                            else
                            {
                                mutableRespins = new List<int>(_fakeRespinIcons);
                                var newItem = mutableRespins[_rand.Next(0, mutableRespins.Count)];

                                GameStateMachine.CurrentResponse.ViewReels[r][l] = newItem;
                                mutableRespins.Remove(newItem);
                            }
                        }
                    }
                }
                else //we are in base mode
                {
                    for (int reel = 0; reel < ReelEngine.ReelConfig.ReelCount; reel++)
                    {
                        for (int line = 0; line < ReelEngine.ReelConfig.LineCount; line++)
                        {
                            var machineInfo = _container.GetService<SlotSession>().MachinesInfo;
                            if (_triggerRespinIcons.Contains(GameStateMachine.CurrentResponse.ViewReels[reel][line])
                                || _fakeRespinIcons.Contains(GameStateMachine.CurrentResponse.ViewReels[reel][line]))
                                GameStateMachine.CurrentResponse.ViewReels[reel][line] = machineInfo.Symbols[_rand.Next(5, 10)].Id;
                        }
                    }
                }
                
            }

            return new EmptyIntervalAction();
        }
    }
}
