/*
 * Keeps, for each reel index, one chain of actions to run before that reel stops and one to run
 * after. Every reel from 0 to ReelsCount-1 starts with a zero-length EmptyIntervalAction, so a
 * chain exists for each reel in that range. The per-reel methods wrap the current chain in a
 * SequenceAction with the new action first or last; two AddToBegin calls run the later action
 * first. The overloads without a reel index pass one action instance to every reel through
 * InvokeActionForEachReal.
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
    public class ReelStopActionProvider : IReelStopActionProvider
    {
        private readonly ReelsSlotGameParams _slotParams;

        public IDictionary<int, AbstractAction> BeforeReelStopActions { get; }

        public IDictionary<int, AbstractAction> AfterReelStopActions { get; }

        public ReelStopActionProvider(ServiceContainer serviceContainer)
        {
            // The cast requires the game's params to be ReelsSlotGameParams; any other type throws
            // InvalidCastException.
            _slotParams = (ReelsSlotGameParams)serviceContainer.GetService<ISlotGame>().GameParams;
            BeforeReelStopActions = new Dictionary<int, AbstractAction>();
            AfterReelStopActions = new Dictionary<int, AbstractAction>();

            for (var i = 0; i < _slotParams.ReelsCount; i++)
            {
                BeforeReelStopActions.Add(i, new EmptyIntervalAction(0));
                AfterReelStopActions.Add(i, new EmptyIntervalAction(0));
            }
        }

        public void AddToBeginBeforeReelStopAction(AbstractAction action)
        {
            // The method group binds to the (int, AbstractAction) overload that matches the
            // delegate type, so this call does not recurse.
            InvokeActionForEachReal(AddToBeginBeforeReelStopAction, action);
        }

        public void AppendBeforeReelStopAction(AbstractAction action)
        {
            InvokeActionForEachReal(AppendBeforeReelStopAction, action);
        }

        public void AddToBeginAfterReelStopAction(AbstractAction action)
        {
            InvokeActionForEachReal(AddToBeginAfterReelStopAction, action);
        }

        public void AppendAfterReelStopAction(AbstractAction action)
        {
            InvokeActionForEachReal(AppendAfterReelStopAction, action);
        }

        public void AddToBeginBeforeReelStopAction(int reel, AbstractAction action)
        {
            // A reel outside 0 to ReelsCount-1 makes the read throw KeyNotFoundException.
            BeforeReelStopActions[reel] = new SequenceAction(action, BeforeReelStopActions[reel]);
        }

        public void AppendBeforeReelStopAction(int reel, AbstractAction action)
        {
            BeforeReelStopActions[reel] = new SequenceAction(BeforeReelStopActions[reel], action);
        }

        public void AddToBeginAfterReelStopAction(int reel, AbstractAction action)
        {
            AfterReelStopActions[reel] = new SequenceAction(action, AfterReelStopActions[reel]);
        }

        public void AppendAfterReelStopAction(int reel, AbstractAction action)
        {
            AfterReelStopActions[reel] = new SequenceAction(AfterReelStopActions[reel], action);
        }

        private void InvokeActionForEachReal(Action<int, AbstractAction> registerAction, AbstractAction abstractAction)
        {
            for (var i = 0; i < _slotParams.ReelsCount; i++)
            {
                registerAction.Invoke(i, abstractAction);
            }
        }
    }
}
