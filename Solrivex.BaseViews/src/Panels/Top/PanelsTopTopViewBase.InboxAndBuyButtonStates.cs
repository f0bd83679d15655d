/*
 * Sends named string events to the state machines of the top panel's child nodes: the balance,
 * inbox, back, buy and menu buttons, the level-up panel, the inbox tooltip, the notification and
 * the button-text node. Every send builds a new ParamEvent<string> whose payload is the event name
 * and passes it to that child's StateMachine.SendEvent. Most events come as a pair: a no-argument
 * method that logs and hands the send to ContextMarshaller.MarshalAsync with Game as the context,
 * and a _Sync method whose marshal flag chooses between a logged ContextMarshaller.Marshal call
 * and a direct, unlogged send on the calling thread. The methods share no state beyond the child
 * node fields and Game. Nothing here checks a node's current state before sending, so the methods
 * impose no call order of their own.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common;
using Pulse.Events;

namespace Solrivex.BaseViews.Panels.Top
{
    public partial class PanelsTopTopViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// The balance button has only this _Sync form here. With the default marshal of true it
        /// logs and routes the send through ContextMarshaller.Marshal. With false it skips both the
        /// log and the marshaller.
        /// </summary>
        public void balanceBtn_click_sound_default_Sync(bool marshal = true)
        {
            // The flag says where the caller is running. Pass false only when the caller is
            // already in the context that Game is given as, because the else branch calls
            // SendEvent on whatever thread made this call.
            if (marshal)
            {
                // The log line is written before the send is handed over, so it appears even if
                // the send later fails, for example when _balanceBtn is null.
                Log.Info("Sending event balanceBtn click_sound_default", null);
                // The lambda reads _balanceBtn when it runs, not when it is created. If the field
                // is reassigned in between, the new node is the one that gets the event.
                ContextMarshaller.Marshal(Game, () => _balanceBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                // No log line is written on this path, so a trace of events rebuilt from the log
                // will not show sends made with marshal set to false.
                _balanceBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Whatever MarshalAsync returns is discarded and the method returns void, so the caller
        /// gets no handle for knowing when the level-up panel received the event.
        /// </summary>
        public void LevelUpPanel_levelup_panel_show_xpBooster()
        {
            Log.Info("Sending event LevelUpPanel levelup_panel_show_xpBooster", null);
            // The ParamEvent is created inside the lambda, so every call sends its own instance.
            // The string payload is the event name and is the only data carried.
            ContextMarshaller.MarshalAsync(Game, () => _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_show_xpBooster")));
        }
        /// <summary>
        /// This sends the same event as the method above. It differs only in calling Marshal
        /// instead of MarshalAsync when marshal is true, and in allowing a direct send when marshal
        /// is false.
        /// </summary>
        public void LevelUpPanel_levelup_panel_show_xpBooster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                // The log text matches the no-argument form word for word, so the log alone does
                // not show which of the two methods made the send.
                Log.Info("Sending event LevelUpPanel levelup_panel_show_xpBooster", null);
                ContextMarshaller.Marshal(Game, () => _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_show_xpBooster")));
            }
            else
            {
                _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_show_xpBooster"));
            }
        }
        /// <summary>
        /// This sends the plain show event, not the xpBooster one. Both show events go to the same
        /// _levelUpPanel state machine, and nothing here stops both from being sent one after the
        /// other.
        /// </summary>
        public void LevelUpPanel_levelup_panel_show()
        {
            Log.Info("Sending event LevelUpPanel levelup_panel_show", null);
            ContextMarshaller.MarshalAsync(Game, () => _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_show")));
        }
        public void LevelUpPanel_levelup_panel_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event LevelUpPanel levelup_panel_show", null);
                // The marshalled lambda reads _levelUpPanel when it runs. A null field fails at
                // that point, after the log line has already been written.
                ContextMarshaller.Marshal(Game, () => _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_show")));
            }
            else
            {
                _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_show"));
            }
        }
        /// <summary>
        /// This is the hide counterpart of the two show events. No shown or hidden flag is kept
        /// here, so hide is sent whether or not a show came first.
        /// </summary>
        public void LevelUpPanel_levelup_panel_hide()
        {
            Log.Info("Sending event LevelUpPanel levelup_panel_hide", null);
            ContextMarshaller.MarshalAsync(Game, () => _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_hide")));
        }
        public void LevelUpPanel_levelup_panel_hide_Sync(bool marshal = true)
        {
            // When marshal is false, the caller must already be in the right context, because
            // SendEvent then runs right away on the calling thread.
            if (marshal)
            {
                Log.Info("Sending event LevelUpPanel levelup_panel_hide", null);
                ContextMarshaller.Marshal(Game, () => _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_hide")));
            }
            else
            {
                _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_hide"));
            }
        }
        /// <summary>
        /// InboxBtn and BuyBtn each take eight events in this file, so their methods make up most
        /// of it. This one sends click_sound_play to _inboxBtn.
        /// </summary>
        public void InboxBtn_click_sound_play()
        {
            Log.Info("Sending event InboxBtn click_sound_play", null);
            ContextMarshaller.MarshalAsync(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        public void InboxBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InboxBtn click_sound_play", null);
                ContextMarshaller.Marshal(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// click_sound_default and click_sound_play are separate event names on the same machine.
        /// To choose between them, call the matching method; no parameter selects one or the other.
        /// </summary>
        public void InboxBtn_click_sound_default()
        {
            Log.Info("Sending event InboxBtn click_sound_default", null);
            ContextMarshaller.MarshalAsync(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        public void InboxBtn_click_sound_default_Sync(bool marshal = true)
        {
            // This has the same branch shape as every _Sync method here: it logs and marshals when
            // marshal is true, and sends directly with no log when it is false.
            if (marshal)
            {
                Log.Info("Sending event InboxBtn click_sound_default", null);
                ContextMarshaller.Marshal(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// InboxBtn_hide and InboxTooltip_hide send the same string "hide" to different state
        /// machines. The target field decides which node reacts, not the event name.
        /// </summary>
        public void InboxBtn_hide()
        {
            Log.Info("Sending event InboxBtn hide", null);
            ContextMarshaller.MarshalAsync(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        public void InboxBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InboxBtn hide", null);
                ContextMarshaller.Marshal(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// upBG, upFS and upBGFS are three distinct strings. Sending upBG and then upFS is two
        /// separate events, not the same as one upBGFS send.
        /// </summary>
        public void InboxBtn_upBG()
        {
            Log.Info("Sending event InboxBtn upBG", null);
            ContextMarshaller.MarshalAsync(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upBG")));
        }
        public void InboxBtn_upBG_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InboxBtn upBG", null);
                ContextMarshaller.Marshal(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upBG")));
            }
            else
            {
                _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upBG"));
            }
        }
        /// <summary>
        /// The upFS string is passed unchanged. Nothing here checks it against the events
        /// _inboxBtn's machine defines.
        /// </summary>
        public void InboxBtn_upFS()
        {
            Log.Info("Sending event InboxBtn upFS", null);
            ContextMarshaller.MarshalAsync(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upFS")));
        }
        public void InboxBtn_upFS_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InboxBtn upFS", null);
                ContextMarshaller.Marshal(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upFS")));
            }
            else
            {
                _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upFS"));
            }
        }
        /// <summary>
        /// The combined event has its own method pair, so a caller wanting both variants at once
        /// uses this method rather than calling the two single ones.
        /// </summary>
        public void InboxBtn_upBGFS()
        {
            Log.Info("Sending event InboxBtn upBGFS", null);
            ContextMarshaller.MarshalAsync(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upBGFS")));
        }
        public void InboxBtn_upBGFS_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InboxBtn upBGFS", null);
                ContextMarshaller.Marshal(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upBGFS")));
            }
            else
            {
                _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upBGFS"));
            }
        }
        /// <summary>
        /// This sends the dis event to the inbox button. Like every method in this file, it returns
        /// before any result of the event could be observed.
        /// </summary>
        public void InboxBtn_dis()
        {
            Log.Info("Sending event InboxBtn dis", null);
            ContextMarshaller.MarshalAsync(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void InboxBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InboxBtn dis", null);
                ContextMarshaller.Marshal(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// This sends the plain up event. BuyBtn_up sends the same string, but to _buyBtn.
        /// </summary>
        public void InboxBtn_up()
        {
            Log.Info("Sending event InboxBtn up", null);
            ContextMarshaller.MarshalAsync(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void InboxBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InboxBtn up", null);
                ContextMarshaller.Marshal(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// The tooltip has its own state machine, separate from _inboxBtn's. Showing the tooltip
        /// sends nothing to the inbox button, and changing the button sends nothing to the tooltip.
        /// </summary>
        public void InboxTooltip_show()
        {
            Log.Info("Sending event InboxTooltip show", null);
            ContextMarshaller.MarshalAsync(Game, () => _inboxTooltip.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        public void InboxTooltip_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InboxTooltip show", null);
                ContextMarshaller.Marshal(Game, () => _inboxTooltip.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _inboxTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        /// <summary>
        /// Tooltip hide does not depend on a prior show_Sync or show call. Either form of hide may
        /// follow either form of show.
        /// </summary>
        public void InboxTooltip_hide()
        {
            Log.Info("Sending event InboxTooltip hide", null);
            ContextMarshaller.MarshalAsync(Game, () => _inboxTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        public void InboxTooltip_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InboxTooltip hide", null);
                ContextMarshaller.Marshal(Game, () => _inboxTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _inboxTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// The string must match the state machine's event name exactly as written. No constant
        /// ties the two together, so renaming the event in one place is not caught at compile time.
        /// </summary>
        public void Notification_notificationShow()
        {
            Log.Info("Sending event Notification notificationShow", null);
            ContextMarshaller.MarshalAsync(Game, () => _notification.StateMachine.SendEvent(new ParamEvent<string>("notificationShow")));
        }
        public void Notification_notificationShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Notification notificationShow", null);
                ContextMarshaller.Marshal(Game, () => _notification.StateMachine.SendEvent(new ParamEvent<string>("notificationShow")));
            }
            else
            {
                _notification.StateMachine.SendEvent(new ParamEvent<string>("notificationShow"));
            }
        }
        /// <summary>
        /// This hide event for the notification is named notificationHide, while the tooltip and
        /// inbox button use plain hide. Each method uses the exact name its own node expects.
        /// </summary>
        public void Notification_notificationHide()
        {
            Log.Info("Sending event Notification notificationHide", null);
            ContextMarshaller.MarshalAsync(Game, () => _notification.StateMachine.SendEvent(new ParamEvent<string>("notificationHide")));
        }
        public void Notification_notificationHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Notification notificationHide", null);
                // Marshal gets the same Game context as every other call here, so notification
                // events go through the same marshaller as the buttons.
                ContextMarshaller.Marshal(Game, () => _notification.StateMachine.SendEvent(new ParamEvent<string>("notificationHide")));
            }
            else
            {
                _notification.StateMachine.SendEvent(new ParamEvent<string>("notificationHide"));
            }
        }
        /// <summary>
        /// The back button takes only the two click-sound events in this file. Its methods follow
        /// the same pattern as the other buttons' click-sound methods.
        /// </summary>
        public void BackBtn_click_sound_play()
        {
            Log.Info("Sending event BackBtn click_sound_play", null);
            ContextMarshaller.MarshalAsync(Game, () => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        public void BackBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BackBtn click_sound_play", null);
                ContextMarshaller.Marshal(Game, () => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _backBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// This sends click_sound_default to _backBtn. Its log line names BackBtn, which is the
        /// only way to tell it apart in the log from the same event sent to other buttons.
        /// </summary>
        public void BackBtn_click_sound_default()
        {
            Log.Info("Sending event BackBtn click_sound_default", null);
            ContextMarshaller.MarshalAsync(Game, () => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        public void BackBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BackBtn click_sound_default", null);
                ContextMarshaller.Marshal(Game, () => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _backBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// These are the buy button's click-sound events. Its other six events cover the PPBonus
        /// display and the up state with its sale and MGAP variants.
        /// </summary>
        public void BuyBtn_click_sound_play()
        {
            Log.Info("Sending event BuyBtn click_sound_play", null);
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        public void BuyBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn click_sound_play", null);
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        public void BuyBtn_click_sound_default()
        {
            Log.Info("Sending event BuyBtn click_sound_default", null);
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        public void BuyBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn click_sound_default", null);
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// show_PPBonus and hide_PPBonus are paired by name only. No flag here records which was
        /// sent last.
        /// </summary>
        public void BuyBtn_show_PPBonus()
        {
            Log.Info("Sending event BuyBtn show_PPBonus", null);
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("show_PPBonus")));
        }
        public void BuyBtn_show_PPBonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn show_PPBonus", null);
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("show_PPBonus")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("show_PPBonus"));
            }
        }
        /// <summary>
        /// Calling hide_PPBonus twice sends two events. Nothing here removes duplicate calls.
        /// </summary>
        public void BuyBtn_hide_PPBonus()
        {
            Log.Info("Sending event BuyBtn hide_PPBonus", null);
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_PPBonus")));
        }
        public void BuyBtn_hide_PPBonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn hide_PPBonus", null);
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_PPBonus")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_PPBonus"));
            }
        }
        /// <summary>
        /// up_sale, up_MGAP and up_sale_MGAP follow the same naming as the inbox upBG family: the
        /// combined variant is its own string, not two sends.
        /// </summary>
        public void BuyBtn_up_sale()
        {
            Log.Info("Sending event BuyBtn up_sale", null);
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_sale")));
        }
        public void BuyBtn_up_sale_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn up_sale", null);
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_sale")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_sale"));
            }
        }
        /// <summary>
        /// The MGAP event is sent as written and is not expanded or checked.
        /// </summary>
        public void BuyBtn_up_MGAP()
        {
            Log.Info("Sending event BuyBtn up_MGAP", null);
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_MGAP")));
        }
        public void BuyBtn_up_MGAP_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn up_MGAP", null);
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_MGAP")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_MGAP"));
            }
        }
        /// <summary>
        /// The combined sale and MGAP event is separate from sending up_sale and up_MGAP in turn.
        /// </summary>
        public void BuyBtn_up_sale_MGAP()
        {
            Log.Info("Sending event BuyBtn up_sale_MGAP", null);
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_sale_MGAP")));
        }
        public void BuyBtn_up_sale_MGAP_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn up_sale_MGAP", null);
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_sale_MGAP")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_sale_MGAP"));
            }
        }
        /// <summary>
        /// The plain up event is the buy button's version with no sale or MGAP variant. It goes to
        /// the same _buyBtn machine as those variants.
        /// </summary>
        public void BuyBtn_up()
        {
            Log.Info("Sending event BuyBtn up", null);
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void BuyBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn up", null);
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// _btnTxtStates is a node separate from _buyBtn. Switching the button text between
        /// btn_sale and btn_buy takes a call here as well as any BuyBtn event.
        /// </summary>
        public void btnTxtStates_btn_sale()
        {
            Log.Info("Sending event btnTxtStates btn_sale", null);
            ContextMarshaller.MarshalAsync(Game, () => _btnTxtStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sale")));
        }
        public void btnTxtStates_btn_sale_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnTxtStates btn_sale", null);
                ContextMarshaller.Marshal(Game, () => _btnTxtStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sale")));
            }
            else
            {
                _btnTxtStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sale"));
            }
        }
        /// <summary>
        /// btn_buy is the other text event. Since neither text call touches _buyBtn, the text and
        /// the button state can be set in either order.
        /// </summary>
        public void btnTxtStates_btn_buy()
        {
            Log.Info("Sending event btnTxtStates btn_buy", null);
            ContextMarshaller.MarshalAsync(Game, () => _btnTxtStates.StateMachine.SendEvent(new ParamEvent<string>("btn_buy")));
        }
        public void btnTxtStates_btn_buy_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnTxtStates btn_buy", null);
                ContextMarshaller.Marshal(Game, () => _btnTxtStates.StateMachine.SendEvent(new ParamEvent<string>("btn_buy")));
            }
            else
            {
                _btnTxtStates.StateMachine.SendEvent(new ParamEvent<string>("btn_buy"));
            }
        }
        /// <summary>
        /// MenuBtn takes the same two click-sound events as the back and buy buttons, sent through
        /// the same marshalled path.
        /// </summary>
        public void MenuBtn_click_sound_play()
        {
            Log.Info("Sending event MenuBtn click_sound_play", null);
            ContextMarshaller.MarshalAsync(Game, () => _menuBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        public void MenuBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MenuBtn click_sound_play", null);
                ContextMarshaller.Marshal(Game, () => _menuBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _menuBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// This is the last event pair in the file. It sends click_sound_default to _menuBtn.
        /// </summary>
        public void MenuBtn_click_sound_default()
        {
            Log.Info("Sending event MenuBtn click_sound_default", null);
            ContextMarshaller.MarshalAsync(Game, () => _menuBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        /// <summary>
        /// When marshal is false, the send runs at once on the calling thread with no log line,
        /// which matches every other _Sync method here.
        /// </summary>
        public void MenuBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MenuBtn click_sound_default", null);
                ContextMarshaller.Marshal(Game, () => _menuBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _menuBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
    }
}
