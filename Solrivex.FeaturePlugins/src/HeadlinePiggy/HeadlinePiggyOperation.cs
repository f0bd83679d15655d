/*
 * Shows the piggy-bank popup and animates the chip indicators on buttons as chips are added. For
 * each chip type with at least one chip, ViewExtensions either writes the count straight into the
 * button's indicator or temporarily wraps the button's add-state enter action, so the indicator
 * animation and count update run alongside it. HeadlinePiggyOperation builds the popup view,
 * preferring a downloaded custom scene, and reports display and close client events. When the
 * controller reports a purchase, it runs a congratulation operation first.
 * HeadlinePiggyPOPPOperation takes the rewards the manager gathered from a purchase, collects the
 * chips, refreshes the headline and runs the inbox break operation with them.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.HeadlinePiggy.ClientEvents;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.FeaturePlugins.HeadlinePiggy.Inbox;
using Solrivex.Features.Common;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.Features.Vip.UI;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using Pulse.Scene;
using Pulse.Utils;
using static Solrivex.Common.Util.NodeExtensions;

namespace Solrivex.FeaturePlugins.HeadlinePiggy
{
    public static class ViewExtensions
    {
        /// <summary>
        /// Returns a state from the state machine's children. It tries a direct child lookup first,
        /// then searches each child in turn with FindStateById and returns the first match. It
        /// returns null when nothing matches.
        /// </summary>
        public static Pulse.Fsm.AbstractState FindStateByIdInChildren(
            this BaseState stateMachine,
            string id)
        {
            var childState = stateMachine.GetChildState("add");
            if (childState != null)
                return childState;
            // A state machine with no children ends the search with null.
            if (stateMachine.Children == null || stateMachine.Children.Count == 0)
                return null;
            foreach (Pulse.Fsm.AbstractState child in stateMachine.Children)
            {
                Pulse.Fsm.AbstractState stateById = child.FindStateById(id);
                if (stateById != null)
                    return stateById;
            }
            return null;
        }

        /// <summary>
        /// Buttons are matched to chip counts by key. Buttons with no entry or a count below 1 are
        /// left untouched, and so are all buttons when stateChips is null.
        /// </summary>
        public static void CollectChips(
          IReadOnlyDictionary<string, int> stateChips,
          Dictionary<string, ButtonNode> chipButtons,
          IndicatorStates states)
        {
            foreach (var chipButton in chipButtons)
            {
                if (stateChips == null || !stateChips.TryGetValue(chipButton.Key, out var chips) || chips < 1)
                    continue;

                var indicator = chipButton.Value.FindById("indicator");
                // An indicator in its hide or empty state has to be shown before the new value is
                // visible.
                var indicatorHidden = indicator.StateMachine.AnyActiveState(states.Hide) || indicator.StateMachine.AnyActiveState(states.Empty);
                var indicatorValue = NumberFormatter.Format(chips, 2);
                var indicatorTextNode = indicator.FindById<BitmapTextNode>("value");
                var addState = chipButton.Value.StateMachine.FindStateByIdInChildren("add");

                // Without an add state there is no button animation to keep in step with, so the
                // value is written immediately.
                if (addState == null)
                {
                    indicatorTextNode.Text = indicatorValue;
                    if (indicatorHidden)
                        indicator.SendEvent(states.Show);
                }
                else
                {
                    var buttonAddAction = addState.EnterAction as AbstractIntervalAction;
                    var indicatorAddAction = indicator.StateMachine.GetChildState("anim_add").EnterAction as AbstractIntervalAction;
                    // The count changes halfway through the indicator's add animation; for
                    // example, a duration of 800 gives a delay of 400. The delay falls back to 500
                    // when anim_add has no interval enter action.
                    var textDelay = indicatorAddAction != null ? indicatorAddAction.Duration / 2 : 500;

                    var indicatorActions = new List<AbstractAction>();
                    if (indicatorHidden)
                        indicatorActions.Add(new FuncIntervalAction(() => indicator.SendEvent(states.Show)));
                    indicatorActions.Add(new FuncIntervalAction(() => indicator.SendEvent("anim_add")));

                    // Runs show (only if the indicator was hidden) and anim_add, waits textDelay,
                    // then sets the text.
                    var indicatorSequence = new SequenceAction(
                        new SequenceAction(indicatorActions),
                        new EmptyIntervalAction(textDelay),
                        new FuncIntervalAction(() => indicatorTextNode.Text = indicatorValue));

                    // The original enter action is kept so the wrapper can put it back once it has
                    // run, which limits the override to this one add. buttonAddAction is that same
                    // original action, run in parallel with the indicator sequence.
                    var defaultEnterAction = addState.EnterAction;
                    addState.EnterAction = new SequenceAction(
                        new ParallelAction(indicatorSequence, buttonAddAction),
                        new FuncIntervalAction(() => addState.EnterAction = defaultEnterAction));

                    // Sending add enters the state and runs the wrapped enter action, so this must
                    // come after the replacement above.
                    chipButton.Value.SendEvent("add");
                }
            }
        }

        /// <summary>
        /// State and event names used on the indicator: Hide and Empty are checked as active
        /// states, and Show is sent as an event.
        /// </summary>
        public struct IndicatorStates
        {
            public string Empty;
            public string Hide;
            public string Show;
        }
    }
    
    [SuspendAll]
    public class HeadlinePiggyOperation<TView, TInfoView, TManager> : PopupOperation<HeadlinePiggyController<TView, TInfoView, TManager>, TView, VoidType> 
        where TView : Node 
        where TInfoView : Node
        where TManager : IHeadlineManagerWithPiggy
    {
        private readonly IHeadlinePiggyResourceLoader<TManager> _HeadlinePiggyResourceLoader;
        private readonly IViewFactory _viewFactory;
        private readonly IHeadlinePiggyClientEvents _clientEvents;
        private readonly IHeadlinePiggyConstants<TManager> _clientConstants;

        public HeadlinePiggyOperation(IOperationContext context,
            IControllerFactory controllerFactory,
            IHeadlinePiggyResourceLoader<TManager> HeadlinePiggyResourceLoader,
            IViewFactory viewFactory,
            IHeadlinePiggyClientEvents clientEvents,
            IHeadlinePiggyConstants<TManager> clientConstants) : base(context, controllerFactory)
        {
            _HeadlinePiggyResourceLoader = HeadlinePiggyResourceLoader;
            _viewFactory = viewFactory;
            _clientEvents = clientEvents;
            _clientConstants = clientConstants;
            // The Displayed event is sent when the operation is constructed, before any view
            // exists.
            _clientEvents.PiggyPopup(_clientConstants.ClientEventType, HeadlinePiggyPopupEventValue.Displayed);
        }

        protected override void InitControllerAndView(out HeadlinePiggyController<TView, TInfoView, TManager> controller, out TView view)
        {
            view = null;
            // The custom scene is used only if it has already been loaded. If it is not loaded, or
            // creation returns null, the view factory's default view is used.
            if (_HeadlinePiggyResourceLoader.CustomSceneExists())
            {
                view = _HeadlinePiggyResourceLoader.CreateCustomScene<TView>("featurePiggyMain.scene");
            }

            if (view == null)
                view = _viewFactory.CreateView<TView>(null);
            
            controller = ControllerFactory.CreateWithView<HeadlinePiggyController<TView, TInfoView, TManager>>(view, this);
        }

        public override bool HandleBackKey()
        {
            // Back closes the popup with no result and returns true, so the key counts as handled.
            Complete(VoidType.Value);
            return true;
        }

        protected override async Task FinishExecution()
        {
            // The congratulation operation is awaited before the Closed event and the base cleanup
            // run.
            if (Controller.PiggyIsBought)
                await Context.StartOperation<VipCongratsOperation>(true).ConfigureAwait(false);
            
            _clientEvents.PiggyPopup(_clientConstants.ClientEventType, HeadlinePiggyPopupEventValue.Closed);

            await base.FinishExecution();
        }
    }
    
    class HeadlinePiggyPOPPOperation<TController, TView, TManager> :
        AsyncOperationBase
            where TController : IHeadlinePiggyManager<TManager>
            where TView : Node
            where TManager : IHeadlineManagerWithPiggy
    {
        private readonly IHeadlinePiggyManager<TManager> _manager;

        public HeadlinePiggyPOPPOperation(IOperationContext context, IHeadlinePiggyManager<TManager> manager) : base(context)
        {
            _manager = manager;
        }

        protected override async Task InternalExecute()
        {
            // Nothing happens unless the feature is enabled and a successful piggy purchase left
            // rewards behind.
            if (_manager.Enabled && _manager.PurchasedRewards.Count != 0)
            {
                // The args hold the manager's own reward list instance, not a copy.
                var args = new HeadlinePiggyInboxBreakOperationArgs
                {
                    CollectedChips = _manager.PurchasedRewards,
                    LoyaltyPoints = _manager.PurchasedLoyaltyPoints,
                };

                _manager.CollectPiggyChips(_manager.PurchasedRewardChipsMap);
                // The refresh starts without being awaited, so it runs while the inbox break
                // operation is shown. It is awaited only at the end.
                var headlineTask = _manager.RefreshHeadline();
                
                await Context.StartChildOperation<HeadlinePiggyInboxBreakOperation<TController, TView, TManager>>(args).ConfigureAwait(false);
                
                // Only the chip map is cleared here. The reward list stays until a purchase start
                // or a failed transaction clears it.
                _manager.PurchasedRewardChipsMap.Clear();
                await headlineTask;
            }
        }
    }
}
