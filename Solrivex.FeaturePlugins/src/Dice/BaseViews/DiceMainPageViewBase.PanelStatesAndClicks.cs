/*
 * Drives a dice page view by sending named string events to the state machines of its child nodes
 * and by relaying button clicks as the class's own events. Each state event has two senders. One
 * logs and hands the send to ContextMarshaller.MarshalAsync with Game. The other, the _Sync form,
 * goes through ContextMarshaller.Marshal, or with marshal set to false sends straight away on the
 * calling thread. The static string tables hold state and parameter names, several of which
 * reappear as suffixes of the events sent here. Dispose removes the click handlers from the
 * buttons before passing to the base Node.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
        public partial class DiceMainPageViewBase : Node
        {
    
            /// <summary>
            /// Name tables for the view's states and parameters, each a fixed array of strings; for
            /// example Part0Collection's "anim" and "empty" match the events "part_anim" and
            /// "part_empty" sent by the flaskPartStates methods below.
            /// </summary>
            public static readonly string[] Modes0Collection = { "static", "show", "hide", "empty" };
            public static readonly string[] Hide0Collection = { "hand", "timer" };
            public static readonly string[] Tooltip0Collection = { "hide", "show", "empty" };
            public static readonly string[] SectorPrize0Collection = { "hide", "empty", "show", "static" };
            /// <summary>
            /// Six prize names; PrizeUpgrade0Collection further down holds three of them ("cake",
            /// "dice", "flask") in another order.
            /// </summary>
            public static readonly string[] Prize0Collection = { "dice", "cake", "doubleCharge", "flask", "wheel", "coins" };
            public static readonly string[] Part0Collection = { "anim", "empty" };
            public static readonly string[] AutoRoll0Collection = { "hide", "show", "static", "empty" };
            public static readonly string[] FlaskProgress0Collection = { "gold", "default" };
            /// <summary>
            /// The two panel names; prefixed with "panel_" they give the settle events
            /// "panel_Final" and "panel_Regular" sent by the topPanelStates methods.
            /// </summary>
            public static readonly string[] Panel0Collection = { "Final", "Regular" };
            public static readonly string[] GrandPrizeController0Collection = { "booster", "default" };
            public static readonly string[] Po0Collection = { "sale", "default" };
            public static readonly string[] ShowYeti0Collection = { "tutorial" };
            public static readonly string[] HideYeti0Collection = { "tutorial" };
            public static readonly string[] EmptyYeti0Collection = { "tutorial" };
            /// <summary>
            /// The To0 and To1 tables hold the same two names in opposite order, one table for each
            /// direction of change.
            /// </summary>
            public static readonly string[] FlaskProgressTo0Collection = { "gold", "default" };
            public static readonly string[] FlaskProgressTo1Collection = { "default", "gold" };
            /// <summary>
            /// Read in order, PanelTo0Collection gives "Regular" then "Final", matching the event
            /// "panel_Regular_to_Final"; PanelTo1Collection gives the reverse,
            /// "panel_Final_to_Regular".
            /// </summary>
            public static readonly string[] PanelTo0Collection = { "Regular", "Final" };
            public static readonly string[] PanelTo1Collection = { "Final", "Regular" };
            public static readonly string[] PrizeUpgrade0Collection = { "cake", "dice", "flask" };
            public static readonly string[] FlyPotionSound0Collection = { "play", "stop" };
            public static readonly string[] SectorCollectSound0Collection = { "play", "stop" };
            public static readonly string[] FlyItemSound0Collection = { "play", "stop" };
            public static readonly string[] FlyHeartSound0Collection = { "play", "stop" };
            /// <summary>
            /// Background sound commands, six entries, unlike the two-entry play/stop tables for
            /// the other sounds.
            /// </summary>
            public static readonly string[] BgSound0Collection = { "fadeOutStop", "stop", "fadeIn", "fadeOut", "pause", "play" };
            public static readonly string[] BtnSound0Collection = { "play", "stop" };
            public static readonly string[] SectorChange0Collection = { "start", "end" };
            public static readonly string[] SectorPrizeChange0Collection = { "start", "end" };
            /// <summary>
            /// The same three names as AutoRoll0Collection minus "empty", in a different order.
            /// </summary>
            public static readonly string[] AutoRollStop0Collection = { "hide", "static", "show" };
            /// <summary>
            /// One logger for every instance, named after the class; every marshalled send and
            /// every click writes an Info line to it.
            /// </summary>
            private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger($"{nameof(DiceMainPageViewBase)}");

            /// <summary>
            /// The field _flaskProgressStates is read inside the lambda, so it is looked up when
            /// the marshalled action runs, not when this method is called.
            /// </summary>
            public void flaskProgressStates_flaskProgress_default()
            {
                Log.Info("Sending event flaskProgressStates flaskProgress_default");
                ContextMarshaller.MarshalAsync(Game, () => { _flaskProgressStates.StateMachine.SendEvent(new ParamEvent<string>("flaskProgress_default")); });
            }
            /// <summary>
            /// With marshal true this logs and sends through ContextMarshaller.Marshal; with false
            /// it sends at once on the caller's thread, so that choice suits a caller already in
            /// Game's context.
            /// </summary>
            public void flaskProgressStates_flaskProgress_default_Sync(bool marshal = true)
            {
                if (marshal)
                {
		            Log.Info("Sending event flaskProgressStates flaskProgress_default");
                    ContextMarshaller.Marshal(Game, () => { _flaskProgressStates.StateMachine.SendEvent(new ParamEvent<string>("flaskProgress_default")); });
                }
                else
                {
                    // This direct branch writes no log line, unlike both marshalled paths.
                    _flaskProgressStates.StateMachine.SendEvent(new ParamEvent<string>("flaskProgress_default"));
                }
            }
            /// <summary>
            /// flaskPartStates takes two events, "part_anim" and "part_empty", matching the two
            /// names in Part0Collection.
            /// </summary>
            public void flaskPartStates_part_anim()
            {
                Log.Info("Sending event flaskPartStates part_anim");
                ContextMarshaller.MarshalAsync(Game, () => { _flaskPartStates.StateMachine.SendEvent(new ParamEvent<string>("part_anim")); });
            }
            public void flaskPartStates_part_anim_Sync(bool marshal = true)
            {
                if (marshal)
                {
		            Log.Info("Sending event flaskPartStates part_anim");
                    ContextMarshaller.Marshal(Game, () => { _flaskPartStates.StateMachine.SendEvent(new ParamEvent<string>("part_anim")); });
                }
                else
                {
                    _flaskPartStates.StateMachine.SendEvent(new ParamEvent<string>("part_anim"));
                }
            }            
            public void flaskPartStates_part_empty()
            {
                Log.Info("Sending event flaskPartStates part_empty");
                ContextMarshaller.MarshalAsync(Game, () => { _flaskPartStates.StateMachine.SendEvent(new ParamEvent<string>("part_empty")); });
            }
            public void flaskPartStates_part_empty_Sync(bool marshal = true)
            {
                if (marshal)
                {
		            Log.Info("Sending event flaskPartStates part_empty");
                    ContextMarshaller.Marshal(Game, () => { _flaskPartStates.StateMachine.SendEvent(new ParamEvent<string>("part_empty")); });
                }
                else
                {
                    _flaskPartStates.StateMachine.SendEvent(new ParamEvent<string>("part_empty"));
                }
            }
            /// <summary>
            /// _bonusTooltipBtn is both a state machine target here ("dis" and "up") and a
            /// clickable button whose Clicked handler Dispose removes.
            /// </summary>
            public void bonusTooltipBtn_dis()
            {
                Log.Info("Sending event bonusTooltipBtn dis");
                ContextMarshaller.MarshalAsync(Game, () => { _bonusTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
            }
            /// <summary>
            /// Same three-way split as the other _Sync senders: log and Marshal, or a direct send
            /// with no log.
            /// </summary>
            public void bonusTooltipBtn_dis_Sync(bool marshal = true)
            {
                if (marshal)
                {
		            Log.Info("Sending event bonusTooltipBtn dis");
                    ContextMarshaller.Marshal(Game, () => { _bonusTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
                }
                else
                {
                    _bonusTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                }
            }
            public void bonusTooltipBtn_up()
            {
                Log.Info("Sending event bonusTooltipBtn up");
                ContextMarshaller.MarshalAsync(Game, () => { _bonusTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
            }
            public void bonusTooltipBtn_up_Sync(bool marshal = true)
            {
                if (marshal)
                {
		            Log.Info("Sending event bonusTooltipBtn up");
                    ContextMarshaller.Marshal(Game, () => { _bonusTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
                }
                else
                {
                    _bonusTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                }
            }
            /// <summary>
            /// Mirrors the bonusTooltipBtn pair for _prizeTooltipBtn: the same "dis" and "up"
            /// events and the same dual role as a clicked button.
            /// </summary>
            public void prizeTooltipBtn_dis()
            {
                Log.Info("Sending event prizeTooltipBtn dis");
                ContextMarshaller.MarshalAsync(Game, () => { _prizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
            }
            public void prizeTooltipBtn_dis_Sync(bool marshal = true)
            {
                if (marshal)
                {
		            Log.Info("Sending event prizeTooltipBtn dis");
                    ContextMarshaller.Marshal(Game, () => { _prizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
                }
                else
                {
                    _prizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                }
            }
            public void prizeTooltipBtn_up()
            {
                Log.Info("Sending event prizeTooltipBtn up");
                ContextMarshaller.MarshalAsync(Game, () => { _prizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
            }
            public void prizeTooltipBtn_up_Sync(bool marshal = true)
            {
                if (marshal)
                {
		            Log.Info("Sending event prizeTooltipBtn up");
                    ContextMarshaller.Marshal(Game, () => { _prizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
                }
                else
                {
                    _prizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                }
            }
            /// <summary>
            /// topPanelStates receives four events: two that name a panel directly ("panel_Final",
            /// "panel_Regular") and two that name a change between them.
            /// </summary>
            public void topPanelStates_panel_Final()
            {
                Log.Info("Sending event topPanelStates panel_Final");
                ContextMarshaller.MarshalAsync(Game, () => { _topPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_Final")); });
            }
            public void topPanelStates_panel_Final_Sync(bool marshal = true)
            {
                if (marshal)
                {
		            Log.Info("Sending event topPanelStates panel_Final");
                    ContextMarshaller.Marshal(Game, () => { _topPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_Final")); });
                }
                else
                {
                    _topPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_Final"));
                }
            }
            /// <summary>
            /// The event name is built from the old and new panel, in PanelTo0Collection order:
            /// Regular, then Final.
            /// </summary>
            public void topPanelStates_panel_Regular_to_Final()
            {
                Log.Info("Sending event topPanelStates panel_Regular_to_Final");
                ContextMarshaller.MarshalAsync(Game, () => { _topPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_Regular_to_Final")); });
            }
            public void topPanelStates_panel_Regular_to_Final_Sync(bool marshal = true)
            {
                if (marshal)
                {
		            Log.Info("Sending event topPanelStates panel_Regular_to_Final");
                    ContextMarshaller.Marshal(Game, () => { _topPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_Regular_to_Final")); });
                }
                else
                {
                    _topPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_Regular_to_Final"));
                }
            }
            /// <summary>
            /// The reverse change, in PanelTo1Collection order: Final, then Regular.
            /// </summary>
            public void topPanelStates_panel_Final_to_Regular()
            {
                Log.Info("Sending event topPanelStates panel_Final_to_Regular");
                ContextMarshaller.MarshalAsync(Game, () => { _topPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_Final_to_Regular")); });
            }
            public void topPanelStates_panel_Final_to_Regular_Sync(bool marshal = true)
            {
                if (marshal)
                {
		            Log.Info("Sending event topPanelStates panel_Final_to_Regular");
                    ContextMarshaller.Marshal(Game, () => { _topPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_Final_to_Regular")); });
                }
                else
                {
                    _topPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_Final_to_Regular"));
                }
            }
            public void topPanelStates_panel_Regular()
            {
                Log.Info("Sending event topPanelStates panel_Regular");
                ContextMarshaller.MarshalAsync(Game, () => { _topPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_Regular")); });
            }
            public void topPanelStates_panel_Regular_Sync(bool marshal = true)
            {
                if (marshal)
                {
		            Log.Info("Sending event topPanelStates panel_Regular");
                    ContextMarshaller.Marshal(Game, () => { _topPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_Regular")); });
                }
                else
                {
                    _topPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_Regular"));
                }
            }
            /// <summary>
            /// The event suffixes "booster" and "default" are the two names in
            /// GrandPrizeController0Collection.
            /// </summary>
            public void grandPrizeController_grandPrizeController_booster()
            {
                Log.Info("Sending event grandPrizeController grandPrizeController_booster");
                ContextMarshaller.MarshalAsync(Game, () => { _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster")); });
            }
            public void grandPrizeController_grandPrizeController_booster_Sync(bool marshal = true)
            {
                if (marshal)
                {
		            Log.Info("Sending event grandPrizeController grandPrizeController_booster");
                    ContextMarshaller.Marshal(Game, () => { _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster")); });
                }
                else
                {
                    _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster"));
                }
            }
            public void grandPrizeController_grandPrizeController_default()
            {
                Log.Info("Sending event grandPrizeController grandPrizeController_default");
                ContextMarshaller.MarshalAsync(Game, () => { _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default")); });
            }
            public void grandPrizeController_grandPrizeController_default_Sync(bool marshal = true)
            {
                if (marshal)
                {
		            Log.Info("Sending event grandPrizeController grandPrizeController_default");
                    ContextMarshaller.Marshal(Game, () => { _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default")); });
                }
                else
                {
                    _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default"));
                }
            }
            /// <summary>
            /// The suffixes "sale" and "default" match Po0Collection; the other sender below
            /// switches the same machine back.
            /// </summary>
            public void poTypeStates_po_sale()
            {
                Log.Info("Sending event poTypeStates po_sale");
                ContextMarshaller.MarshalAsync(Game, () => { _poTypeStates.StateMachine.SendEvent(new ParamEvent<string>("po_sale")); });
            }
            public void poTypeStates_po_sale_Sync(bool marshal = true)
            {
                if (marshal)
                {
		            Log.Info("Sending event poTypeStates po_sale");
                    ContextMarshaller.Marshal(Game, () => { _poTypeStates.StateMachine.SendEvent(new ParamEvent<string>("po_sale")); });
                }
                else
                {
                    _poTypeStates.StateMachine.SendEvent(new ParamEvent<string>("po_sale"));
                }
            }
            public void poTypeStates_po_default()
            {
                Log.Info("Sending event poTypeStates po_default");
                ContextMarshaller.MarshalAsync(Game, () => { _poTypeStates.StateMachine.SendEvent(new ParamEvent<string>("po_default")); });
            }
            public void poTypeStates_po_default_Sync(bool marshal = true)
            {
                if (marshal)
                {
		            Log.Info("Sending event poTypeStates po_default");
                    ContextMarshaller.Marshal(Game, () => { _poTypeStates.StateMachine.SendEvent(new ParamEvent<string>("po_default")); });
                }
                else
                {
                    _poTypeStates.StateMachine.SendEvent(new ParamEvent<string>("po_default"));
                }
            }

            /// <summary>
            /// Each click relay logs first, then raises the matching event only if it has
            /// subscribers; with none, the click produces just the log line.
            /// </summary>
            protected virtual void OnyetiTooltipBtnClicked()
            {
                Log.Info("yetiTooltipBtnClicked");
                // A subclass that overrides this without calling the base skips both the log line
                // and the event.
                if (yetiTooltipBtnClicked != null) yetiTooltipBtnClicked();
            }
            protected virtual void OncloseBtnClicked()
            {
                Log.Info("closeBtnClicked");
                if (closeBtnClicked != null) closeBtnClicked();
            }
            protected virtual void OninfoBtnClicked()
            {
                Log.Info("infoBtnClicked");
                if (infoBtnClicked != null) infoBtnClicked();
            }
            protected virtual void OnrollBtnClicked()
            {
                Log.Info("rollBtnClicked");
                if (rollBtnClicked != null) rollBtnClicked();
            }
            protected virtual void OnbonusTooltipBtnClicked()
            {
                Log.Info("bonusTooltipBtnClicked");
                if (bonusTooltipBtnClicked != null) bonusTooltipBtnClicked();
            }
            protected virtual void OnprizeTooltipBtnClicked()
            {
                Log.Info("prizeTooltipBtnClicked");
                if (prizeTooltipBtnClicked != null) prizeTooltipBtnClicked();
            }
            /// <summary>
            /// Same relay for the buyPOBtn button; the buyDCBtn and roundBtn relays below follow
            /// it.
            /// </summary>
            protected virtual void OnbuyPOBtnClicked()
            {
                Log.Info("buyPOBtnClicked");
                if (buyPOBtnClicked != null) buyPOBtnClicked();
            }
            protected virtual void OnbuyDCBtnClicked()
            {
                Log.Info("buyDCBtnClicked");
                if (buyDCBtnClicked != null) buyDCBtnClicked();
            }
            protected virtual void OnroundBtnClicked()
            {
                Log.Info("roundBtnClicked");
                if (roundBtnClicked != null) roundBtnClicked();
            }
  
            /// <summary>
            /// Unhooks the click relays whatever the value of disposing, then lets Node release the
            /// rest.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                Log.Trace("Dispose");
                // Each null check guards a button field that may be unset; removing a delegate
                // that was never attached does nothing.
                if (_yetiTooltipBtn != null) _yetiTooltipBtn.Clicked -= OnyetiTooltipBtnClicked;
                if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
                if (_infoBtn != null) _infoBtn.Clicked -= OninfoBtnClicked;
                if (_rollBtn != null) _rollBtn.Clicked -= OnrollBtnClicked;
                if (_bonusTooltipBtn != null) _bonusTooltipBtn.Clicked -= OnbonusTooltipBtnClicked;
                if (_prizeTooltipBtn != null) _prizeTooltipBtn.Clicked -= OnprizeTooltipBtnClicked;
                if (_buyPOBtn != null) _buyPOBtn.Clicked -= OnbuyPOBtnClicked;
                if (_buyDCBtn != null) _buyDCBtn.Clicked -= OnbuyDCBtnClicked;
                if (_roundBtn != null) _roundBtn.Clicked -= OnroundBtnClicked;

		        // Called last, so the buttons are detached from this object's handlers before the
		        // base disposal runs.
		        base.Dispose(disposing);
            }
        }
}
