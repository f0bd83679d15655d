/*
 * Turns named method calls into string events on the state machines of child scene elements held
 * in fields such as _bgSound, _packsCollect, _colorPicker and _packTop. Every method builds a new
 * ParamEvent<string> that carries a fixed event name and passes it to that element's
 * StateMachine.SendEvent; no payload other than the name is sent. The plain variant logs the
 * request and hands the send to ContextMarshaller.MarshalAsync along with Game. The _Sync variant
 * logs and uses ContextMarshaller.Marshal when marshal is true (the default), and calls SendEvent
 * directly without logging when it is false. Nothing is stored here, so the element fields must be
 * non-null by the time a send actually runs.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    public partial class AlbumHlViewBase : Node
    {
        #region bgSound

        #region bgSound_bag_sound_down

        /// <summary>
        /// Sends "bag_sound_down" to the _bgSound state machine through MarshalAsync. Anything
        /// MarshalAsync returns is discarded, so the caller gets nothing to await or inspect. Under
        /// this pattern the method returns after the hand-off, and the caller cannot tell from here
        /// whether the state machine has processed the event.
        /// </summary>
        public void bgSound_bag_sound_down()
        {
            // The log line is written on the calling thread before the lambda is handed over. It
            // therefore records that the event was requested, not that the state machine received
            // it or changed state.
            Log.Info("Sending event bgSound bag_sound_down");
            // The lambda captures this, not the current value of _bgSound, so the field is read
            // only when the lambda runs. If _bgSound is replaced between the call and the run, the
            // new instance gets the event, and a null field fails inside the lambda rather than
            // here. The ParamEvent is also created only at that point.
            ContextMarshaller.MarshalAsync(Game, () => {_bgSound.StateMachine.SendEvent(new ParamEvent<string>("bag_sound_down")); });
        }

        /// <summary>
        /// Sends the same event as bgSound_bag_sound_down, but the caller picks the route.
        /// bgSound_bag_sound_down_Sync() takes the default marshal = true, logs, and goes through
        /// ContextMarshaller.Marshal with Game. bgSound_bag_sound_down_Sync(false) calls SendEvent
        /// straight away on the current thread, so no context switch happens on that path.
        /// </summary>
        public void bgSound_bag_sound_down_Sync(bool marshal = true)
        {
            // Logging happens only inside this branch. Calls made with marshal set to false write
            // no "Sending event" line, so a log search for an event name misses them.
            if (marshal) {
                Log.Info("Sending event bgSound bag_sound_down");
                ContextMarshaller.Marshal(Game, () => {_bgSound.StateMachine.SendEvent(new ParamEvent<string>("bag_sound_down")); });
            }
            else {
                // Direct branch: SendEvent runs before this method returns. A null _bgSound throws
                // here in the caller rather than inside a marshalled lambda.
                _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bag_sound_down"));
            }
        }

        #endregion

        #region bgSound_bag_sound_stop

        /// <summary>
        /// Sends "bag_sound_stop" to the same _bgSound machine that receives "bag_sound_down". Each
        /// method sends exactly one event and checks no prior state. Whether a stop has any effect
        /// therefore depends on the state the machine is in when the event arrives, not on anything
        /// tracked here.
        /// </summary>
        public void bgSound_bag_sound_stop()
        {
            Log.Info("Sending event bgSound bag_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => {_bgSound.StateMachine.SendEvent(new ParamEvent<string>("bag_sound_stop")); });
        }

        /// <summary>
        /// Counterpart of bgSound_bag_sound_stop. Called with no argument, it logs and routes
        /// through Marshal; called with false, it skips both the log and the marshaller.
        /// </summary>
        public void bgSound_bag_sound_stop_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bgSound bag_sound_stop");
                ContextMarshaller.Marshal(Game, () => {_bgSound.StateMachine.SendEvent(new ParamEvent<string>("bag_sound_stop")); });
            }
            else {
                _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bag_sound_stop"));
            }
        }

        #endregion

        #region bgSound_book_sound_down

        /// <summary>
        /// "book_sound_down" and "bag_sound_down" are distinct event names on the same _bgSound
        /// machine and differ by one word. Each method pair repeats its name five times: twice in
        /// log text (async and marshalled sync) and three times as the event literal (async lambda,
        /// Marshal lambda, direct call). Copying a pair to add an event means changing all five.
        /// </summary>
        public void bgSound_book_sound_down()
        {
            Log.Info("Sending event bgSound book_sound_down");
            ContextMarshaller.MarshalAsync(Game, () => {_bgSound.StateMachine.SendEvent(new ParamEvent<string>("book_sound_down")); });
        }

        /// <summary>
        /// Worked case: bgSound_book_sound_down_Sync(true) logs "Sending event bgSound
        /// book_sound_down" and passes the lambda to Marshal. bgSound_book_sound_down_Sync(false)
        /// calls SendEvent with "book_sound_down" immediately and logs nothing.
        /// </summary>
        public void bgSound_book_sound_down_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bgSound book_sound_down");
                ContextMarshaller.Marshal(Game, () => {_bgSound.StateMachine.SendEvent(new ParamEvent<string>("book_sound_down")); });
            }
            else {
                _bgSound.StateMachine.SendEvent(new ParamEvent<string>("book_sound_down"));
            }
        }

        #endregion

        #region bgSound_book_sound_stop

        /// <summary>
        /// Sends "book_sound_stop". Nothing here checks that "book_sound_down" was sent first, so a
        /// lone stop is passed on unchanged, and any guarding against it is up to the receiving
        /// state machine.
        /// </summary>
        public void bgSound_book_sound_stop()
        {
            Log.Info("Sending event bgSound book_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => {_bgSound.StateMachine.SendEvent(new ParamEvent<string>("book_sound_stop")); });
        }

        /// <summary>
        /// Same branching as the other _Sync methods; only the event string "book_sound_stop"
        /// differs.
        /// </summary>
        public void bgSound_book_sound_stop_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bgSound book_sound_stop");
                ContextMarshaller.Marshal(Game, () => {_bgSound.StateMachine.SendEvent(new ParamEvent<string>("book_sound_stop")); });
            }
            else {
                _bgSound.StateMachine.SendEvent(new ParamEvent<string>("book_sound_stop"));
            }
        }

        #endregion

        #region bgSound_bg_volume_down

        /// <summary>
        /// "bg_volume_down" and "bg_volume_up" are two separate events rather than one event
        /// carrying a level. No number travels with the ParamEvent, so the size of any volume
        /// change is not chosen in this code.
        /// </summary>
        public void bgSound_bg_volume_down()
        {
            Log.Info("Sending event bgSound bg_volume_down");
            ContextMarshaller.MarshalAsync(Game, () => {_bgSound.StateMachine.SendEvent(new ParamEvent<string>("bg_volume_down")); });
        }

        /// <summary>
        /// With marshal omitted, the request is logged and marshalled; with false, the event goes
        /// straight to _bgSound on the current thread.
        /// </summary>
        public void bgSound_bg_volume_down_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bgSound bg_volume_down");
                ContextMarshaller.Marshal(Game, () => {_bgSound.StateMachine.SendEvent(new ParamEvent<string>("bg_volume_down")); });
            }
            else {
                _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bg_volume_down"));
            }
        }

        #endregion

        #region bgSound_bg_off

        /// <summary>
        /// "bg_off" and "bg_on" are sent as independent events. This class keeps no record of which
        /// one was sent last, so calling bgSound_bg_off twice sends two "bg_off" events, and the
        /// state machine decides what the second one does.
        /// </summary>
        public void bgSound_bg_off()
        {
            Log.Info("Sending event bgSound bg_off");
            ContextMarshaller.MarshalAsync(Game, () => {_bgSound.StateMachine.SendEvent(new ParamEvent<string>("bg_off")); });
        }

        /// <summary>
        /// Direct or marshalled delivery of "bg_off", chosen by the marshal flag; the flag defaults
        /// to true.
        /// </summary>
        public void bgSound_bg_off_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bgSound bg_off");
                ContextMarshaller.Marshal(Game, () => {_bgSound.StateMachine.SendEvent(new ParamEvent<string>("bg_off")); });
            }
            else {
                _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bg_off"));
            }
        }

        #endregion

        #region bgSound_bg_volume_up

        /// <summary>
        /// Sends "bg_volume_up" through MarshalAsync; the _bgSound field is read only when the
        /// lambda runs.
        /// </summary>
        public void bgSound_bg_volume_up()
        {
            Log.Info("Sending event bgSound bg_volume_up");
            ContextMarshaller.MarshalAsync(Game, () => {_bgSound.StateMachine.SendEvent(new ParamEvent<string>("bg_volume_up")); });
        }

        public void bgSound_bg_volume_up_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bgSound bg_volume_up");
                ContextMarshaller.Marshal(Game, () => {_bgSound.StateMachine.SendEvent(new ParamEvent<string>("bg_volume_up")); });
            }
            else {
                _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bg_volume_up"));
            }
        }

        #endregion

        #region bgSound_bg_on

        /// <summary>
        /// Sends "bg_on" through MarshalAsync. As with "bg_off", the matching call for the opposite
        /// state is left to the caller.
        /// </summary>
        public void bgSound_bg_on()
        {
            Log.Info("Sending event bgSound bg_on");
            ContextMarshaller.MarshalAsync(Game, () => {_bgSound.StateMachine.SendEvent(new ParamEvent<string>("bg_on")); });
        }

        /// <summary>
        /// The default marshal = true logs and uses Marshal; false sends "bg_on" directly without a
        /// log entry.
        /// </summary>
        public void bgSound_bg_on_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bgSound bg_on");
                ContextMarshaller.Marshal(Game, () => {_bgSound.StateMachine.SendEvent(new ParamEvent<string>("bg_on")); });
            }
            else {
                _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bg_on"));
            }
        }

        #endregion

        #endregion

        #region packsCollect

        #region packsCollect_PACK_1

        /// <summary>
        /// packsCollect receives uppercase names PACK_1 to PACK_5, while colorPicker receives
        /// lowercase pack_0 to pack_4 on a different machine. The number is fixed in each method's
        /// string, and no method takes a pack index as an argument. A caller holding the value 3
        /// must itself choose packsCollect_PACK_3.
        /// </summary>
        public void packsCollect_PACK_1()
        {
            Log.Info("Sending event packsCollect PACK_1");
            ContextMarshaller.MarshalAsync(Game, () => {_packsCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_1")); });
        }

        /// <summary>
        /// Marshalled or direct delivery of "PACK_1" to _packsCollect, depending on the marshal
        /// argument.
        /// </summary>
        public void packsCollect_PACK_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event packsCollect PACK_1");
                ContextMarshaller.Marshal(Game, () => {_packsCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_1")); });
            }
            else {
                // As in every _Sync method, this direct branch sends the event without logging it.
                _packsCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_1"));
            }
        }

        #endregion

        #region packsCollect_PACK_2

        /// <summary>
        /// Sends "PACK_2" to _packsCollect through MarshalAsync.
        /// </summary>
        public void packsCollect_PACK_2()
        {
            Log.Info("Sending event packsCollect PACK_2");
            ContextMarshaller.MarshalAsync(Game, () => {_packsCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_2")); });
        }

        public void packsCollect_PACK_2_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event packsCollect PACK_2");
                ContextMarshaller.Marshal(Game, () => {_packsCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_2")); });
            }
            else {
                _packsCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_2"));
            }
        }

        #endregion

        #region packsCollect_PACK_3

        /// <summary>
        /// Sends "PACK_3" to _packsCollect through MarshalAsync.
        /// </summary>
        public void packsCollect_PACK_3()
        {
            Log.Info("Sending event packsCollect PACK_3");
            ContextMarshaller.MarshalAsync(Game, () => {_packsCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_3")); });
        }

        public void packsCollect_PACK_3_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event packsCollect PACK_3");
                ContextMarshaller.Marshal(Game, () => {_packsCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_3")); });
            }
            else {
                _packsCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_3"));
            }
        }

        #endregion

        #region packsCollect_PACK_4

        /// <summary>
        /// Sends "PACK_4" to _packsCollect through MarshalAsync.
        /// </summary>
        public void packsCollect_PACK_4()
        {
            Log.Info("Sending event packsCollect PACK_4");
            ContextMarshaller.MarshalAsync(Game, () => {_packsCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_4")); });
        }

        public void packsCollect_PACK_4_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event packsCollect PACK_4");
                ContextMarshaller.Marshal(Game, () => {_packsCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_4")); });
            }
            else {
                _packsCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_4"));
            }
        }

        #endregion

        #region packsCollect_PACK_5

        /// <summary>
        /// Sends "PACK_5", the highest-numbered packsCollect event in this group.
        /// </summary>
        public void packsCollect_PACK_5()
        {
            Log.Info("Sending event packsCollect PACK_5");
            ContextMarshaller.MarshalAsync(Game, () => {_packsCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_5")); });
        }

        public void packsCollect_PACK_5_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event packsCollect PACK_5");
                ContextMarshaller.Marshal(Game, () => {_packsCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_5")); });
            }
            else {
                _packsCollect.StateMachine.SendEvent(new ParamEvent<string>("PACK_5"));
            }
        }

        #endregion

        #region packsCollect_empty

        /// <summary>
        /// "empty" is also the event name used by packPopups_empty. The strings are identical but
        /// the target machines differ, so this method reaches only _packsCollect and never
        /// _packPopups.
        /// </summary>
        public void packsCollect_empty()
        {
            Log.Info("Sending event packsCollect empty");
            ContextMarshaller.MarshalAsync(Game, () => {_packsCollect.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
        }

        /// <summary>
        /// Marshalled or direct delivery of "empty" to _packsCollect; only the marshalled branch
        /// logs.
        /// </summary>
        public void packsCollect_empty_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event packsCollect empty");
                ContextMarshaller.Marshal(Game, () => {_packsCollect.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
            }
            else {
                _packsCollect.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        #endregion

        #endregion

        #region blackout

        #region blackout_blackout_on

        /// <summary>
        /// Sends "blackout_on" to _blackout. Each call sends one event and returns, so pairing it
        /// with blackout_blackout_off is the caller's job.
        /// </summary>
        public void blackout_blackout_on()
        {
            Log.Info("Sending event blackout blackout_on");
            ContextMarshaller.MarshalAsync(Game, () => {_blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")); });
        }

        /// <summary>
        /// With marshal true the request is logged and passed to Marshal; with false, SendEvent
        /// runs at once on the calling thread.
        /// </summary>
        public void blackout_blackout_on_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event blackout blackout_on");
                ContextMarshaller.Marshal(Game, () => {_blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")); });
            }
            else {
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on"));
            }
        }

        #endregion

        #region blackout_blackout_off

        /// <summary>
        /// Sends "blackout_off" to _blackout through MarshalAsync; the field is read when the
        /// lambda runs.
        /// </summary>
        public void blackout_blackout_off()
        {
            Log.Info("Sending event blackout blackout_off");
            ContextMarshaller.MarshalAsync(Game, () => {_blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")); });
        }

        public void blackout_blackout_off_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event blackout blackout_off");
                ContextMarshaller.Marshal(Game, () => {_blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")); });
            }
            else {
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
            }
        }

        #endregion

        #endregion

        #region noPacksTooltip

        #region noPacksTooltip_noPacksTooltip_4

        /// <summary>
        /// The noPacksTooltip events run from noPacksTooltip_4 down to noPacksTooltip_0, plus
        /// noPacksTooltip_empty, with one method per name. The digit is part of the event string.
        /// For example, noPacksTooltip_noPacksTooltip_2 sends "noPacksTooltip_2" and logs "Sending
        /// event noPacksTooltip noPacksTooltip_2".
        /// </summary>
        public void noPacksTooltip_noPacksTooltip_4()
        {
            Log.Info("Sending event noPacksTooltip noPacksTooltip_4");
            ContextMarshaller.MarshalAsync(Game, () => {_noPacksTooltip.StateMachine.SendEvent(new ParamEvent<string>("noPacksTooltip_4")); });
        }

        /// <summary>
        /// Marshalled or direct delivery of "noPacksTooltip_4" to _noPacksTooltip, following the
        /// same branching as the other _Sync methods.
        /// </summary>
        public void noPacksTooltip_noPacksTooltip_4_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event noPacksTooltip noPacksTooltip_4");
                ContextMarshaller.Marshal(Game, () => {_noPacksTooltip.StateMachine.SendEvent(new ParamEvent<string>("noPacksTooltip_4")); });
            }
            else {
                _noPacksTooltip.StateMachine.SendEvent(new ParamEvent<string>("noPacksTooltip_4"));
            }
        }

        #endregion

        #region noPacksTooltip_noPacksTooltip_3

        public void noPacksTooltip_noPacksTooltip_3()
        {
            Log.Info("Sending event noPacksTooltip noPacksTooltip_3");
            ContextMarshaller.MarshalAsync(Game, () => {_noPacksTooltip.StateMachine.SendEvent(new ParamEvent<string>("noPacksTooltip_3")); });
        }

        public void noPacksTooltip_noPacksTooltip_3_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event noPacksTooltip noPacksTooltip_3");
                ContextMarshaller.Marshal(Game, () => {_noPacksTooltip.StateMachine.SendEvent(new ParamEvent<string>("noPacksTooltip_3")); });
            }
            else {
                _noPacksTooltip.StateMachine.SendEvent(new ParamEvent<string>("noPacksTooltip_3"));
            }
        }

        #endregion

        #region noPacksTooltip_noPacksTooltip_2

        public void noPacksTooltip_noPacksTooltip_2()
        {
            Log.Info("Sending event noPacksTooltip noPacksTooltip_2");
            ContextMarshaller.MarshalAsync(Game, () => {_noPacksTooltip.StateMachine.SendEvent(new ParamEvent<string>("noPacksTooltip_2")); });
        }

        public void noPacksTooltip_noPacksTooltip_2_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event noPacksTooltip noPacksTooltip_2");
                ContextMarshaller.Marshal(Game, () => {_noPacksTooltip.StateMachine.SendEvent(new ParamEvent<string>("noPacksTooltip_2")); });
            }
            else {
                _noPacksTooltip.StateMachine.SendEvent(new ParamEvent<string>("noPacksTooltip_2"));
            }
        }

        #endregion

        #region noPacksTooltip_noPacksTooltip_1

        public void noPacksTooltip_noPacksTooltip_1()
        {
            Log.Info("Sending event noPacksTooltip noPacksTooltip_1");
            ContextMarshaller.MarshalAsync(Game, () => {_noPacksTooltip.StateMachine.SendEvent(new ParamEvent<string>("noPacksTooltip_1")); });
        }

        public void noPacksTooltip_noPacksTooltip_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event noPacksTooltip noPacksTooltip_1");
                ContextMarshaller.Marshal(Game, () => {_noPacksTooltip.StateMachine.SendEvent(new ParamEvent<string>("noPacksTooltip_1")); });
            }
            else {
                _noPacksTooltip.StateMachine.SendEvent(new ParamEvent<string>("noPacksTooltip_1"));
            }
        }

        #endregion

        #region noPacksTooltip_noPacksTooltip_0

        /// <summary>
        /// "noPacksTooltip_0" and "noPacksTooltip_empty" are separate strings sent by separate
        /// methods. Nothing here maps one to the other.
        /// </summary>
        public void noPacksTooltip_noPacksTooltip_0()
        {
            Log.Info("Sending event noPacksTooltip noPacksTooltip_0");
            ContextMarshaller.MarshalAsync(Game, () => {_noPacksTooltip.StateMachine.SendEvent(new ParamEvent<string>("noPacksTooltip_0")); });
        }

        public void noPacksTooltip_noPacksTooltip_0_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event noPacksTooltip noPacksTooltip_0");
                ContextMarshaller.Marshal(Game, () => {_noPacksTooltip.StateMachine.SendEvent(new ParamEvent<string>("noPacksTooltip_0")); });
            }
            else {
                _noPacksTooltip.StateMachine.SendEvent(new ParamEvent<string>("noPacksTooltip_0"));
            }
        }

        #endregion

        #region noPacksTooltip_noPacksTooltip_empty

        /// <summary>
        /// Sends "noPacksTooltip_empty" to _noPacksTooltip. The string differs from the bare
        /// "empty" used by the packsCollect and packPopups events.
        /// </summary>
        public void noPacksTooltip_noPacksTooltip_empty()
        {
            Log.Info("Sending event noPacksTooltip noPacksTooltip_empty");
            ContextMarshaller.MarshalAsync(Game, () => {_noPacksTooltip.StateMachine.SendEvent(new ParamEvent<string>("noPacksTooltip_empty")); });
        }

        public void noPacksTooltip_noPacksTooltip_empty_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event noPacksTooltip noPacksTooltip_empty");
                ContextMarshaller.Marshal(Game, () => {_noPacksTooltip.StateMachine.SendEvent(new ParamEvent<string>("noPacksTooltip_empty")); });
            }
            else {
                _noPacksTooltip.StateMachine.SendEvent(new ParamEvent<string>("noPacksTooltip_empty"));
            }
        }

        #endregion

        #endregion

        #region colorPicker

        #region colorPicker_pack_0

        /// <summary>
        /// colorPicker's pack events are numbered 0 to 4, while packsCollect's run from 1 to 5. The
        /// same digit therefore names a different position in each list: colorPicker_pack_3 is the
        /// fourth of its five events, and packsCollect_PACK_3 is the third.
        /// </summary>
        public void colorPicker_pack_0()
        {
            Log.Info("Sending event colorPicker pack_0");
            ContextMarshaller.MarshalAsync(Game, () => {_colorPicker.StateMachine.SendEvent(new ParamEvent<string>("pack_0")); });
        }

        /// <summary>
        /// Default marshal = true logs "Sending event colorPicker pack_0" and uses Marshal; false
        /// sends "pack_0" directly.
        /// </summary>
        public void colorPicker_pack_0_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event colorPicker pack_0");
                ContextMarshaller.Marshal(Game, () => {_colorPicker.StateMachine.SendEvent(new ParamEvent<string>("pack_0")); });
            }
            else {
                _colorPicker.StateMachine.SendEvent(new ParamEvent<string>("pack_0"));
            }
        }

        #endregion

        #region colorPicker_pack_1

        public void colorPicker_pack_1()
        {
            Log.Info("Sending event colorPicker pack_1");
            ContextMarshaller.MarshalAsync(Game, () => {_colorPicker.StateMachine.SendEvent(new ParamEvent<string>("pack_1")); });
        }

        public void colorPicker_pack_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event colorPicker pack_1");
                ContextMarshaller.Marshal(Game, () => {_colorPicker.StateMachine.SendEvent(new ParamEvent<string>("pack_1")); });
            }
            else {
                _colorPicker.StateMachine.SendEvent(new ParamEvent<string>("pack_1"));
            }
        }

        #endregion

        #region colorPicker_pack_2

        public void colorPicker_pack_2()
        {
            Log.Info("Sending event colorPicker pack_2");
            ContextMarshaller.MarshalAsync(Game, () => {_colorPicker.StateMachine.SendEvent(new ParamEvent<string>("pack_2")); });
        }

        public void colorPicker_pack_2_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event colorPicker pack_2");
                ContextMarshaller.Marshal(Game, () => {_colorPicker.StateMachine.SendEvent(new ParamEvent<string>("pack_2")); });
            }
            else {
                _colorPicker.StateMachine.SendEvent(new ParamEvent<string>("pack_2"));
            }
        }

        #endregion

        #region colorPicker_pack_3

        public void colorPicker_pack_3()
        {
            Log.Info("Sending event colorPicker pack_3");
            ContextMarshaller.MarshalAsync(Game, () => {_colorPicker.StateMachine.SendEvent(new ParamEvent<string>("pack_3")); });
        }

        public void colorPicker_pack_3_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event colorPicker pack_3");
                ContextMarshaller.Marshal(Game, () => {_colorPicker.StateMachine.SendEvent(new ParamEvent<string>("pack_3")); });
            }
            else {
                _colorPicker.StateMachine.SendEvent(new ParamEvent<string>("pack_3"));
            }
        }

        #endregion

        #region colorPicker_pack_4

        public void colorPicker_pack_4()
        {
            Log.Info("Sending event colorPicker pack_4");
            ContextMarshaller.MarshalAsync(Game, () => {_colorPicker.StateMachine.SendEvent(new ParamEvent<string>("pack_4")); });
        }

        public void colorPicker_pack_4_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event colorPicker pack_4");
                ContextMarshaller.Marshal(Game, () => {_colorPicker.StateMachine.SendEvent(new ParamEvent<string>("pack_4")); });
            }
            else {
                _colorPicker.StateMachine.SendEvent(new ParamEvent<string>("pack_4"));
            }
        }

        #endregion

        #region colorPicker_ready_for_pick

        /// <summary>
        /// "ready_for_pick" carries no pack number. Like every event here, its ParamEvent holds
        /// only the name string.
        /// </summary>
        public void colorPicker_ready_for_pick()
        {
            Log.Info("Sending event colorPicker ready_for_pick");
            ContextMarshaller.MarshalAsync(Game, () => {_colorPicker.StateMachine.SendEvent(new ParamEvent<string>("ready_for_pick")); });
        }

        public void colorPicker_ready_for_pick_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event colorPicker ready_for_pick");
                ContextMarshaller.Marshal(Game, () => {_colorPicker.StateMachine.SendEvent(new ParamEvent<string>("ready_for_pick")); });
            }
            else {
                _colorPicker.StateMachine.SendEvent(new ParamEvent<string>("ready_for_pick"));
            }
        }

        #endregion

        #endregion

        #region packPopups

        #region packPopups_pack_open

        /// <summary>
        /// "pack_open" and "pack_open_tutorial" are separate events on _packPopups. The choice
        /// between them is made by which method the caller invokes, not by a flag.
        /// </summary>
        public void packPopups_pack_open()
        {
            Log.Info("Sending event packPopups pack_open");
            ContextMarshaller.MarshalAsync(Game, () => {_packPopups.StateMachine.SendEvent(new ParamEvent<string>("pack_open")); });
        }

        public void packPopups_pack_open_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event packPopups pack_open");
                ContextMarshaller.Marshal(Game, () => {_packPopups.StateMachine.SendEvent(new ParamEvent<string>("pack_open")); });
            }
            else {
                _packPopups.StateMachine.SendEvent(new ParamEvent<string>("pack_open"));
            }
        }

        #endregion

        #region packPopups_pack_open_tutorial

        /// <summary>
        /// Sends "pack_open_tutorial" through MarshalAsync, with the log line written before the
        /// hand-off.
        /// </summary>
        public void packPopups_pack_open_tutorial()
        {
            Log.Info("Sending event packPopups pack_open_tutorial");
            ContextMarshaller.MarshalAsync(Game, () => {_packPopups.StateMachine.SendEvent(new ParamEvent<string>("pack_open_tutorial")); });
        }

        public void packPopups_pack_open_tutorial_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event packPopups pack_open_tutorial");
                ContextMarshaller.Marshal(Game, () => {_packPopups.StateMachine.SendEvent(new ParamEvent<string>("pack_open_tutorial")); });
            }
            else {
                _packPopups.StateMachine.SendEvent(new ParamEvent<string>("pack_open_tutorial"));
            }
        }

        #endregion

        #region packPopups_empty

        /// <summary>
        /// Sends "empty" to _packPopups. Although the text matches packsCollect_empty, the target
        /// machine is different, so the two calls never affect each other through this code.
        /// </summary>
        public void packPopups_empty()
        {
            Log.Info("Sending event packPopups empty");
            ContextMarshaller.MarshalAsync(Game, () => {_packPopups.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
        }

        /// <summary>
        /// Marshalled or direct delivery of "empty" to _packPopups; the direct branch writes no log
        /// entry.
        /// </summary>
        public void packPopups_empty_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event packPopups empty");
                ContextMarshaller.Marshal(Game, () => {_packPopups.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
            }
            else {
                _packPopups.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        #endregion

        #endregion

        #region nextBtn

        #region nextBtn_hide

        /// <summary>
        /// Sends "hide" to _nextBtn. The short names "hide" and "up" are distinguished from other
        /// groups only by the machine they are sent to.
        /// </summary>
        public void nextBtn_hide()
        {
            Log.Info("Sending event nextBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => {_nextBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

        public void nextBtn_hide_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event nextBtn hide");
                ContextMarshaller.Marshal(Game, () => {_nextBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
            }
            else {
                _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        #endregion

        #region nextBtn_up

        /// <summary>
        /// Sends "up" to _nextBtn through MarshalAsync.
        /// </summary>
        public void nextBtn_up()
        {
            Log.Info("Sending event nextBtn up");
            ContextMarshaller.MarshalAsync(Game, () => {_nextBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
        }

        public void nextBtn_up_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event nextBtn up");
                ContextMarshaller.Marshal(Game, () => {_nextBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
            }
            else {
                _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        #endregion

        #endregion

        #region packTop

        #region packTop_topPack_2

        /// <summary>
        /// packTop events are numbered from 2: this method sends "topPack_2" to _packTop through
        /// MarshalAsync.
        /// </summary>
        public void packTop_topPack_2()
        {
            Log.Info("Sending event packTop topPack_2");
            ContextMarshaller.MarshalAsync(Game, () => {_packTop.StateMachine.SendEvent(new ParamEvent<string>("topPack_2")); });
        }

        /// <summary>
        /// Default marshal = true logs and uses Marshal; false sends "topPack_2" straight to
        /// _packTop on the current thread.
        /// </summary>
        public void packTop_topPack_2_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event packTop topPack_2");
                ContextMarshaller.Marshal(Game, () => {_packTop.StateMachine.SendEvent(new ParamEvent<string>("topPack_2")); });
            }
            else {
                _packTop.StateMachine.SendEvent(new ParamEvent<string>("topPack_2"));
            }
        }

        #endregion

        #region packTop_topPack_3

        /// <summary>
        /// Sends "topPack_3" to _packTop through MarshalAsync. The lambda reads _packTop when it
        /// runs, as in the other async methods.
        /// </summary>
        public void packTop_topPack_3()
        {
            Log.Info("Sending event packTop topPack_3");
            ContextMarshaller.MarshalAsync(Game, () => {_packTop.StateMachine.SendEvent(new ParamEvent<string>("topPack_3")); });
        }

        #endregion

        #endregion
    }
}
