/*
 * Turns method calls into string events for the state machines of six shop-item visual parts. Each
 * call wraps a fixed event name in a new ParamEvent<string> and passes it to the StateMachine of
 * one field. Every event has a _Sync variant, and nearly all also have a plain variant. The plain
 * variant logs the send and hands it to Pulse.ContextMarshaller.MarshalAsync with Game as the
 * target. The _Sync variant's marshal flag chooses between logging plus Marshal, or a direct send
 * with no log. The methods keep no state of their own; they only read the state machine fields and
 * Game. The string literal alone selects the transition, so it must match an event the target
 * machine defines.
 */
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    public partial class AlbumHlShopViewBase : Node
    {
        /// <summary>
        /// With the default marshal of true, the event is logged and routed through Marshal on
        /// Game. Passing false skips both the marshaller and the Log.Info line and calls SendEvent
        /// on the caller's thread. Any context rule the marshaller enforces is then left to the
        /// caller.
        /// </summary>
        public void item_3iconAnimStatesiconsStates_scratch_badge_Sync(bool marshal = true)
        {
            // Because marshal defaults to true, a bare call such as
            // item_3iconAnimStatesiconsStates_scratch_badge_Sync() takes this branch. Only an
            // explicit false reaches the direct send.
            if (marshal)
            {
                Log.Info("Sending event item_3iconAnimStatesiconsStates scratch_badge");
                // The lambda captures this rather than the state machine, so the field is read
                // only when the marshaller runs the lambda. If the field is null or has been
                // reassigned by then, the NullReferenceException or the new machine appears at
                // that point, not when this line builds the delegate.
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("scratch_badge")));
            }
            else
            {
                // Here the field is dereferenced at once, so a null state machine throws a
                // NullReferenceException straight into the caller's stack.
                _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("scratch_badge"));
            }
        }

        /// <summary>
        /// This is the fire-and-forget counterpart of pack_4_Sync. It returns void and discards
        /// whatever MarshalAsync returns, so the caller cannot await or observe when pack_4 reaches
        /// the machine.
        /// </summary>
        public void item_3iconAnimStatesiconsStates_pack_4()
        {
            Log.Info("Sending event item_3iconAnimStatesiconsStates pack_4");
            // The log line is written before the send is handed off, so it records the request,
            // not a completed transition. A misspelt event string would still compile and could
            // only show up as wrong behaviour inside the state machine.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_4")));
        }

        /// <summary>
        /// This follows the same flag rule as scratch_badge_Sync above. For example, pack_4_Sync()
        /// logs and marshals, while pack_4_Sync(false) sends pack_4 immediately with no log.
        /// </summary>
        public void item_3iconAnimStatesiconsStates_pack_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3iconAnimStatesiconsStates pack_4");
                // This branch calls Marshal where the plain variant calls MarshalAsync, yet both
                // write identical log text. The log alone cannot tell which path sent pack_4.
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_4")));
            }
            else
            {
                _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_4"));
            }
        }

        /// <summary>
        /// Each call allocates a fresh ParamEvent&lt;string&gt;, so no event object is shared
        /// between calls or between machines.
        /// </summary>
        public void item_3iconAnimStatesiconsStates_pack_5()
        {
            Log.Info("Sending event item_3iconAnimStatesiconsStates pack_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_5")));
        }

        public void item_3iconAnimStatesiconsStates_pack_5_Sync(bool marshal = true)
        {
            // When marshal is true, logging happens only inside this branch, which keeps the log
            // in step with marshalled sends only.
            if (marshal)
            {
                Log.Info("Sending event item_3iconAnimStatesiconsStates pack_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_5")));
            }
            else
            {
                // Skipping the marshaller also skips logging. A missing pack_5 line in the log may
                // simply mean a caller passed false.
                _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_5"));
            }
        }

        /// <summary>
        /// Nothing here orders the pack_N events. Calling pack_2 and then pack_3 sends two
        /// independent events, and no method records which pack was sent last.
        /// </summary>
        public void item_3iconAnimStatesiconsStates_pack_2()
        {
            Log.Info("Sending event item_3iconAnimStatesiconsStates pack_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_2")));
        }

        /// <summary>
        /// Adding another pack number means copying both variants and keeping the event literal the
        /// same in the log text and in all three SendEvent calls.
        /// </summary>
        public void item_3iconAnimStatesiconsStates_pack_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3iconAnimStatesiconsStates pack_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_2")));
            }
            else
            {
                _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_2"));
            }
        }

        public void item_3iconAnimStatesiconsStates_pack_3()
        {
            Log.Info("Sending event item_3iconAnimStatesiconsStates pack_3");
            // This uses the same queued path as pack_2. Any order the machine sees when several of
            // these are queued comes from the marshaller, not from this class.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_3")));
        }

        public void item_3iconAnimStatesiconsStates_pack_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3iconAnimStatesiconsStates pack_3");
                // The marshalled and direct branches send the same event name. Only the thread
                // that runs SendEvent and the presence of the log line differ.
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_3")));
            }
            else
            {
                _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_3"));
            }
        }

        /// <summary>
        /// pack_1 goes to the same _item_3iconAnimStatesiconsStates field as the other pack_N
        /// events. A call such as pack_1 then pack_1 sends the event twice, since no method checks
        /// the current state first.
        /// </summary>
        public void item_3iconAnimStatesiconsStates_pack_1()
        {
            Log.Info("Sending event item_3iconAnimStatesiconsStates pack_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_1")));
        }

        public void item_3iconAnimStatesiconsStates_pack_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                // Where a call goes depends only on the flag, not on any check of state, so every
                // call with marshal true produces exactly one log line and one marshalled send.
                Log.Info("Sending event item_3iconAnimStatesiconsStates pack_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_1")));
            }
            else
            {
                // This is the last direct send to the item_3 machine.
                _item_3iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_1"));
            }
        }

        /// <summary>
        /// The methods from here on target _item_2buyBtn, a separate field from the icon field
        /// above. These event names are therefore interpreted by whichever machine that field
        /// holds, even where a name also appears elsewhere.
        /// </summary>
        public void item_2buyBtn_dis()
        {
            Log.Info("Sending event item_2buyBtn dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2buyBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// dis, like every event here, carries no argument beyond its name. Any extra data the
        /// button might need must already be set elsewhere before the event is sent.
        /// </summary>
        public void item_2buyBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2buyBtn dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2buyBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _item_2buyBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// hide_btn and hide_bg_btn are different strings on the same machine. Calling one does not
        /// send the other.
        /// </summary>
        public void item_2buyBtn_hide_btn()
        {
            Log.Info("Sending event item_2buyBtn hide_btn");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn")));
        }

        public void item_2buyBtn_hide_btn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2buyBtn hide_btn");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn")));
            }
            else
            {
                _item_2buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn"));
            }
        }

        /// <summary>
        /// up is sent as is, with no paired down event among the buyBtn methods in this class.
        /// </summary>
        public void item_2buyBtn_up()
        {
            Log.Info("Sending event item_2buyBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void item_2buyBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2buyBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _item_2buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Hiding and showing the background are two separate events rather than one toggle. The
        /// caller picks the direction explicitly each time.
        /// </summary>
        public void item_2buyBtn_hide_bg_btn()
        {
            Log.Info("Sending event item_2buyBtn hide_bg_btn");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_bg_btn")));
        }

        public void item_2buyBtn_hide_bg_btn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2buyBtn hide_bg_btn");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_bg_btn")));
            }
            else
            {
                _item_2buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_bg_btn"));
            }
        }

        /// <summary>
        /// show_bg_btn is not guarded against repeats, so two calls send it twice. How a repeated
        /// event is handled when the machine is already in that state is decided by the machine.
        /// </summary>
        public void item_2buyBtn_show_bg_btn()
        {
            Log.Info("Sending event item_2buyBtn show_bg_btn");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2buyBtn.StateMachine.SendEvent(new ParamEvent<string>("show_bg_btn")));
        }

        /// <summary>
        /// The same flag rule applies: show_bg_btn_Sync(false) sends immediately and writes nothing
        /// to the log.
        /// </summary>
        public void item_2buyBtn_show_bg_btn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2buyBtn show_bg_btn");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2buyBtn.StateMachine.SendEvent(new ParamEvent<string>("show_bg_btn")));
            }
            else
            {
                _item_2buyBtn.StateMachine.SendEvent(new ParamEvent<string>("show_bg_btn"));
            }
        }

        /// <summary>
        /// These methods target _item_2buyBtntextBtnStates, a field distinct from _item_2buyBtn.
        /// Changing the button's text state and its visibility therefore takes one call on each.
        /// </summary>
        public void item_2buyBtntextBtnStates_free()
        {
            Log.Info("Sending event item_2buyBtntextBtnStates free");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("free")));
        }

        public void item_2buyBtntextBtnStates_free_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2buyBtntextBtnStates free");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("free")));
            }
            else
            {
                _item_2buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("free"));
            }
        }

        /// <summary>
        /// Switching from free to timer takes just this one call. No reset or clearing event is
        /// sent first.
        /// </summary>
        public void item_2buyBtntextBtnStates_timer()
        {
            Log.Info("Sending event item_2buyBtntextBtnStates timer");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("timer")));
        }

        public void item_2buyBtntextBtnStates_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2buyBtntextBtnStates timer");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("timer")));
            }
            else
            {
                _item_2buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("timer"));
            }
        }

        /// <summary>
        /// diamonds is the last of the three textBtnStates events. None of them passes an amount;
        /// only the event name is sent.
        /// </summary>
        public void item_2buyBtntextBtnStates_diamonds()
        {
            Log.Info("Sending event item_2buyBtntextBtnStates diamonds");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("diamonds")));
        }

        public void item_2buyBtntextBtnStates_diamonds_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2buyBtntextBtnStates diamonds");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("diamonds")));
            }
            else
            {
                _item_2buyBtntextBtnStates.StateMachine.SendEvent(new ParamEvent<string>("diamonds"));
            }
        }

        /// <summary>
        /// These methods target _item_2textStates. The names packs and joker reappear further down
        /// for the icon machine, so updating text and icon together needs one call per machine.
        /// </summary>
        public void item_2textStates_packs()
        {
            Log.Info("Sending event item_2textStates packs");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2textStates.StateMachine.SendEvent(new ParamEvent<string>("packs")));
        }

        public void item_2textStates_packs_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2textStates packs");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2textStates.StateMachine.SendEvent(new ParamEvent<string>("packs")));
            }
            else
            {
                _item_2textStates.StateMachine.SendEvent(new ParamEvent<string>("packs"));
            }
        }

        /// <summary>
        /// coins is sent through the same queued path as every other plain variant. No value is
        /// attached to it.
        /// </summary>
        public void item_2textStates_coins()
        {
            Log.Info("Sending event item_2textStates coins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2textStates.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }

        public void item_2textStates_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2textStates coins");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2textStates.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            }
            else
            {
                _item_2textStates.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// joker here reaches only _item_2textStates. Sending joker to the icon machine needs
        /// item_2iconAnimStatesiconsStates_joker.
        /// </summary>
        public void item_2textStates_joker()
        {
            Log.Info("Sending event item_2textStates joker");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2textStates.StateMachine.SendEvent(new ParamEvent<string>("joker")));
        }

        public void item_2textStates_joker_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2textStates joker");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2textStates.StateMachine.SendEvent(new ParamEvent<string>("joker")));
            }
            else
            {
                _item_2textStates.StateMachine.SendEvent(new ParamEvent<string>("joker"));
            }
        }

        /// <summary>
        /// cards and the later card are distinct literals, as are packs and pack. Calling
        /// item_2textStates_card sends "card", which the machine matches separately from "cards".
        /// </summary>
        public void item_2textStates_cards()
        {
            Log.Info("Sending event item_2textStates cards");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2textStates.StateMachine.SendEvent(new ParamEvent<string>("cards")));
        }

        public void item_2textStates_cards_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2textStates cards");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2textStates.StateMachine.SendEvent(new ParamEvent<string>("cards")));
            }
            else
            {
                _item_2textStates.StateMachine.SendEvent(new ParamEvent<string>("cards"));
            }
        }

        /// <summary>
        /// hide_text is one more named event, not a method that clears anything directly. Whether
        /// text disappears depends on the machine handling it.
        /// </summary>
        public void item_2textStates_hide_text()
        {
            Log.Info("Sending event item_2textStates hide_text");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2textStates.StateMachine.SendEvent(new ParamEvent<string>("hide_text")));
        }

        public void item_2textStates_hide_text_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2textStates hide_text");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2textStates.StateMachine.SendEvent(new ParamEvent<string>("hide_text")));
            }
            else
            {
                _item_2textStates.StateMachine.SendEvent(new ParamEvent<string>("hide_text"));
            }
        }

        public void item_2textStates_card()
        {
            Log.Info("Sending event item_2textStates card");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2textStates.StateMachine.SendEvent(new ParamEvent<string>("card")));
        }

        public void item_2textStates_card_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2textStates card");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2textStates.StateMachine.SendEvent(new ParamEvent<string>("card")));
            }
            else
            {
                _item_2textStates.StateMachine.SendEvent(new ParamEvent<string>("card"));
            }
        }

        /// <summary>
        /// pack, singular, is separate from packs above. Choosing the wrong method sends the other
        /// string without any error here.
        /// </summary>
        public void item_2textStates_pack()
        {
            Log.Info("Sending event item_2textStates pack");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2textStates.StateMachine.SendEvent(new ParamEvent<string>("pack")));
        }

        public void item_2textStates_pack_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2textStates pack");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2textStates.StateMachine.SendEvent(new ParamEvent<string>("pack")));
            }
            else
            {
                _item_2textStates.StateMachine.SendEvent(new ParamEvent<string>("pack"));
            }
        }

        /// <summary>
        /// This targets _item_2iconAnimStates, which is separate from the icons field below. anim
        /// and default are the only two events this class sends to it.
        /// </summary>
        public void item_2iconAnimStates_anim()
        {
            Log.Info("Sending event item_2iconAnimStates anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2iconAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }

        public void item_2iconAnimStates_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2iconAnimStates anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2iconAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                _item_2iconAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        /// <summary>
        /// default is an ordinary event string here. Calling it sends "default" to the machine like
        /// any other name.
        /// </summary>
        public void item_2iconAnimStates_default()
        {
            Log.Info("Sending event item_2iconAnimStates default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2iconAnimStates.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void item_2iconAnimStates_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2iconAnimStates default");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2iconAnimStates.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _item_2iconAnimStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// This targets _item_2iconAnimStatesiconsStates. From here the event set repeats names
        /// used on the item_3 icon field and on _item_2textStates, but each method reads only its
        /// own field.
        /// </summary>
        public void item_2iconAnimStatesiconsStates_gold()
        {
            Log.Info("Sending event item_2iconAnimStatesiconsStates gold");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("gold")));
        }

        public void item_2iconAnimStatesiconsStates_gold_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2iconAnimStatesiconsStates gold");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("gold")));
            }
            else
            {
                _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("gold"));
            }
        }

        public void item_2iconAnimStatesiconsStates_packs()
        {
            Log.Info("Sending event item_2iconAnimStatesiconsStates packs");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("packs")));
        }

        public void item_2iconAnimStatesiconsStates_packs_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2iconAnimStatesiconsStates packs");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("packs")));
            }
            else
            {
                _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("packs"));
            }
        }

        /// <summary>
        /// joker goes only to the icon machine. Text and icon switch together only if both this
        /// method and item_2textStates_joker are called.
        /// </summary>
        public void item_2iconAnimStatesiconsStates_joker()
        {
            Log.Info("Sending event item_2iconAnimStatesiconsStates joker");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("joker")));
        }

        public void item_2iconAnimStatesiconsStates_joker_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2iconAnimStatesiconsStates joker");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("joker")));
            }
            else
            {
                _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("joker"));
            }
        }

        /// <summary>
        /// hide_icon is sent to the icons machine only. It does not touch the separate
        /// _item_2iconAnimStates field.
        /// </summary>
        public void item_2iconAnimStatesiconsStates_hide_icon()
        {
            Log.Info("Sending event item_2iconAnimStatesiconsStates hide_icon");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("hide_icon")));
        }

        public void item_2iconAnimStatesiconsStates_hide_icon_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2iconAnimStatesiconsStates hide_icon");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("hide_icon")));
            }
            else
            {
                _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("hide_icon"));
            }
        }

        /// <summary>
        /// scratch_badge uses the same name as the item_3 method at the top of the file but goes to
        /// the item_2 icons field. A typo in the method choice would update the other item without
        /// any error.
        /// </summary>
        public void item_2iconAnimStatesiconsStates_scratch_badge()
        {
            Log.Info("Sending event item_2iconAnimStatesiconsStates scratch_badge");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("scratch_badge")));
        }

        public void item_2iconAnimStatesiconsStates_scratch_badge_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2iconAnimStatesiconsStates scratch_badge");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("scratch_badge")));
            }
            else
            {
                _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("scratch_badge"));
            }
        }

        /// <summary>
        /// pack_4 through pack_3 below mirror the item_3 pack methods, with
        /// _item_2iconAnimStatesiconsStates as the only difference.
        /// </summary>
        public void item_2iconAnimStatesiconsStates_pack_4()
        {
            Log.Info("Sending event item_2iconAnimStatesiconsStates pack_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_4")));
        }

        public void item_2iconAnimStatesiconsStates_pack_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2iconAnimStatesiconsStates pack_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_4")));
            }
            else
            {
                _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_4"));
            }
        }

        public void item_2iconAnimStatesiconsStates_pack_5()
        {
            Log.Info("Sending event item_2iconAnimStatesiconsStates pack_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_5")));
        }

        /// <summary>
        /// pack_5_Sync(false) sends at once on the caller's thread with no log. The default true
        /// logs and calls Marshal with Game.
        /// </summary>
        public void item_2iconAnimStatesiconsStates_pack_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2iconAnimStatesiconsStates pack_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_5")));
            }
            else
            {
                _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_5"));
            }
        }

        public void item_2iconAnimStatesiconsStates_pack_2()
        {
            Log.Info("Sending event item_2iconAnimStatesiconsStates pack_2");
            // The queued send reads the field only when the lambda runs, as with every plain
            // variant in this class.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_2")));
        }

        public void item_2iconAnimStatesiconsStates_pack_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2iconAnimStatesiconsStates pack_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_2")));
            }
            else
            {
                _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_2"));
            }
        }

        public void item_2iconAnimStatesiconsStates_pack_3()
        {
            Log.Info("Sending event item_2iconAnimStatesiconsStates pack_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_3")));
        }

        /// <summary>
        /// This is the last method. The field read in each branch is the same, so the flag changes
        /// only how and where SendEvent is called, never which machine receives pack_3.
        /// </summary>
        public void item_2iconAnimStatesiconsStates_pack_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2iconAnimStatesiconsStates pack_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_3")));
            }
            else
            {
                // A null _item_2iconAnimStatesiconsStates throws a NullReferenceException right
                // here in the caller's stack. In the marshalled branch it would instead be thrown
                // inside the lambda.
                _item_2iconAnimStatesiconsStates.StateMachine.SendEvent(new ParamEvent<string>("pack_3"));
            }
        }
    }
}
