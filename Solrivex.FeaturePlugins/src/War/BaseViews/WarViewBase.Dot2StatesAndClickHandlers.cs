using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Media;
using Pulse.Particles;
using Solrivex.Machines;
using Solrivex.Network;
using Solrivex.Common;
using Solrivex.BaseViews;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    /// <summary>
    /// View base class for WarViewBase
    /// </summary>
    public partial class WarViewBase : Node
    {
        /// <summary>
        /// Logger of the class
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WarViewBase");

        /// <summary>
        /// Event is sent to state machine of dot_Hearts_2 gift_basic
        /// </summary>
        public void dot_Hearts_2_gift_basic()
        {
            // The event name is a plain string, so it must match a state in the marker's state
            // machine; a misspelling is not caught at compile time.
            Log.Info("Sending event dot_Hearts_2 gift_basic");
            // The send is handed to the marshaller for Game rather than run directly, so callers
            // on any thread can use this method.
            ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_2.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
        }

        /// <summary>
        /// Event is sent to state machine of dot_Hearts_2 gift_basic
        /// </summary>
        /// <param name="marshal">Forced enable/disable marshaling</param>
        public void dot_Hearts_2_gift_basic_Sync(bool marshal = true)
        {
            // With marshal left at its default of true, this behaves like the async variant but
            // goes through Marshal instead of MarshalAsync.
            if(marshal)
            {
                Log.Info("Sending event dot_Hearts_2 gift_basic");
                ContextMarshaller.Marshal(Game, () => _dot_Hearts_2.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
            }
            else
            {
                // This branch calls the state machine on the caller's thread and writes no log
                // line. Pass false only when the caller already runs on the context that owns
                // Game.
                _dot_Hearts_2.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
            }
        }

        /// <summary>
        /// Event is sent to state machine of dot_Hearts_2 dot_basic
        /// </summary>
        public void dot_Hearts_2_dot_basic()
        {
            // The same marker receives several named states ("gift_basic", "dot_basic" and
            // others). Each public method sends exactly one of them and does not check the current
            // state.
            Log.Info("Sending event dot_Hearts_2 dot_basic");
            ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_2.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
        }

        /// <summary>
        /// Event is sent to state machine of dot_Hearts_2 dot_basic
        /// </summary>
        /// <param name="marshal">Forced enable/disable marshaling</param>
        public void dot_Hearts_2_dot_basic_Sync(bool marshal = true)
        {
            // Keep this method and its async twin sending the same string; otherwise the two paths
            // would drive the marker into different states.
            if(marshal)
            {
                Log.Info("Sending event dot_Hearts_2 dot_basic");
                ContextMarshaller.Marshal(Game, () => _dot_Hearts_2.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
            }
            else
            {
                // No log line is written here, so sends made with marshal set to false do not show
                // up in the info log.
                _dot_Hearts_2.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
            }
        }

        /// <summary>
        /// Event is sent to state machine of dot_Clubs_2 dot_hide
        /// </summary>
        public void dot_Clubs_2_dot_hide()
        {
            // Each suit marker has its own state machine, so hiding the Clubs marker leaves the
            // Hearts and Spades markers untouched.
            Log.Info("Sending event dot_Clubs_2 dot_hide");
            ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_2.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
        }

        /// <summary>
        /// Event is sent to state machine of dot_Clubs_2 dot_hide
        /// </summary>
        /// <param name="marshal">Forced enable/disable marshaling</param>
        public void dot_Clubs_2_dot_hide_Sync(bool marshal = true)
        {
            // The marshalled branch and the direct branch send an identical event; only the
            // calling context and the logging differ.
            if(marshal)
            {
                Log.Info("Sending event dot_Clubs_2 dot_hide");
                ContextMarshaller.Marshal(Game, () => _dot_Clubs_2.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
            }
            else
            {
                _dot_Clubs_2.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
            }
        }

        /// <summary>
        /// Event is sent to state machine of dot_Clubs_2 dot_silver_static
        /// </summary>
        public void dot_Clubs_2_dot_silver_static()
        {
            // "dot_silver_static" and "dot_silver" are distinct state names. Sending one does not
            // imply the other.
            Log.Info("Sending event dot_Clubs_2 dot_silver_static");
            ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_2.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
        }

        /// <summary>
        /// Event is sent to state machine of dot_Clubs_2 dot_silver_static
        /// </summary>
        /// <param name="marshal">Forced enable/disable marshaling</param>
        public void dot_Clubs_2_dot_silver_static_Sync(bool marshal = true)
        {
            // The _Sync suffix refers to the choice between Marshal and direct invocation, not to
            // the event itself.
            if(marshal)
            {
                Log.Info("Sending event dot_Clubs_2 dot_silver_static");
                ContextMarshaller.Marshal(Game, () => _dot_Clubs_2.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
            }
            else
            {
                _dot_Clubs_2.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
            }
        }

        /// <summary>
        /// Event is sent to state machine of dot_Clubs_2 gift_active_static
        /// </summary>
        public void dot_Clubs_2_gift_active_static()
        {
            // Sends "gift_active_static", which is separate from "gift_active" sent by
            // dot_Clubs_2_gift_active.
            Log.Info("Sending event dot_Clubs_2 gift_active_static");
            ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_2.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
        }

        /// <summary>
        /// Event is sent to state machine of dot_Clubs_2 gift_active_static
        /// </summary>
        /// <param name="marshal">Forced enable/disable marshaling</param>
        public void dot_Clubs_2_gift_active_static_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event dot_Clubs_2 gift_active_static");
                ContextMarshaller.Marshal(Game, () => _dot_Clubs_2.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
            }
            else
            {
                _dot_Clubs_2.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
            }
        }

        /// <summary>
        /// Event is sent to state machine of dot_Clubs_2 dot_silver
        /// </summary>
        public void dot_Clubs_2_dot_silver()
        {
            // Unlike the static variant above, this sends the plain "dot_silver" event name.
            Log.Info("Sending event dot_Clubs_2 dot_silver");
            ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_2.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
        }

        /// <summary>
        /// Event is sent to state machine of dot_Clubs_2 dot_silver
        /// </summary>
        /// <param name="marshal">Forced enable/disable marshaling</param>
        public void dot_Clubs_2_dot_silver_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event dot_Clubs_2 dot_silver");
                ContextMarshaller.Marshal(Game, () => _dot_Clubs_2.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
            }
            else
            {
                _dot_Clubs_2.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
            }
        }

        /// <summary>
        /// Event is sent to state machine of dot_Clubs_2 gift_active
        /// </summary>
        public void dot_Clubs_2_gift_active()
        {
            // If _dot_Clubs_2 were null, the failure would surface inside the marshalled delegate
            // rather than in this method.
            Log.Info("Sending event dot_Clubs_2 gift_active");
            ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_2.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
        }

        /// <summary>
        /// Event is sent to state machine of dot_Clubs_2 gift_active
        /// </summary>
        /// <param name="marshal">Forced enable/disable marshaling</param>
        public void dot_Clubs_2_gift_active_Sync(bool marshal = true)
        {
            // The default of true keeps existing callers on the marshalled path. Passing false is
            // an opt-in for code already running on the game context.
            if(marshal)
            {
                Log.Info("Sending event dot_Clubs_2 gift_active");
                ContextMarshaller.Marshal(Game, () => _dot_Clubs_2.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
            }
            else
            {
                _dot_Clubs_2.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
            }
        }

        /// <summary>
        /// Event is sent to state machine of dot_Clubs_2 gift_basic
        /// </summary>
        public void dot_Clubs_2_gift_basic()
        {
            // The Clubs marker accepts the same "gift_basic" name as the Hearts marker; the target
            // node alone decides which marker reacts.
            Log.Info("Sending event dot_Clubs_2 gift_basic");
            ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_2.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
        }

        /// <summary>
        /// Event is sent to state machine of dot_Clubs_2 gift_basic
        /// </summary>
        /// <param name="marshal">Forced enable/disable marshaling</param>
        public void dot_Clubs_2_gift_basic_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event dot_Clubs_2 gift_basic");
                ContextMarshaller.Marshal(Game, () => _dot_Clubs_2.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
            }
            else
            {
                _dot_Clubs_2.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
            }
        }

        /// <summary>
        /// Event is sent to state machine of dot_Clubs_2 dot_basic
        /// </summary>
        public void dot_Clubs_2_dot_basic()
        {
            // "dot_basic" is sent to the Clubs marker only; the other suits need their own calls.
            Log.Info("Sending event dot_Clubs_2 dot_basic");
            ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_2.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
        }

        /// <summary>
        /// Event is sent to state machine of dot_Clubs_2 dot_basic
        /// </summary>
        /// <param name="marshal">Forced enable/disable marshaling</param>
        public void dot_Clubs_2_dot_basic_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event dot_Clubs_2 dot_basic");
                ContextMarshaller.Marshal(Game, () => _dot_Clubs_2.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
            }
            else
            {
                _dot_Clubs_2.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
            }
        }

        /// <summary>
        /// Event is sent to state machine of dot_Spades_2 dot_hide
        /// </summary>
        public void dot_Spades_2_dot_hide()
        {
            // This is the Spades counterpart of dot_Clubs_2_dot_hide, with the same event string
            // and a different target node.
            Log.Info("Sending event dot_Spades_2 dot_hide");
            ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_2.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
        }

        /// <summary>
        /// Event is sent to state machine of dot_Spades_2 dot_hide
        /// </summary>
        /// <param name="marshal">Forced enable/disable marshaling</param>
        public void dot_Spades_2_dot_hide_Sync(bool marshal = true)
        {
            // The direct branch skips both the marshaller and the log; use it only from the game
            // context.
            if(marshal)
            {
                Log.Info("Sending event dot_Spades_2 dot_hide");
                ContextMarshaller.Marshal(Game, () => _dot_Spades_2.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
            }
            else
            {
                _dot_Spades_2.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
            }
        }

        /// <summary>
        /// Event is sent to state machine of dot_Spades_2 dot_silver_static
        /// </summary>
        public void dot_Spades_2_dot_silver_static()
        {
            // Event names for Spades mirror those for Clubs. Adding a state to one suit does not
            // add it to the other.
            Log.Info("Sending event dot_Spades_2 dot_silver_static");
            ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_2.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
        }

        /// <summary>
        /// Event is sent to state machine of dot_Spades_2 dot_silver_static
        /// </summary>
        /// <param name="marshal">Forced enable/disable marshaling</param>
        public void dot_Spades_2_dot_silver_static_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event dot_Spades_2 dot_silver_static");
                ContextMarshaller.Marshal(Game, () => _dot_Spades_2.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
            }
            else
            {
                _dot_Spades_2.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
            }
        }

        /// <summary>
        /// Event is sent to state machine of dot_Spades_2 gift_active_static
        /// </summary>
        public void dot_Spades_2_gift_active_static()
        {
            // Sends "gift_active_static" to the Spades marker.
            Log.Info("Sending event dot_Spades_2 gift_active_static");
            ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_2.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
        }

        /// <summary>
        /// Event is sent to state machine of dot_Spades_2 gift_active_static
        /// </summary>
        /// <param name="marshal">Forced enable/disable marshaling</param>
        public void dot_Spades_2_gift_active_static_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event dot_Spades_2 gift_active_static");
                ContextMarshaller.Marshal(Game, () => _dot_Spades_2.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
            }
            else
            {
                _dot_Spades_2.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
            }
        }

        /// <summary>
        /// Event is sent to state machine of dot_Spades_2 dot_silver
        /// </summary>
        public void dot_Spades_2_dot_silver()
        {
            // Sends plain "dot_silver", not the static variant.
            Log.Info("Sending event dot_Spades_2 dot_silver");
            ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_2.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
        }

        /// <summary>
        /// Event is sent to state machine of dot_Spades_2 dot_silver
        /// </summary>
        /// <param name="marshal">Forced enable/disable marshaling</param>
        public void dot_Spades_2_dot_silver_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event dot_Spades_2 dot_silver");
                ContextMarshaller.Marshal(Game, () => _dot_Spades_2.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
            }
            else
            {
                _dot_Spades_2.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
            }
        }

        /// <summary>
        /// Event is sent to state machine of dot_Spades_2 gift_active
        /// </summary>
        public void dot_Spades_2_gift_active()
        {
            // The async path logs before queuing, so a log line does not prove the event has
            // reached the state machine yet.
            Log.Info("Sending event dot_Spades_2 gift_active");
            ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_2.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
        }

        /// <summary>
        /// Event is sent to state machine of dot_Spades_2 gift_active
        /// </summary>
        /// <param name="marshal">Forced enable/disable marshaling</param>
        public void dot_Spades_2_gift_active_Sync(bool marshal = true)
        {
            // The only differences from dot_Spades_2_gift_active are the choice between Marshal
            // and direct send and the optional skipping of the log.
            if(marshal)
            {
                Log.Info("Sending event dot_Spades_2 gift_active");
                ContextMarshaller.Marshal(Game, () => _dot_Spades_2.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
            }
            else
            {
                _dot_Spades_2.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
            }
        }

        /// <summary>
        /// Event is sent to state machine of dot_Spades_2 gift_basic
        /// </summary>
        public void dot_Spades_2_gift_basic()
        {
            // Sends "gift_basic" to the Spades marker; the Hearts and Clubs markers are
            // unaffected.
            Log.Info("Sending event dot_Spades_2 gift_basic");
            ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_2.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
        }

        /// <summary>
        /// Event is sent to state machine of dot_Spades_2 gift_basic
        /// </summary>
        /// <param name="marshal">Forced enable/disable marshaling</param>
        public void dot_Spades_2_gift_basic_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event dot_Spades_2 gift_basic");
                ContextMarshaller.Marshal(Game, () => _dot_Spades_2.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
            }
            else
            {
                _dot_Spades_2.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
            }
        }

        /// <summary>
        /// Event is sent to state machine of dot_Spades_2 dot_basic
        /// </summary>
        public void dot_Spades_2_dot_basic()
        {
            // Sends "dot_basic" to the Spades marker only.
            Log.Info("Sending event dot_Spades_2 dot_basic");
            ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_2.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
        }

        /// <summary>
        /// Event is sent to state machine of dot_Spades_2 dot_basic
        /// </summary>
        /// <param name="marshal">Forced enable/disable marshaling</param>
        public void dot_Spades_2_dot_basic_Sync(bool marshal = true)
        {
            // Passing false bypasses the marshaller, so the caller takes responsibility for being
            // on the right context.
            if(marshal)
            {
                Log.Info("Sending event dot_Spades_2 dot_basic");
                ContextMarshaller.Marshal(Game, () => _dot_Spades_2.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
            }
            else
            {
                _dot_Spades_2.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
            }
        }

        /// <summary>
        /// goBtnClicked: Button of temporary background Go/Back btn
        /// </summary>
        protected virtual void OngoBtnClicked()
        {
            // The click is logged even when no handler is subscribed, so a log entry does not mean
            // anything acted on it.
            Log.Info("goBtnClicked");
            // With no subscribers the event field is null, and the click is dropped after logging.
            if(goBtnClicked != null)
            {
                goBtnClicked();
            }
        }

        /// <summary>
        /// closeTutorialStepBtnClicked: Button of close button of tutorial step
        /// </summary>
        protected virtual void OncloseTutorialStepBtnClicked()
        {
            // Subclasses can override this method to intercept the tutorial close before the event
            // is raised, or to suppress it.
            Log.Info("closeTutorialStepBtnClicked");
            if(closeTutorialStepBtnClicked != null)
            {
                closeTutorialStepBtnClicked();
            }
        }

        /// <summary>
        /// playerStackTooltipBtnClicked: Button of tooltip btn of player stack
        /// </summary>
        protected virtual void OnplayerStackTooltipBtnClicked()
        {
            // Each tooltip button has its own event, so a handler on one tooltip does not fire for
            // the others.
            Log.Info("playerStackTooltipBtnClicked");
            if(playerStackTooltipBtnClicked != null)
            {
                playerStackTooltipBtnClicked();
            }
        }

        /// <summary>
        /// balanceTooltipBtnClicked: Button of tooltip btn of balance
        /// </summary>
        protected virtual void OnbalanceTooltipBtnClicked()
        {
            // Handlers run synchronously inside this call, in subscription order.
            Log.Info("balanceTooltipBtnClicked");
            if(balanceTooltipBtnClicked != null)
            {
                balanceTooltipBtnClicked();
            }
        }

        /// <summary>
        /// enemyStackTooltipBtnClicked: Button of tooltip btn of enemy stack
        /// </summary>
        protected virtual void OnenemyStackTooltipBtnClicked()
        {
            // Same pattern as the other tooltip handlers: log, then raise only if someone has
            // subscribed.
            Log.Info("enemyStackTooltipBtnClicked");
            if(enemyStackTooltipBtnClicked != null)
            {
                enemyStackTooltipBtnClicked();
            }
        }

        /// <summary>
        /// grandPrizeTooltipBtnClicked: Button of tooltip btn of grand prize
        /// </summary>
        protected virtual void OngrandPrizeTooltipBtnClicked()
        {
            // An exception thrown by a subscriber propagates out of this method into the button's
            // click dispatch.
            Log.Info("grandPrizeTooltipBtnClicked");
            if(grandPrizeTooltipBtnClicked != null)
            {
                grandPrizeTooltipBtnClicked();
            }
        }

        /// <summary>
        /// buyBtnSmallClicked: Button of buy btn small
        /// </summary>
        protected virtual void OnbuyBtnSmallClicked()
        {
            // The small and big buy buttons raise separate events; a listener that wants both must
            // subscribe to each.
            Log.Info("buyBtnSmallClicked");
            if(buyBtnSmallClicked != null)
            {
                buyBtnSmallClicked();
            }
        }

        /// <summary>
        /// btnBuyBigClicked: Button of btnBuyBig
        /// </summary>
        protected virtual void OnbtnBuyBigClicked()
        {
            // Separate from buyBtnSmallClicked; see that handler.
            Log.Info("btnBuyBigClicked");
            if(btnBuyBigClicked != null)
            {
                btnBuyBigClicked();
            }
        }

        /// <summary>
        /// dealBtnClicked: Button of deal btn
        /// </summary>
        protected virtual void OndealBtnClicked()
        {
            // This class and the banner view each raise their own dealBtnClicked. Subscribing to
            // one does not cover the other.
            Log.Info("dealBtnClicked");
            if(dealBtnClicked != null)
            {
                dealBtnClicked();
            }
        }

        /// <summary>
        /// collectionBtnClicked: Button of collection btn
        /// </summary>
        protected virtual void OncollectionBtnClicked()
        {
            // The click is logged first, then the event is raised if it has subscribers.
            Log.Info("collectionBtnClicked");
            if(collectionBtnClicked != null)
            {
                collectionBtnClicked();
            }
        }

        /// <summary>
        /// closeBtnClicked: Button of close btn
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            // Overriding without calling base stops closeBtnClicked from being raised.
            Log.Info("closeBtnClicked");
            if(closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }

        /// <summary>
        /// infoBtnClicked: Button of info btn
        /// </summary>
        protected virtual void OninfoBtnClicked()
        {
            // The click is logged first, then the event is raised if it has subscribers.
            Log.Info("infoBtnClicked");
            if(infoBtnClicked != null)
            {
                infoBtnClicked();
            }
        }

        /// <summary>
        /// Detaches every click handler so the buttons no longer hold references back to this view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Each field is checked for null because a button may never have been assigned.
            // Removing a handler that was never added is a no-op for C# events.
            if (_goBtn != null) _goBtn.Clicked -= OngoBtnClicked;
            if (_closeTutorialStepBtn != null) _closeTutorialStepBtn.Clicked -= OncloseTutorialStepBtnClicked;
            if (_playerStackTooltipBtn != null) _playerStackTooltipBtn.Clicked -= OnplayerStackTooltipBtnClicked;
            if (_balanceTooltipBtn != null) _balanceTooltipBtn.Clicked -= OnbalanceTooltipBtnClicked;
            if (_enemyStackTooltipBtn != null) _enemyStackTooltipBtn.Clicked -= OnenemyStackTooltipBtnClicked;
            if (_grandPrizeTooltipBtn != null) _grandPrizeTooltipBtn.Clicked -= OngrandPrizeTooltipBtnClicked;
            if (_buyBtnSmall != null) _buyBtnSmall.Clicked -= OnbuyBtnSmallClicked;
            if (_btnBuyBig != null) _btnBuyBig.Clicked -= OnbtnBuyBigClicked;
            if (_dealBtn != null) _dealBtn.Clicked -= OndealBtnClicked;
            if (_collectionBtn != null) _collectionBtn.Clicked -= OncollectionBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_infoBtn != null) _infoBtn.Clicked -= OninfoBtnClicked;
            // Handlers are removed before base disposal, so no click can reach a view that is
            // partly disposed.
            base.Dispose(disposing);
        }
    }
}
