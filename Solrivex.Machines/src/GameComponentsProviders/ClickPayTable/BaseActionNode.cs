/*
 * Base for touchable scene nodes that collect touch gestures and hand them to strategies stored
 * per event type. OnInitialize makes the whole bounding rectangle touchable and subscribes
 * OnAction, and OnDeinitialize unsubscribes. Each event first passes StartPerforming, which
 * records plain events until an UpEvent or the TSpecialEvent arrives. GetEventType then picks the
 * most significant recorded type, CheckIsPerformStrategy vetoes dispatch during spins or popups,
 * and each strategy listed for that type gets a freshly built context. The other protected helpers
 * read reel, engine and spin state from the service container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.Popups;
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Node = Pulse.Scene.Node;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ClickPayTable
{
    internal abstract class BaseActionNode<TContext, TSpecialEvent> : Node
        where TContext : class
        where TSpecialEvent : AbstractTouchEvent
    {
        protected readonly ServiceContainer Container;
        protected readonly Dictionary<Type, List<IActionNodeStrategy<TContext>>> ActionsList;
        protected readonly List<Type> CurrentTouchEvents;
        protected readonly GameStateMachine<ISpinResponse> GameStateMachine;

        /// <summary>
        /// Set when TSpecialEvent arrives and cleared by UpEvent; while set, every other event
        /// dispatches immediately without being recorded.
        /// </summary>
        private bool _isSpecialEvent;

        protected BaseActionNode(ServiceContainer container, Game game,
            Dictionary<Type, List<IActionNodeStrategy<TContext>>> actionsList) : base(game, null)
        {
            Container = container;
            ActionsList = actionsList;
            CurrentTouchEvents = new List<Type>();
            GameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        /// <summary>
        /// Adds the strategy under the event type key, creating the list when the key is absent.
        /// For an existing key a new list is built from the old one minus entries whose runtime
        /// type equals actionType, so code holding the previous list instance does not see the
        /// change. Null arguments are ignored.
        /// </summary>
        public void SetStrategy(IActionNodeStrategy<TContext> strategy, Type actionType)
        {
            if (strategy != null && actionType != null)
            {
                if (ActionsList.ContainsKey(actionType))
                {
                    ActionsList.TryGetValue(actionType, out List<IActionNodeStrategy<TContext>> list);
                    list = list.Where(x => x.GetType() != actionType).ToList();
                    list.Add(strategy);
                    ActionsList[actionType] = list;
                }
                else
                {
                    ActionsList.Add(actionType, new List<IActionNodeStrategy<TContext>> { strategy });
                }
            }
        }

        protected virtual void OnAction(Node sender, AbstractTouchEvent e)
        {
            if (StartPerforming(e.GetType()))
            {
                Type eventType = GetEventType();
                // Example: Touch then Up records TouchEvent, and Up dispatches the TouchEvent
                // strategies; Touch then LongTouch as special event dispatches LongTouch at once,
                // and the following Up finds an empty list, so GetEventType returns null and
                // nothing runs.
                if (CheckIsPerformStrategy() && eventType != null)
                {
                    ActionsList.TryGetValue(eventType, out List<IActionNodeStrategy<TContext>> actions);
                    if (actions != null)
                    {
                        foreach (var action in actions)
                        {
                            // Built inside the loop, so each strategy gets its own context
                            // instance.
                            var context = BuildContext();
                            action.PerformStrategy(context);
                        }
                    }
                }
                // Cleared whether or not strategies ran, so the next gesture starts from an empty
                // record.
                CurrentTouchEvents.Clear();
            }
        }

        protected virtual bool CheckIsPerformStrategy()
        {
            bool isPopupShown = IsPopupShown();
            return !IsSpinStarted() && !isPopupShown;
        }

        protected abstract TContext BuildContext();

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // The touch area is taken from BoundingRect at this point, so the node's size has to
            // be set before it initializes.
            TouchableArea = new Rectangle(0, 0, BoundingRect.Width, BoundingRect.Height);
            IsTouchable = true;
            TouchEvent += OnAction;
        }

        protected override void OnDeinitialize()
        {
            TouchEvent -= OnAction;
            base.OnDeinitialize();
        }

        protected ISpinResponse GetCurrentResponse()
        {
            return Container.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
        }

        protected IGameParams GetGameParams()
        {
            return Container.GetService<ISlotGame>().GameParams;
        }

        protected int GetIconId(int reelIndex, int lineIndex)
        {
            var gameEngine = Container.GetService<ISlotGameEngineProvider>().GameEngine;
            return gameEngine.GetAnimationIconIds((int) GetGameParams().GroupsCount * lineIndex + reelIndex).First();
        }

        protected int GetIconLength(int iconId)
        {
            // Length is 1 when the params carry no long-icon table or the icon is not listed in
            // it.
            if (!(GetGameParams() is ReelEngine.DefaultGame.GameComponents.ReelsSlotGameParams reelParams))
            {
                return 1;
            }
            var icons = reelParams.LongIcons;
            var longIcon = icons.FirstOrDefault(icon => icon.IconIndex == iconId);
            return longIcon?.Length ?? 1;
        }

        protected int GetPosition(int reelIndex, int lineIndex)
        {
            return (int) Container.GetService<IReelsConfigProvider>().ReelsConfig.ReelCount * lineIndex + reelIndex;
        }

        protected int GetDrawId(int reelIndex, int lineIndex)
        {
            // Without a ReelsEngine there is no draw index lookup, so the icon id is returned
            // instead; with one, an empty draw index list gives 0.
            if (!(Container.GetService<ISlotGameEngineProvider>().GameEngine is ReelEngine.GameComponents.ReelsEngine reelGameEngine))
            {
                return GetIconId(reelIndex, lineIndex);
            }
            var iconAnimationHelper = reelGameEngine.IconAnimationHelper;
            int position = GetPosition(reelIndex, lineIndex);
            return iconAnimationHelper.GetDrawIndexes(position).FirstOrDefault();
        }

        protected Type GetEventType()
        {
            // Priority order is Cancel, Double, Swipe, LongTouch, Touch, then whichever type was
            // recorded first; e.g. [TouchEvent, DoubleTouchEvent] yields DoubleTouchEvent. An
            // empty list gives null.
            return GetTypeIfExists(typeof(CancelTouchEvent)) ??
                   GetTypeIfExists(typeof(DoubleTouchEvent)) ??
                   GetTypeIfExists(typeof(SwipeEvent)) ??
                   GetTypeIfExists(typeof(LongTouchEvent)) ??
                   GetTypeIfExists(typeof(TouchEvent)) ??
                   CurrentTouchEvents.FirstOrDefault();
        }
        
        protected bool HasWinLines(ISpinResponse response)
        {
            return response.WinLines != null && response.WinLines.Any();
        }
        
        protected bool HasWinPositions(ISpinResponse response)
        {
            return response.WinPositions != null && response.WinPositions.Any();
        }
        
        protected bool IsBonus(ISpinResponse response)
        {
            // Looks only at the first win position's type, so callers check HasWinPositions first,
            // as TouchIconNode does.
            return response.WinPositions.FirstOrDefault().Type == "bonus";
        }
        
        protected bool IsPopupShown()
        {
            return Container.GetService<ISlotPopupCoordinator>().IsPopupShown;
        }
        
        protected bool IsSpinStarted()
        {
            // Counts as spinning only when both the regular-spins and idle states report Exited.
            return GameStateMachine.RegularSpins.Status == StateStatus.Exited 
                   && GameStateMachine.Idle.Status == StateStatus.Exited;
        }

        private Type GetTypeIfExists(Type target)
        {
            return CurrentTouchEvents.Contains(target) 
                ? CurrentTouchEvents.Find(x => x == target) 
                : null;
        }

        private bool StartPerforming(Type curType)
        {
            // UpEvent is never recorded; it ends the special phase and dispatches whatever was
            // recorded so far.
            if (curType == typeof(UpEvent))
            {
                _isSpecialEvent = false;
            }
            else
            {
                if (curType == typeof(TSpecialEvent))
                {
                    // The special event discards earlier recorded events, so it alone decides
                    // which strategies run.
                    CurrentTouchEvents.Clear();
                    CurrentTouchEvents.Add(curType);
                    _isSpecialEvent = true;
                }

                // Outside the special phase, events only accumulate and do not dispatch.
                if (!_isSpecialEvent)
                {
                    CurrentTouchEvents.Add(curType);
                    return false;
                }
            }

            return true;
        }
    }
}
