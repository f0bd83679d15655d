/*
 * Extension methods that combine pairs and lists of Pulse actions into SequenceAction or
 * ParallelAction trees. The parallel forms give each item its own leading EmptyIntervalAction, so
 * the items start staggered. Every list builder except ToParallel returns EmptyIntervalAction(0)
 * for an empty list. The interval overloads keep every node an AbstractIntervalAction.
 */
using System;
using System.Collections.Generic;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178
{
    public static class ActionTupleExtensions
    {
        /// <summary>
        /// Item1 is placed first and Item2 second.
        /// </summary>
        public static AbstractAction ToSequence(this Tuple<AbstractAction, AbstractAction> actionPair)
        {
            return new SequenceAction(actionPair.Item1, actionPair.Item2);
        }

        public static AbstractAction ToSequenceWithMidAction(this Tuple<AbstractAction, AbstractAction> actionPair,
            AbstractAction midAction)
        {
            // midAction goes between the tuple items, giving the order Item1, midAction, Item2.
            return new SequenceAction(actionPair.Item1, midAction, actionPair.Item2);
        }
        
        public static AbstractAction ToSequence(this IList<AbstractAction> actionList)
        {
            // An empty list yields a zero-length EmptyIntervalAction instead of a SequenceAction
            // with no children.
            if (actionList.Count == 0)
            {
                return new Pulse.Actions.Interval.EmptyIntervalAction(0);
            }

            return new SequenceAction(actionList);
        }

        public static Pulse.Actions.Interval.AbstractIntervalAction ToIntervalSequence(this IList<Pulse.Actions.Interval.AbstractIntervalAction> actionList)
        {
            if (actionList.Count == 0)
            {
                return new Pulse.Actions.Interval.EmptyIntervalAction(0);
            }

            return new Pulse.Actions.Interval.SequenceIntervalAction(actionList);
        }

        /// <summary>
        /// Unlike the other list builders, the list is passed on unchecked, so an empty list still
        /// produces a ParallelAction.
        /// </summary>
        public static AbstractAction ToParallel(this IList<AbstractAction> actionList)
        {
            return new ParallelAction(actionList);
        }

        public static AbstractAction ToParallelWithInterval(this IList<AbstractAction> actionList, int interval)
        {
            if (actionList.Count == 0)
            {
                return new Pulse.Actions.Interval.EmptyIntervalAction(0);
            }

            // A single action is returned unwrapped, with no lead-in.
            if (actionList.Count == 1)
            {
                return actionList[0];
            }

            // The first action has no lead-in, and action i is prefixed by an EmptyIntervalAction
            // of i * interval. With interval 100 and three actions the leads are 0, 100 and 200.
            var startingList = new List<AbstractAction>
            {
                actionList[0]
            };
            for (int i = 1; i < actionList.Count; i++)
            {
                startingList.Add(new SequenceAction(new Pulse.Actions.Interval.EmptyIntervalAction(i * interval),
                    actionList[i]));
            }

            return new ParallelAction(startingList);
        }

        public static Pulse.Actions.Interval.AbstractIntervalAction ToParallelWithInterval(
            this IList<Pulse.Actions.Interval.AbstractIntervalAction> actionList, int interval)
        {
            if (actionList.Count == 0)
            {
                return new Pulse.Actions.Interval.EmptyIntervalAction(0);
            }

            // Unlike the AbstractAction overload, every action is wrapped, the first with
            // EmptyIntervalAction(0), so each entry stays an AbstractIntervalAction for
            // ParallelIntervalAction. There is no single-item shortcut.
            var startingList = new List<Pulse.Actions.Interval.AbstractIntervalAction>();
            for (int i = 0; i < actionList.Count; i++)
            {
                startingList.Add(new Pulse.Actions.Interval.SequenceIntervalAction(
                    new Pulse.Actions.Interval.EmptyIntervalAction(i * interval),
                    actionList[i]));
            }

            return new Pulse.Actions.Interval.ParallelIntervalAction(startingList);
        }
        
        public static AbstractAction ToParallelWithIntervals(this IList<AbstractAction> actionList, IList<int> intervals)
        {
            if (actionList.Count == 0)
            {
                return new Pulse.Actions.Interval.EmptyIntervalAction(0);
            }

            // Action i gets a lead of intervals[i], which is absolute and not added to earlier
            // leads: intervals {0, 50, 200} start the actions at 0, 50 and 200. intervals needs at
            // least as many entries as actionList, or indexing past its end throws.
            var startingList = new List<AbstractAction>();
            for (int i = 0; i < actionList.Count; i++)
            {
                startingList.Add(new SequenceAction(new Pulse.Actions.Interval.EmptyIntervalAction(intervals[i]),
                    actionList[i]));
            }

            return new ParallelAction(startingList);
        }

        public static Pulse.Actions.Interval.AbstractIntervalAction ToParallelWithIntervals(
            this IList<Pulse.Actions.Interval.AbstractIntervalAction> actionList, IList<int> intervals)
        {
            if (actionList.Count == 0)
            {
                return new Pulse.Actions.Interval.EmptyIntervalAction(0);
            }

            // These are the same per-item leads as the AbstractAction overload, built from
            // interval action types throughout.
            var startingList = new List<Pulse.Actions.Interval.AbstractIntervalAction>();
            for (int i = 0; i < actionList.Count; i++)
            {
                startingList.Add(new Pulse.Actions.Interval.SequenceIntervalAction(
                    new Pulse.Actions.Interval.EmptyIntervalAction(intervals[i])
                    , actionList[i]));
            }

            return new Pulse.Actions.Interval.ParallelIntervalAction(startingList);
        }
    }
}
