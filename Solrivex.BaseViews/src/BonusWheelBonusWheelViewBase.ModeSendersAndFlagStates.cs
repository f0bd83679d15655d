/*
 * Turns named state changes for the bonus wheel view's child nodes into string events sent to each
 * child's state machine, and passes spin button clicks on to subscribers. The private senders for
 * modes, lamps, spin button and price states send the event on the calling thread with no logging,
 * and each _Sync twin has the same body as its plain form. The public senders for the bonus win,
 * its XP duration, the flag and the flag content log first and then hand the send to
 * Pulse.ContextMarshaller with base.Game. The plain form uses MarshalAsync; the _Sync form uses
 * Marshal, or sends directly when marshal is false. Every sender reads a child field shared across
 * the partial class, so that field must be assigned before the sender runs. Dispose detaches the
 * click handler from _spinBtn before the base node is disposed.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelBonusWheelViewBase : Node
    {
        /// <summary>
        /// One static logger serves every instance and takes a fixed name, so log lines from
        /// subclasses also appear under this class name. Only the public senders, the click handler
        /// and Dispose write to it.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusWheelBonusWheelViewBase");

        /// <summary>
        /// Each private sender builds a new ParamEvent&lt;string&gt; per call and sends it straight
        /// to the child's state machine. The string must match an event name the modes state
        /// machine defines, because the compiler cannot check a string literal.
        /// </summary>
        void modes_Hide()
        {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        /// <summary>
        /// This body is the same as modes_Hide, so choosing the _Sync name changes nothing here:
        /// both run on the current thread without marshalling or logging.
        /// </summary>
        void modes_Hide_Sync()
        {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        void modes_Show()
        {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
        }
        void modes_Show_Sync()
        {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
        }
        /// <summary>
        /// The lamps senders follow the same pattern with four events: win, spin, dis and default.
        /// Each call is independent, so sending the same event twice sends two events, and the
        /// lamps state machine decides what a repeat does.
        /// </summary>
        void lamps_Win()
        {
            _lamps.StateMachine.SendEvent(new ParamEvent<string>("win"));
        }
        void lamps_Win_Sync()
        {
            _lamps.StateMachine.SendEvent(new ParamEvent<string>("win"));
        }
        void lamps_Spin()
        {
            _lamps.StateMachine.SendEvent(new ParamEvent<string>("spin"));
        }
        void lamps_Spin_Sync()
        {
            _lamps.StateMachine.SendEvent(new ParamEvent<string>("spin"));
        }
        /// <summary>
        /// The event string "dis" is shared with spinBtn_Dis below, but it goes to a different
        /// state machine there, so the two calls do not affect each other.
        /// </summary>
        void lamps_Dis()
        {
            _lamps.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }
        void lamps_Dis_Sync()
        {
            _lamps.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }
        void lamps_Default()
        {
            _lamps.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }
        void lamps_Default_Sync()
        {
            _lamps.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }
        /// <summary>
        /// The spin button gets only dis and up events from this file. Clicks from the button come
        /// back through OnspinBtnClicked, which is attached to its Clicked event.
        /// </summary>
        void spinBtn_Dis()
        {
            _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }
        void spinBtn_Dis_Sync()
        {
            _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }
        void spinBtn_Up()
        {
            _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }
        void spinBtn_Up_Sync()
        {
            _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }
        /// <summary>
        /// The priceStates senders cover eleven event names. Some are named like transitions
        /// (spin_to_spins, price_to_spin) and others like states (price, spin). Nothing here tracks
        /// the current state, so the caller decides the order of events.
        /// </summary>
        void priceStates_spin_to_spins()
        {
            _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin_to_spins"));
        }
        void priceStates_spin_to_spins_Sync()
        {
            _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin_to_spins"));
        }
        void priceStates_price_to_spin()
        {
            _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price_to_spin"));
        }
        void priceStates_price_to_spin_Sync()
        {
            _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price_to_spin"));
        }
        void priceStates_free_spins()
        {
            _priceStates.StateMachine.SendEvent(new ParamEvent<string>("free_spins"));
        }
        void priceStates_free_spins_Sync()
        {
            _priceStates.StateMachine.SendEvent(new ParamEvent<string>("free_spins"));
        }
        void priceStates_price()
        {
            _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price"));
        }
        void priceStates_price_Sync()
        {
            _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price"));
        }
        void priceStates_spins_anim()
        {
            _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins_anim"));
        }
        void priceStates_spins_anim_Sync()
        {
            _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins_anim"));
        }
        void priceStates_spins_to_new_spins()
        {
            _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins_to_new_spins"));
        }
        void priceStates_spins_to_new_spins_Sync()
        {
            _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins_to_new_spins"));
        }
        void priceStates_price_to_spins()
        {
            _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price_to_spins"));
        }
        void priceStates_price_to_spins_Sync()
        {
            _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price_to_spins"));
        }
        void priceStates_spin_anim()
        {
            _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin_anim"));
        }
        /// <summary>
        /// Like every private _Sync twin, this sends "spin_anim" exactly as priceStates_spin_anim
        /// does, with no marshalling.
        /// </summary>
        void priceStates_spin_anim_Sync()
        {
            _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin_anim"));
        }
        void priceStates_spin()
        {
            _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin"));
        }
        void priceStates_spin_Sync()
        {
            _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin"));
        }
        void priceStates_spins()
        {
            _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins"));
        }
        void priceStates_spins_Sync()
        {
            _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins"));
        }
        void priceStates_free_spin()
        {
            _priceStates.StateMachine.SendEvent(new ParamEvent<string>("free_spin"));
        }
        void priceStates_free_spin_Sync()
        {
            _priceStates.StateMachine.SendEvent(new ParamEvent<string>("free_spin"));
        }

        /// <summary>
        /// The log line is written when the method is called. MarshalAsync is then given base.Game
        /// and a lambda, and the SendEvent runs inside that lambda rather than directly in this
        /// method.
        /// </summary>
        public void BonusWin_1_xp_booster() {
            Log.Info("Sending event BonusWin_1 xp_booster");
            Pulse.ContextMarshaller.MarshalAsync(base.Game, () => { _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")); });
        }

        /// <summary>
        /// With marshal true, the default, the log is written and the lambda goes through
        /// ContextMarshaller.Marshal instead of MarshalAsync, against the same base.Game.
        /// </summary>
        public void BonusWin_1_xp_booster_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_1 xp_booster");
                Pulse.ContextMarshaller.Marshal(base.Game, () => { _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")); });
            } else {
                // This branch writes no log entry, so a direct send with marshal false does not
                // appear in the log.
                _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
            }
        }

        /// <summary>
        /// Method names join the field name and the event name. BonusWin_1 plus
        /// xp_booster_multiplier gives BonusWin_1_xp_booster_multiplier, which sends
        /// "xp_booster_multiplier" to _bonusWin_1.
        /// </summary>
        public void BonusWin_1_xp_booster_multiplier() {
            Log.Info("Sending event BonusWin_1 xp_booster_multiplier");
            Pulse.ContextMarshaller.MarshalAsync(base.Game, () => { _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")); });
        }

        public void BonusWin_1_xp_booster_multiplier_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_1 xp_booster_multiplier");
                Pulse.ContextMarshaller.Marshal(base.Game, () => { _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")); });
            } else {
                _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        public void BonusWin_1_bonus_wheel() {
            Log.Info("Sending event BonusWin_1 bonus_wheel");
            Pulse.ContextMarshaller.MarshalAsync(base.Game, () => { _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")); });
        }

        public void BonusWin_1_bonus_wheel_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_1 bonus_wheel");
                Pulse.ContextMarshaller.Marshal(base.Game, () => { _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")); });
            } else {
                _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
            }
        }

        public void BonusWin_1_epic_wheel() {
            Log.Info("Sending event BonusWin_1 epic_wheel");
            Pulse.ContextMarshaller.MarshalAsync(base.Game, () => { _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")); });
        }

        public void BonusWin_1_epic_wheel_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_1 epic_wheel");
                Pulse.ContextMarshaller.Marshal(base.Game, () => { _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")); });
            } else {
                _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
            }
        }

        /// <summary>
        /// _bonusWin_1 receives nine event names from this file. Each sender sends only its own
        /// name and clears none of the others, so switching between them depends on the state
        /// machine's transitions.
        /// </summary>
        public void BonusWin_1_contest_booster() {
            Log.Info("Sending event BonusWin_1 contest_booster");
            Pulse.ContextMarshaller.MarshalAsync(base.Game, () => { _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")); });
        }

        public void BonusWin_1_contest_booster_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_1 contest_booster");
                Pulse.ContextMarshaller.Marshal(base.Game, () => { _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")); });
            } else {
                _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
            }
        }

        public void BonusWin_1_xp_booster_timer() {
            Log.Info("Sending event BonusWin_1 xp_booster_timer");
            Pulse.ContextMarshaller.MarshalAsync(base.Game, () => { _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")); });
        }

        public void BonusWin_1_xp_booster_timer_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_1 xp_booster_timer");
                Pulse.ContextMarshaller.Marshal(base.Game, () => { _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")); });
            } else {
                _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
            }
        }

        public void BonusWin_1_contest_booster_multiplier() {
            Log.Info("Sending event BonusWin_1 contest_booster_multiplier");
            Pulse.ContextMarshaller.MarshalAsync(base.Game, () => { _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")); });
        }

        public void BonusWin_1_contest_booster_multiplier_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_1 contest_booster_multiplier");
                Pulse.ContextMarshaller.Marshal(base.Game, () => { _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")); });
            } else {
                _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
            }
        }

        public void BonusWin_1_mega_wheel() {
            Log.Info("Sending event BonusWin_1 mega_wheel");
            Pulse.ContextMarshaller.MarshalAsync(base.Game, () => { _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")); });
        }

        public void BonusWin_1_mega_wheel_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_1 mega_wheel");
                Pulse.ContextMarshaller.Marshal(base.Game, () => { _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")); });
            } else {
                _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
            }
        }

        /// <summary>
        /// The log text puts the field and the event apart with a space, which gives "Sending event
        /// BonusWin_1 coins" for this method.
        /// </summary>
        public void BonusWin_1_coins() {
            Log.Info("Sending event BonusWin_1 coins");
            Pulse.ContextMarshaller.MarshalAsync(base.Game, () => { _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")); });
        }

        public void BonusWin_1_coins_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_1 coins");
                Pulse.ContextMarshaller.Marshal(base.Game, () => { _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")); });
            } else {
                _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// _bonusWin_1XPDuration is a child separate from _bonusWin_1 and takes only hours and
        /// minutes. Sending an event to _bonusWin_1 sends nothing here, so each child needs its own
        /// call.
        /// </summary>
        public void BonusWin_1XPDuration_hours() {
            Log.Info("Sending event BonusWin_1XPDuration hours");
            Pulse.ContextMarshaller.MarshalAsync(base.Game, () => { _bonusWin_1XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")); });
        }

        public void BonusWin_1XPDuration_hours_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_1XPDuration hours");
                Pulse.ContextMarshaller.Marshal(base.Game, () => { _bonusWin_1XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")); });
            } else {
                _bonusWin_1XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
            }
        }

        public void BonusWin_1XPDuration_minutes() {
            Log.Info("Sending event BonusWin_1XPDuration minutes");
            Pulse.ContextMarshaller.MarshalAsync(base.Game, () => { _bonusWin_1XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")); });
        }

        public void BonusWin_1XPDuration_minutes_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_1XPDuration minutes");
                Pulse.ContextMarshaller.Marshal(base.Game, () => { _bonusWin_1XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")); });
            } else {
                _bonusWin_1XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// Here the field name is doubled in the method name: flag_flag_on targets _flag with the
        /// event "flag_on". By contrast, flag_content_sale below targets _flag_content with the
        /// event "sale".
        /// </summary>
        public void flag_flag_on() {
            Log.Info("Sending event flag flag_on");
            Pulse.ContextMarshaller.MarshalAsync(base.Game, () => { _flag.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_on")); });
        }

        public void flag_flag_on_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event flag flag_on");
                Pulse.ContextMarshaller.Marshal(base.Game, () => { _flag.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_on")); });
            } else {
                _flag.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_on"));
            }
        }

        public void flag_flag_off() {
            Log.Info("Sending event flag flag_off");
            Pulse.ContextMarshaller.MarshalAsync(base.Game, () => { _flag.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_off")); });
        }

        public void flag_flag_off_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event flag flag_off");
                Pulse.ContextMarshaller.Marshal(base.Game, () => { _flag.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_off")); });
            } else {
                _flag.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_off"));
            }
        }

        /// <summary>
        /// The logger name and format are the same as in the other senders. Only the field and
        /// event text change, which gives "Sending event flag_content sale".
        /// </summary>
        public void flag_content_sale() {
            Log.Info("Sending event flag_content sale");
            Pulse.ContextMarshaller.MarshalAsync(base.Game, () => { _flag_content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale")); });
        }

        public void flag_content_sale_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event flag_content sale");
                Pulse.ContextMarshaller.Marshal(base.Game, () => { _flag_content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale")); });
            } else {
                _flag_content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale"));
            }
        }

        public void flag_content_multiplier() {
            Log.Info("Sending event flag_content multiplier");
            Pulse.ContextMarshaller.MarshalAsync(base.Game, () => { _flag_content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier")); });
        }

        public void flag_content_multiplier_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event flag_content multiplier");
                Pulse.ContextMarshaller.Marshal(base.Game, () => { _flag_content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier")); });
            } else {
                _flag_content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier"));
            }
        }

        /// <summary>
        /// Logs every click, then raises spinBtnClicked only if it has subscribers. With none, the
        /// click is logged and nothing else happens. Because the method is protected virtual, a
        /// subclass can change click handling, and Dispose still removes this same method group
        /// from _spinBtn.Clicked.
        /// </summary>
        protected virtual void OnspinBtnClicked() {
            Log.Info("spinBtnClicked");
            // Invoking a C# event that has no subscribers would throw a NullReferenceException, so
            // the check comes first.
            if(spinBtnClicked != null) {
                spinBtnClicked();
            }
        }

        /// <summary>
        /// Detaches the click handler before the base disposal. After that, the button's Clicked
        /// delegate no longer holds a reference to this view, so a later click cannot reach a
        /// disposed node.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null check lets Dispose run when _spinBtn was never assigned. Removing a handler
            // that was never added leaves a C# event unchanged, so this line also does no harm if
            // the subscription never happened.
            if (this._spinBtn != null) this._spinBtn.Clicked -= OnspinBtnClicked;
            // Called last with the same disposing flag, so the base cleanup runs after the handler
            // is already removed.
            base.Dispose(disposing);
        }

    }
}
