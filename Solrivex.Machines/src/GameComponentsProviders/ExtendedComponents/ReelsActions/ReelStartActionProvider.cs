/*
 * Keeps, for each reel index, one chain of actions to run before that reel starts and one to run
 * after. The constructor seeds every reel from 0 to ReelsCount-1 with a zero-length
 * EmptyIntervalAction, so a chain exists for each reel in that range before anything is added. The
 * per-reel methods wrap the current chain in a SequenceAction with the new action in front or
 * behind; calling AddToBegin twice runs the second action first. The overloads without a reel
 * index pass the same action instance to every reel through InvokeActionForEachReal.
 */
using System;
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.ReelsActions
{
    public class ReelStartActionProvider:IReelStartActionProvider
    {
        private readonly ReelsSlotGameParams _slotParams;

        public IDictionary<int, AbstractAction> BeforeReelStartActions { get; }

        public IDictionary<int, AbstractAction> AfterReelStartActions { get; }

        public ReelStartActionProvider(ServiceContainer serviceContainer)
        {
            // The cast requires the game's params to be ReelsSlotGameParams; any other type throws
            // InvalidCastException.
            _slotParams = (ReelsSlotGameParams)serviceContainer.GetService<ISlotGame>().GameParams;
            BeforeReelStartActions = new Dictionary<int, AbstractAction>();
            AfterReelStartActions = new Dictionary<int, AbstractAction>();

            for (var i = 0; i < _slotParams.ReelsCount; i++)
            {
                BeforeReelStartActions.Add(i, new EmptyIntervalAction(0));
                AfterReelStartActions.Add(i, new EmptyIntervalAction(0));
            }
        }

        public void AddToBeginBeforeReelStartAction(AbstractAction action)
        {
                // The method group binds to the (int, AbstractAction) overload that matches the
                // delegate type, so this call does not recurse.
                InvokeActionForEachReal(AddToBeginBeforeReelStartAction, action);
        }

        public void AppendBeforeReelStartAction(AbstractAction action)
        {
            InvokeActionForEachReal(AppendBeforeReelStartAction, action);
        }

        public void AddToBeginAfterReelStartAction(AbstractAction action)
        {
                InvokeActionForEachReal(AddToBeginAfterReelStartAction, action);
        }

        public void AppendAfterReelStartAction(AbstractAction action)
        {
            InvokeActionForEachReal(AppendAfterReelStartAction, action);
        }

        public void AddToBeginBeforeReelStartAction(int reel, AbstractAction action)
        {
            // A reel outside 0 to ReelsCount-1 makes the read throw KeyNotFoundException.
            BeforeReelStartActions[reel] = new SequenceAction(action, BeforeReelStartActions[reel]);
        }

        public void AppendBeforeReelStartAction(int reel, AbstractAction action)
        {
            BeforeReelStartActions[reel] = new SequenceAction(BeforeReelStartActions[reel], action);
        }

        public void AddToBeginAfterReelStartAction(int reel, AbstractAction action)
        {
            AfterReelStartActions[reel] = new SequenceAction(action, AfterReelStartActions[reel]);
        }

        public void AppendAfterReelStartAction(int reel, AbstractAction action)
        {
            AfterReelStartActions[reel] = new SequenceAction(AfterReelStartActions[reel], action);
        }

        /// <summary>
        /// Calls the given per-reel registration once for each reel index, from 0 to ReelsCount-1.
        /// </summary>
        private void InvokeActionForEachReal(Action<int, AbstractAction> registerAction, AbstractAction abstractAction)
        {
            for (var i = 0; i < _slotParams.ReelsCount; i++)
            {
                registerAction.Invoke(i, abstractAction);
            }
        }
    }
}
