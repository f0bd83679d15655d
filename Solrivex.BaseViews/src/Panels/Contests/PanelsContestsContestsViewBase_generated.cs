/*
 * Gives outside code one public method per named event for several child state machines of the
 * contest panel view, so callers can trigger a state change without touching the state-machine
 * fields. Each event comes as a pair of methods. The plain method logs and hands the send to
 * ContextMarshaller.MarshalAsync along with this.Game. The _Sync method logs and goes through
 * ContextMarshaller.Marshal by default, or, with marshal set to false, sends on the caller's
 * thread with no log entry. Every send builds a fresh ParamEvent<string> whose only payload is a
 * fixed literal, so the methods in a region differ only in that literal and in which field they
 * reach.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels.Contests
{
    public partial class PanelsContestsContestsViewBase: Pulse.Scene.Node
    {
        #region "contenttextStates"
        /// <summary>
        /// The log line is written on the calling thread before anything is marshalled, so it
        /// appears even if the handed-over lambda later throws. The lambda captures this, not the
        /// state machine, so _contenttextStates is read only when ContextMarshaller invokes it. A
        /// null field therefore throws inside that invocation, not in this method.
        /// </summary>
        public void      contenttextStates_no_top()
        {
            Log.Info("Sending event contenttextStates no_top");
            // Nothing is awaited or returned. The method is void, so whatever MarshalAsync yields
            // is dropped, and the caller cannot observe when or whether "no_top" was delivered.
            ContextMarshaller.MarshalAsync(this.Game, () => _contenttextStates.StateMachine.SendEvent(new ParamEvent<string>("no_top")));
        }
        /// <summary>
        /// Sends the same event as contenttextStates_no_top. Because marshal defaults to true, a
        /// bare call such as contenttextStates_no_top_Sync() takes the ContextMarshaller.Marshal
        /// branch. Only an explicit false bypasses ContextMarshaller.
        /// </summary>
        public void      contenttextStates_no_top_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contenttextStates no_top");
                // The log text and the event literal are separate copies of "no_top". Renaming the
                // event means editing the log strings too, or the log will name an event that was
                // never sent.
                ContextMarshaller.Marshal(this.Game, () =>_contenttextStates.StateMachine.SendEvent(new ParamEvent<string>("no_top")));
            }
            else
            {
                // This direct branch has no Log.Info call, so sends made with marshal set to false
                // leave no trace in the log, unlike both marshalled paths.
                _contenttextStates.StateMachine.SendEvent(new ParamEvent<string>("no_top"));
            }
        }
        /// <summary>
        /// Has the same shape as no_top but sends the literal "no_percent". Both events target the
        /// one _contenttextStates machine, so which text state results depends on how that machine
        /// handles the event; nothing here checks it.
        /// </summary>
        public void      contenttextStates_no_percent()
        {
            Log.Info("Sending event contenttextStates no_percent");
            ContextMarshaller.MarshalAsync(this.Game, () => _contenttextStates.StateMachine.SendEvent(new ParamEvent<string>("no_percent")));
        }
        /// <summary>
        /// With marshal true, the Log.Info call runs before Marshal is entered. The entry is
        /// therefore written even when the marshalled send fails.
        /// </summary>
        public void      contenttextStates_no_percent_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contenttextStates no_percent");
                ContextMarshaller.Marshal(this.Game, () =>_contenttextStates.StateMachine.SendEvent(new ParamEvent<string>("no_percent")));
            }
            else
            {
                _contenttextStates.StateMachine.SendEvent(new ParamEvent<string>("no_percent"));
            }
        }
        /// <summary>
        /// Like every method in this class, it does not check the current state first. Two calls
        /// hand over two identical "default_multiplier" events, each a new ParamEvent instance.
        /// </summary>
        public void      contenttextStates_default_multiplier()
        {
            Log.Info("Sending event contenttextStates default_multiplier");
            ContextMarshaller.MarshalAsync(this.Game, () => _contenttextStates.StateMachine.SendEvent(new ParamEvent<string>("default_multiplier")));
        }
        /// <summary>
        /// For example, contenttextStates_default_multiplier_Sync(false) sends at once on the
        /// caller's thread and logs nothing. Calling contenttextStates_default_multiplier_Sync() or
        /// passing true logs first and then routes the same send through ContextMarshaller.Marshal.
        /// </summary>
        public void      contenttextStates_default_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contenttextStates default_multiplier");
                ContextMarshaller.Marshal(this.Game, () =>_contenttextStates.StateMachine.SendEvent(new ParamEvent<string>("default_multiplier")));
            }
            else
            {
                // The field is read here at call time rather than inside a lambda. A null
                // _contenttextStates therefore throws straight back to the caller.
                _contenttextStates.StateMachine.SendEvent(new ParamEvent<string>("default_multiplier"));
            }
        }
        #endregion
        #region "contentTutorialBoosterPlayer"
        /// <summary>
        /// This region drives _contentTutorialBoosterPlayer with just two events, show and hide.
        /// Nothing here remembers which was sent last, so a second show, or a hide before any show,
        /// is passed on unchanged.
        /// </summary>
        public void      contentTutorialBoosterPlayer_show()
        {
            Log.Info("Sending event contentTutorialBoosterPlayer show");
            ContextMarshaller.MarshalAsync(this.Game, () => _contentTutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        /// <summary>
        /// The _Sync twin of contentTutorialBoosterPlayer_show. The marshal flag picks between
        /// ContextMarshaller.Marshal with logging and a bare, unlogged send.
        /// </summary>
        public void      contentTutorialBoosterPlayer_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contentTutorialBoosterPlayer show");
                ContextMarshaller.Marshal(this.Game, () =>_contentTutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                // Sends directly on the current thread, skipping ContextMarshaller.
                _contentTutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        /// <summary>
        /// Mirrors contentTutorialBoosterPlayer_show with the literal "hide". The pair shares one
        /// field, so the last event processed by that machine decides what it shows.
        /// </summary>
        public void      contentTutorialBoosterPlayer_hide()
        {
            Log.Info("Sending event contentTutorialBoosterPlayer hide");
            ContextMarshaller.MarshalAsync(this.Game, () => _contentTutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        /// <summary>
        /// The marshal flag behaves the same as in every other _Sync method. True, the default,
        /// logs and marshals; false sends immediately without logging.
        /// </summary>
        public void      contentTutorialBoosterPlayer_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contentTutorialBoosterPlayer hide");
                ContextMarshaller.Marshal(this.Game, () =>_contentTutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _contentTutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        #endregion
        #region "contentActiveBooster"
        /// <summary>
        /// Uses the same "show" and "hide" literals as contentTutorialBoosterPlayer; only the
        /// target field differs. When copying a method between regions, change the field as well as
        /// the method and log names, or the event goes to the wrong state machine.
        /// </summary>
        public void      contentActiveBooster_show()
        {
            Log.Info("Sending event contentActiveBooster show");
            ContextMarshaller.MarshalAsync(this.Game, () => _contentActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        /// <summary>
        /// The marshalled and direct branches send identical events to _contentActiveBooster. The
        /// branches differ only in the ContextMarshaller hop and the log entry.
        /// </summary>
        public void      contentActiveBooster_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contentActiveBooster show");
                ContextMarshaller.Marshal(this.Game, () =>_contentActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _contentActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        /// <summary>
        /// Follows the same async pattern. The log entry is written when this method is called,
        /// which may be earlier than when "hide" actually reaches _contentActiveBooster.
        /// </summary>
        public void      contentActiveBooster_hide()
        {
            Log.Info("Sending event contentActiveBooster hide");
            ContextMarshaller.MarshalAsync(this.Game, () => _contentActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        /// <summary>
        /// Passing false sends "hide" right away, before this method returns, with no log.
        /// </summary>
        public void      contentActiveBooster_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contentActiveBooster hide");
                ContextMarshaller.Marshal(this.Game, () =>_contentActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _contentActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        #endregion
        #region "contentPlaceIndicatorStates"
        /// <summary>
        /// The largest region: ten events, all sent to the single _contentPlaceIndicatorStates
        /// field. Each event name is a separate string literal, so the methods share no lookup or
        /// validation, and a misspelled literal would still compile.
        /// </summary>
        public void      contentPlaceIndicatorStates_second_minimized()
        {
            Log.Info("Sending event contentPlaceIndicatorStates second_minimized");
            ContextMarshaller.MarshalAsync(this.Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_minimized")));
        }
        /// <summary>
        /// The marshal parameter only chooses how the send happens. Both branches build the same
        /// "second_minimized" event.
        /// </summary>
        public void      contentPlaceIndicatorStates_second_minimized_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contentPlaceIndicatorStates second_minimized");
                ContextMarshaller.Marshal(this.Game, () =>_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_minimized")));
            }
            else
            {
                _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_minimized"));
            }
        }
        /// <summary>
        /// Sends "first_minimized" through MarshalAsync. As in the other async methods, this method
        /// returns without any sign of whether the event has been processed.
        /// </summary>
        public void      contentPlaceIndicatorStates_first_minimized()
        {
            Log.Info("Sending event contentPlaceIndicatorStates first_minimized");
            ContextMarshaller.MarshalAsync(this.Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_minimized")));
        }
        public void      contentPlaceIndicatorStates_first_minimized_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contentPlaceIndicatorStates first_minimized");
                ContextMarshaller.Marshal(this.Game, () =>_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_minimized")));
            }
            else
            {
                _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_minimized"));
            }
        }
        /// <summary>
        /// "player_multiplier" and "player" are distinct literals. The event carries the full
        /// string, so the longer name is not a variant of the shorter one at this level.
        /// </summary>
        public void      contentPlaceIndicatorStates_player_multiplier()
        {
            Log.Info("Sending event contentPlaceIndicatorStates player_multiplier");
            ContextMarshaller.MarshalAsync(this.Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier")));
        }
        /// <summary>
        /// Example: contentPlaceIndicatorStates_player_multiplier_Sync() logs "Sending event
        /// contentPlaceIndicatorStates player_multiplier" and then marshals the send. With false,
        /// only the send happens.
        /// </summary>
        public void      contentPlaceIndicatorStates_player_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contentPlaceIndicatorStates player_multiplier");
                ContextMarshaller.Marshal(this.Game, () =>_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier")));
            }
            else
            {
                _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier"));
            }
        }
        /// <summary>
        /// Sends the plain "player" event. It is the only event in this region whose name has no
        /// _minimized or _maximized suffix and is not "hide".
        /// </summary>
        public void      contentPlaceIndicatorStates_player()
        {
            Log.Info("Sending event contentPlaceIndicatorStates player");
            ContextMarshaller.MarshalAsync(this.Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player")));
        }
        public void      contentPlaceIndicatorStates_player_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contentPlaceIndicatorStates player");
                ContextMarshaller.Marshal(this.Game, () =>_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player")));
            }
            else
            {
                _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player"));
            }
        }
        /// <summary>
        /// Belongs to the first, second and third event families, each with a minimized and a
        /// maximized form. This method is the maximized form of first.
        /// </summary>
        public void      contentPlaceIndicatorStates_first_maximized()
        {
            Log.Info("Sending event contentPlaceIndicatorStates first_maximized");
            ContextMarshaller.MarshalAsync(this.Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_maximized")));
        }
        public void      contentPlaceIndicatorStates_first_maximized_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contentPlaceIndicatorStates first_maximized");
                ContextMarshaller.Marshal(this.Game, () =>_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_maximized")));
            }
            else
            {
                _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_maximized"));
            }
        }
        /// <summary>
        /// Sends "third_maximized". These methods do not enforce any pairing, so sending a
        /// maximized event does not itself undo an earlier minimized one.
        /// </summary>
        public void      contentPlaceIndicatorStates_third_maximized()
        {
            Log.Info("Sending event contentPlaceIndicatorStates third_maximized");
            ContextMarshaller.MarshalAsync(this.Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_maximized")));
        }
        public void      contentPlaceIndicatorStates_third_maximized_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contentPlaceIndicatorStates third_maximized");
                ContextMarshaller.Marshal(this.Game, () =>_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_maximized")));
            }
            else
            {
                _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_maximized"));
            }
        }
        /// <summary>
        /// Sends "third_minimized" through the async marshal path. The send's outcome is not
        /// reported back to the caller.
        /// </summary>
        public void      contentPlaceIndicatorStates_third_minimized()
        {
            Log.Info("Sending event contentPlaceIndicatorStates third_minimized");
            ContextMarshaller.MarshalAsync(this.Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_minimized")));
        }
        public void      contentPlaceIndicatorStates_third_minimized_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contentPlaceIndicatorStates third_minimized");
                ContextMarshaller.Marshal(this.Game, () =>_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_minimized")));
            }
            else
            {
                _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_minimized"));
            }
        }
        /// <summary>
        /// Sends "player_minimized". Together with "player" and "player_multiplier", it is one of
        /// three player-related events for this one field.
        /// </summary>
        public void      contentPlaceIndicatorStates_player_minimized()
        {
            Log.Info("Sending event contentPlaceIndicatorStates player_minimized");
            ContextMarshaller.MarshalAsync(this.Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_minimized")));
        }
        public void      contentPlaceIndicatorStates_player_minimized_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contentPlaceIndicatorStates player_minimized");
                ContextMarshaller.Marshal(this.Game, () =>_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_minimized")));
            }
            else
            {
                _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_minimized"));
            }
        }
        /// <summary>
        /// Sends "second_maximized", the counterpart of
        /// contentPlaceIndicatorStates_second_minimized. Its behaviour matches that method apart
        /// from the literal.
        /// </summary>
        public void      contentPlaceIndicatorStates_second_maximized()
        {
            Log.Info("Sending event contentPlaceIndicatorStates second_maximized");
            ContextMarshaller.MarshalAsync(this.Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_maximized")));
        }
        public void      contentPlaceIndicatorStates_second_maximized_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contentPlaceIndicatorStates second_maximized");
                ContextMarshaller.Marshal(this.Game, () =>_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_maximized")));
            }
            else
            {
                _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_maximized"));
            }
        }
        /// <summary>
        /// Sends "hide". The same literal also goes to contentTutorialBoosterPlayer and
        /// contentActiveBooster, and the three are separated only by the field each method
        /// dereferences.
        /// </summary>
        public void      contentPlaceIndicatorStates_hide()
        {
            Log.Info("Sending event contentPlaceIndicatorStates hide");
            ContextMarshaller.MarshalAsync(this.Game, () => _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        /// <summary>
        /// With marshal false, the send skips ContextMarshaller and the log entry, and runs on
        /// whatever thread calls this method.
        /// </summary>
        public void      contentPlaceIndicatorStates_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contentPlaceIndicatorStates hide");
                ContextMarshaller.Marshal(this.Game, () =>_contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _contentPlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        #endregion
        #region "winText"
        /// <summary>
        /// This region's literals carry a _text suffix, "hide_text" and "show_text", unlike the
        /// plain "show" and "hide" used in other regions. They are not interchangeable with those.
        /// </summary>
        public void      winText_hide_text()
        {
            Log.Info("Sending event winText hide_text");
            ContextMarshaller.MarshalAsync(this.Game, () => _winText.StateMachine.SendEvent(new ParamEvent<string>("hide_text")));
        }
        /// <summary>
        /// The _Sync variant of winText_hide_text. The default marshal=true path logs and then uses
        /// ContextMarshaller.Marshal rather than MarshalAsync.
        /// </summary>
        public void      winText_hide_text_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winText hide_text");
                ContextMarshaller.Marshal(this.Game, () =>_winText.StateMachine.SendEvent(new ParamEvent<string>("hide_text")));
            }
            else
            {
                _winText.StateMachine.SendEvent(new ParamEvent<string>("hide_text"));
            }
        }
        /// <summary>
        /// Sends "show_text" to _winText. This code imposes no ordering between this call and an
        /// earlier or later hide_text call made through MarshalAsync.
        /// </summary>
        public void      winText_show_text()
        {
            Log.Info("Sending event winText show_text");
            ContextMarshaller.MarshalAsync(this.Game, () => _winText.StateMachine.SendEvent(new ParamEvent<string>("show_text")));
        }
        /// <summary>
        /// Both branches construct their own ParamEvent, so no event object is shared or reused
        /// between calls.
        /// </summary>
        public void      winText_show_text_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winText show_text");
                ContextMarshaller.Marshal(this.Game, () =>_winText.StateMachine.SendEvent(new ParamEvent<string>("show_text")));
            }
            else
            {
                _winText.StateMachine.SendEvent(new ParamEvent<string>("show_text"));
            }
        }
        #endregion
        #region "BoosterFeatureStates"
        /// <summary>
        /// The method names and log text use "BoosterFeatureStates" with a capital B, while the
        /// field is _boosterFeatureStates. A log search needs the capitalized form.
        /// </summary>
        public void      BoosterFeatureStates_boosterOff()
        {
            Log.Info("Sending event BoosterFeatureStates boosterOff");
            ContextMarshaller.MarshalAsync(this.Game, () => _boosterFeatureStates.StateMachine.SendEvent(new ParamEvent<string>("boosterOff")));
        }
        /// <summary>
        /// Example: BoosterFeatureStates_boosterOff_Sync(false) sends "boosterOff" directly with no
        /// log line. The default call logs and marshals.
        /// </summary>
        public void      BoosterFeatureStates_boosterOff_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoosterFeatureStates boosterOff");
                ContextMarshaller.Marshal(this.Game, () =>_boosterFeatureStates.StateMachine.SendEvent(new ParamEvent<string>("boosterOff")));
            }
            else
            {
                _boosterFeatureStates.StateMachine.SendEvent(new ParamEvent<string>("boosterOff"));
            }
        }
        /// <summary>
        /// Sends "boosterOn", the other half of this region's on/off pair. No check prevents
        /// sending it twice in a row.
        /// </summary>
        public void      BoosterFeatureStates_boosterOn()
        {
            Log.Info("Sending event BoosterFeatureStates boosterOn");
            ContextMarshaller.MarshalAsync(this.Game, () => _boosterFeatureStates.StateMachine.SendEvent(new ParamEvent<string>("boosterOn")));
        }
        /// <summary>
        /// Same marshal switch as the other _Sync methods, applied to "boosterOn".
        /// </summary>
        public void      BoosterFeatureStates_boosterOn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoosterFeatureStates boosterOn");
                ContextMarshaller.Marshal(this.Game, () =>_boosterFeatureStates.StateMachine.SendEvent(new ParamEvent<string>("boosterOn")));
            }
            else
            {
                _boosterFeatureStates.StateMachine.SendEvent(new ParamEvent<string>("boosterOn"));
            }
        }
        #endregion
        #region "BoosterBtn"
        /// <summary>
        /// The BoosterBtn region sends four events to _boosterBtn: "up_noCircle", "up_empty",
        /// "timer" and "up". Names such as "up_noCircle" are passed through exactly as written,
        /// including case.
        /// </summary>
        public void      BoosterBtn_up_noCircle()
        {
            Log.Info("Sending event BoosterBtn up_noCircle");
            ContextMarshaller.MarshalAsync(this.Game, () => _boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up_noCircle")));
        }
        /// <summary>
        /// Logs before marshalling when marshal is true. Its else branch neither logs nor marshals.
        /// </summary>
        public void      BoosterBtn_up_noCircle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoosterBtn up_noCircle");
                ContextMarshaller.Marshal(this.Game, () =>_boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up_noCircle")));
            }
            else
            {
                _boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up_noCircle"));
            }
        }
        /// <summary>
        /// Sends "up_empty". It is a separate literal from "up" and "up_noCircle", so the state
        /// machine receives the whole string, not a base name plus a suffix.
        /// </summary>
        public void      BoosterBtn_up_empty()
        {
            Log.Info("Sending event BoosterBtn up_empty");
            ContextMarshaller.MarshalAsync(this.Game, () => _boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up_empty")));
        }
        public void      BoosterBtn_up_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoosterBtn up_empty");
                ContextMarshaller.Marshal(this.Game, () =>_boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up_empty")));
            }
            else
            {
                _boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up_empty"));
            }
        }
        /// <summary>
        /// Sends "timer" to _boosterBtn through the async marshal path. Nothing here starts or
        /// tracks a timer; only the event string is passed.
        /// </summary>
        public void      BoosterBtn_timer()
        {
            Log.Info("Sending event BoosterBtn timer");
            ContextMarshaller.MarshalAsync(this.Game, () => _boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("timer")));
        }
        public void      BoosterBtn_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoosterBtn timer");
                ContextMarshaller.Marshal(this.Game, () =>_boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("timer")));
            }
            else
            {
                _boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("timer"));
            }
        }
        /// <summary>
        /// Sends the plain "up" event. It shares its prefix with two other literals in this region,
        /// but each is its own string.
        /// </summary>
        public void      BoosterBtn_up()
        {
            Log.Info("Sending event BoosterBtn up");
            ContextMarshaller.MarshalAsync(this.Game, () => _boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        /// <summary>
        /// Example: BoosterBtn_up_Sync(true) behaves like BoosterBtn_up except that it uses Marshal
        /// instead of MarshalAsync.
        /// </summary>
        public void      BoosterBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoosterBtn up");
                ContextMarshaller.Marshal(this.Game, () =>_boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _boosterBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        #endregion
        #region "TutorialBoosterTop"
        /// <summary>
        /// This region drives _tutorialBoosterTop with five events: four named with a "toast"
        /// prefix plus "tutorialBooster". Each is a fixed camelCase literal handed to the state
        /// machine unchanged.
        /// </summary>
        public void      TutorialBoosterTop_toastCloseToTop()
        {
            Log.Info("Sending event TutorialBoosterTop toastCloseToTop");
            ContextMarshaller.MarshalAsync(this.Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastCloseToTop")));
        }
        /// <summary>
        /// Marshal defaults to true here as elsewhere. Passing false is the only way to send
        /// "toastCloseToTop" without going through ContextMarshaller.
        /// </summary>
        public void      TutorialBoosterTop_toastCloseToTop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TutorialBoosterTop toastCloseToTop");
                ContextMarshaller.Marshal(this.Game, () =>_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastCloseToTop")));
            }
            else
            {
                _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastCloseToTop"));
            }
        }
        /// <summary>
        /// Sends "toastBoosterEnded". Like the other toast events, it targets the same
        /// _tutorialBoosterTop field, so a later toast event sent to that field follows this one
        /// through the same machine.
        /// </summary>
        public void      TutorialBoosterTop_toastBoosterEnded()
        {
            Log.Info("Sending event TutorialBoosterTop toastBoosterEnded");
            ContextMarshaller.MarshalAsync(this.Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastBoosterEnded")));
        }
        public void      TutorialBoosterTop_toastBoosterEnded_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TutorialBoosterTop toastBoosterEnded");
                ContextMarshaller.Marshal(this.Game, () =>_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastBoosterEnded")));
            }
            else
            {
                _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastBoosterEnded"));
            }
        }
        /// <summary>
        /// Sends "toastLosingTeam" through MarshalAsync after logging on the calling thread.
        /// </summary>
        public void      TutorialBoosterTop_toastLosingTeam()
        {
            Log.Info("Sending event TutorialBoosterTop toastLosingTeam");
            ContextMarshaller.MarshalAsync(this.Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastLosingTeam")));
        }
        public void      TutorialBoosterTop_toastLosingTeam_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TutorialBoosterTop toastLosingTeam");
                ContextMarshaller.Marshal(this.Game, () =>_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastLosingTeam")));
            }
            else
            {
                _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastLosingTeam"));
            }
        }
        /// <summary>
        /// Sends "toastActivateFreeBooster". Each call allocates its own ParamEvent&lt;string&gt;
        /// inside the lambda, at the moment the lambda runs.
        /// </summary>
        public void      TutorialBoosterTop_toastActivateFreeBooster()
        {
            Log.Info("Sending event TutorialBoosterTop toastActivateFreeBooster");
            ContextMarshaller.MarshalAsync(this.Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastActivateFreeBooster")));
        }
        public void      TutorialBoosterTop_toastActivateFreeBooster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TutorialBoosterTop toastActivateFreeBooster");
                ContextMarshaller.Marshal(this.Game, () =>_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastActivateFreeBooster")));
            }
            else
            {
                _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("toastActivateFreeBooster"));
            }
        }
        /// <summary>
        /// Sends "tutorialBooster", the one event in this region without the toast prefix. It is
        /// marshalled exactly like the others.
        /// </summary>
        public void      TutorialBoosterTop_tutorialBooster()
        {
            Log.Info("Sending event TutorialBoosterTop tutorialBooster");
            ContextMarshaller.MarshalAsync(this.Game, () => _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("tutorialBooster")));
        }
        /// <summary>
        /// This is the last _Sync method in the class, and it keeps the same contract as the
        /// others. True logs and marshals through ContextMarshaller.Marshal; false sends
        /// immediately on the caller's thread with no log.
        /// </summary>
        public void      TutorialBoosterTop_tutorialBooster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TutorialBoosterTop tutorialBooster");
                ContextMarshaller.Marshal(this.Game, () =>_tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("tutorialBooster")));
            }
            else
            {
                _tutorialBoosterTop.StateMachine.SendEvent(new ParamEvent<string>("tutorialBooster"));
            }
        }
        #endregion     
        }
}
