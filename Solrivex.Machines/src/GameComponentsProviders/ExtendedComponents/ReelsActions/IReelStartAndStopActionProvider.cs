/*
 * Two mirrored contracts attach actions around reel start and reel stop. Each exposes a "before"
 * map and an "after" map keyed by int. Each also offers methods that put an action at the front or
 * append it at the end, with and without a reel argument. The start and stop interfaces match
 * member for member, so a change to one usually calls for the same change to the other.
 */
using System.Collections.Generic;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.ReelsActions
{
    public interface IReelStartActionProvider
    {
        /// <summary>
        /// Each key holds a single AbstractAction, not a list. Adding to the front or the end of a
        /// key that already has an action therefore has to fold the new action into that one value,
        /// or replace it.
        /// </summary>
        IDictionary<int, AbstractAction> BeforeReelStartActions { get; }
        IDictionary<int, AbstractAction> AfterReelStartActions { get; }
        
        /// <summary>
        /// The overloads come in pairs. The ones without a reel argument sit beside the int reel
        /// versions, and the front or end choice decides whether the new action goes ahead of or
        /// after what is already stored.
        /// </summary>
        void AddToBeginBeforeReelStartAction(AbstractAction action);
        void AppendBeforeReelStartAction(AbstractAction action);
        void AddToBeginAfterReelStartAction(AbstractAction action);
        void AppendAfterReelStartAction(AbstractAction action);
        void AddToBeginBeforeReelStartAction(int reel, AbstractAction action);
        void AppendBeforeReelStartAction(int reel, AbstractAction action);
        void AddToBeginAfterReelStartAction(int reel, AbstractAction action);
        void AppendAfterReelStartAction(int reel, AbstractAction action);
    }
    
    public interface IReelStopActionProvider
    {
        IDictionary<int, AbstractAction> BeforeReelStopActions { get; }
        IDictionary<int, AbstractAction> AfterReelStopActions { get; }
        
        void AddToBeginBeforeReelStopAction(AbstractAction action);
        void AppendBeforeReelStopAction(AbstractAction action);
        void AddToBeginAfterReelStopAction(AbstractAction action);
        void AppendAfterReelStopAction(AbstractAction action);
        void AddToBeginBeforeReelStopAction(int reel, AbstractAction action);
        void AppendBeforeReelStopAction(int reel, AbstractAction action);
        void AddToBeginAfterReelStopAction(int reel, AbstractAction action);
        void AppendAfterReelStopAction(int reel, AbstractAction action);
    }
}
