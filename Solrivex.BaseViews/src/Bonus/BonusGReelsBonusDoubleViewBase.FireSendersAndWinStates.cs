/*
 * Turns named triggers into string events sent to the state machines of the double bonus view's
 * child nodes, and passes button clicks on to subscribers. Private Fire_ methods send one fixed
 * event name straight to one node's StateMachine, with no logging or marshalling. Public senders
 * come in pairs. The plain form logs and hands the send to ContextMarshaller.MarshalAsync with
 * Game. The _Sync form takes a marshal flag: it either logs and calls ContextMarshaller.Marshal,
 * or sends on the calling thread without logging. The On...Clicked methods log and raise the
 * matching event when it has subscribers, and Dispose detaches them from the three button nodes
 * before base disposal.
 */
using Pulse.Components;
using Pulse.Scene;
using Pulse;
using Pulse.Events;
using Pulse.Utils;
using MetroLog;

namespace Solrivex.BaseViews.Bonus
{
    public partial class BonusGReelsBonusDoubleViewBase : Node
    {
        /// <summary>
        /// One static logger named after the class, shared by every instance. The Info lines in the
        /// senders and click relays, and the Trace line in Dispose, all go through it.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusGReelsBonusDoubleViewBase");


        /// <summary>
        /// Each Fire_ method builds a new ParamEvent&lt;string&gt; holding one fixed name and
        /// passes it to SendEvent on one node's state machine, on whatever thread calls it. Nothing
        /// is cached between sends. The A and B members of each pair send the same name to the same
        /// node: Fire_Root_spin_A and Fire_Root_spin_B both deliver "spin" to _root.
        /// </summary>
        private void Fire_Root_spin_A() { _root.StateMachine.SendEvent(new ParamEvent<string>("spin")); }
        private void Fire_Root_spin_B() { _root.StateMachine.SendEvent(new ParamEvent<string>("spin")); }
        /// <summary>
        /// Sends "stop" to the same _root machine that receives "spin" above. The order in which
        /// the two arrive is set only by when callers invoke them.
        /// </summary>
        private void Fire_Root_stop_A() { _root.StateMachine.SendEvent(new ParamEvent<string>("stop")); }
        private void Fire_Root_stop_B() { _root.StateMachine.SendEvent(new ParamEvent<string>("stop")); }
        /// <summary>
        /// The sound senders target _sounds. There are separate names for reel spin and reel sound,
        /// each with play and stop, giving four distinct events across these eight methods.
        /// </summary>
        private void Fire_Sounds_reel_spin_play_A() { _sounds.StateMachine.SendEvent(new ParamEvent<string>("reel_spin_play")); }
        private void Fire_Sounds_reel_spin_play_B() { _sounds.StateMachine.SendEvent(new ParamEvent<string>("reel_spin_play")); }
        private void Fire_Sounds_reel_spin_stop_A() { _sounds.StateMachine.SendEvent(new ParamEvent<string>("reel_spin_stop")); }
        private void Fire_Sounds_reel_spin_stop_B() { _sounds.StateMachine.SendEvent(new ParamEvent<string>("reel_spin_stop")); }
        private void Fire_Sounds_reel_sound_play_A() { _sounds.StateMachine.SendEvent(new ParamEvent<string>("reel_sound_play")); }
        private void Fire_Sounds_reel_sound_play_B() { _sounds.StateMachine.SendEvent(new ParamEvent<string>("reel_sound_play")); }
        private void Fire_Sounds_reel_sound_stop_A() { _sounds.StateMachine.SendEvent(new ParamEvent<string>("reel_sound_stop")); }
        private void Fire_Sounds_reel_sound_stop_B() { _sounds.StateMachine.SendEvent(new ParamEvent<string>("reel_sound_stop")); }
        /// <summary>
        /// _reelsStates receives four event names: spin, result, show and reset. These methods send
        /// without reading or checking the machine's current state.
        /// </summary>
        private void Fire_ReelsStates_spin_A() { _reelsStates.StateMachine.SendEvent(new ParamEvent<string>("spin")); }
        private void Fire_ReelsStates_spin_B() { _reelsStates.StateMachine.SendEvent(new ParamEvent<string>("spin")); }
        private void Fire_ReelsStates_result_A() { _reelsStates.StateMachine.SendEvent(new ParamEvent<string>("result")); }
        private void Fire_ReelsStates_result_B() { _reelsStates.StateMachine.SendEvent(new ParamEvent<string>("result")); }
        private void Fire_ReelsStates_show_A() { _reelsStates.StateMachine.SendEvent(new ParamEvent<string>("show")); }
        private void Fire_ReelsStates_show_B() { _reelsStates.StateMachine.SendEvent(new ParamEvent<string>("show")); }
        private void Fire_ReelsStates_reset_A() { _reelsStates.StateMachine.SendEvent(new ParamEvent<string>("reset")); }
        private void Fire_ReelsStates_reset_B() { _reelsStates.StateMachine.SendEvent(new ParamEvent<string>("reset")); }
        /// <summary>
        /// _buttonStates receives collect, spin_hide and spin_paid. Nothing here links these sends
        /// to the click relays further down, which only raise events to subscribers.
        /// </summary>
        private void Fire_ButtonStates_collect_A() { _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("collect")); }
        private void Fire_ButtonStates_collect_B() { _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("collect")); }
        private void Fire_ButtonStates_spin_hide_A() { _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("spin_hide")); }
        private void Fire_ButtonStates_spin_hide_B() { _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("spin_hide")); }
        private void Fire_ButtonStates_spin_paid_A() { _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("spin_paid")); }
        private void Fire_ButtonStates_spin_paid_B() { _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("spin_paid")); }
        /// <summary>
        /// The three button nodes _collectBtn, _spinBtn and _closeBtn each take the same two names,
        /// click_sound_play and click_sound_default. The string alone does not say which button is
        /// meant; the target field does.
        /// </summary>
        private void Fire_CollectBtn_click_sound_play_A() { _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); }
        private void Fire_CollectBtn_click_sound_play_B() { _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); }
        private void Fire_CollectBtn_click_sound_default_A() { _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); }
        private void Fire_CollectBtn_click_sound_default_B() { _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); }
        private void Fire_SpinBtn_click_sound_play_A() { _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); }
        private void Fire_SpinBtn_click_sound_play_B() { _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); }
        private void Fire_SpinBtn_click_sound_default_A() { _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); }
        private void Fire_SpinBtn_click_sound_default_B() { _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); }
        /// <summary>
        /// Unlike most senders here, the multiplier event names carry the node's prefix, for
        /// example "multiplierController_double" rather than "double", and are passed exactly as
        /// written.
        /// </summary>
        private void Fire_MultiplierController_regular_A() { _multiplierController.StateMachine.SendEvent(new ParamEvent<string>("multiplierController_regular")); }
        private void Fire_MultiplierController_regular_B() { _multiplierController.StateMachine.SendEvent(new ParamEvent<string>("multiplierController_regular")); }
        private void Fire_MultiplierController_double_A() { _multiplierController.StateMachine.SendEvent(new ParamEvent<string>("multiplierController_double")); }
        private void Fire_MultiplierController_double_B() { _multiplierController.StateMachine.SendEvent(new ParamEvent<string>("multiplierController_double")); }
        private void Fire_MultiplierController_default_A() { _multiplierController.StateMachine.SendEvent(new ParamEvent<string>("multiplierController_default")); }
        private void Fire_MultiplierController_default_B() { _multiplierController.StateMachine.SendEvent(new ParamEvent<string>("multiplierController_default")); }
        private void Fire_CloseBtn_click_sound_play_A() { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); }
        private void Fire_CloseBtn_click_sound_play_B() { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); }
        private void Fire_CloseBtn_click_sound_default_A() { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); }
        private void Fire_CloseBtn_click_sound_default_B() { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); }
        /// <summary>
        /// _totalWin gets no_win_up, win_up or default. _winController below gets two_booster,
        /// one_booster or regular.
        /// </summary>
        private void Fire_TotalWin_no_win_up_A() { _totalWin.StateMachine.SendEvent(new ParamEvent<string>("no_win_up")); }
        private void Fire_TotalWin_no_win_up_B() { _totalWin.StateMachine.SendEvent(new ParamEvent<string>("no_win_up")); }
        private void Fire_TotalWin_win_up_A() { _totalWin.StateMachine.SendEvent(new ParamEvent<string>("win_up")); }
        private void Fire_TotalWin_win_up_B() { _totalWin.StateMachine.SendEvent(new ParamEvent<string>("win_up")); }
        private void Fire_TotalWin_default_A() { _totalWin.StateMachine.SendEvent(new ParamEvent<string>("default")); }
        private void Fire_TotalWin_default_B() { _totalWin.StateMachine.SendEvent(new ParamEvent<string>("default")); }
        private void Fire_WinController_two_booster_A() { _winController.StateMachine.SendEvent(new ParamEvent<string>("two_booster")); }
        private void Fire_WinController_two_booster_B() { _winController.StateMachine.SendEvent(new ParamEvent<string>("two_booster")); }
        private void Fire_WinController_one_booster_A() { _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")); }
        private void Fire_WinController_one_booster_B() { _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")); }
        private void Fire_WinController_regular_A() { _winController.StateMachine.SendEvent(new ParamEvent<string>("regular")); }
        private void Fire_WinController_regular_B() { _winController.StateMachine.SendEvent(new ParamEvent<string>("regular")); }
        /// <summary>
        /// The reel nodes _reel_4 and _reel_3 take reel_spin and reel_stop. These are different
        /// strings from the "spin" and "stop" sent to _root and _reelsStates.
        /// </summary>
        private void Fire_Reel_4_reel_spin_A() { _reel_4.StateMachine.SendEvent(new ParamEvent<string>("reel_spin")); }
        private void Fire_Reel_4_reel_spin_B() { _reel_4.StateMachine.SendEvent(new ParamEvent<string>("reel_spin")); }
        private void Fire_Reel_4_reel_stop_A() { _reel_4.StateMachine.SendEvent(new ParamEvent<string>("reel_stop")); }
        private void Fire_Reel_4_reel_stop_B() { _reel_4.StateMachine.SendEvent(new ParamEvent<string>("reel_stop")); }
        private void Fire_Reel_3_reel_spin_A() { _reel_3.StateMachine.SendEvent(new ParamEvent<string>("reel_spin")); }
        private void Fire_Reel_3_reel_spin_B() { _reel_3.StateMachine.SendEvent(new ParamEvent<string>("reel_spin")); }
        private void Fire_Reel_3_reel_stop_A() { _reel_3.StateMachine.SendEvent(new ParamEvent<string>("reel_stop")); }
        private void Fire_Reel_3_reel_stop_B() { _reel_3.StateMachine.SendEvent(new ParamEvent<string>("reel_stop")); }
        /// <summary>
        /// Each item is reached through its own field, _reel_3ItemStates_0 through
        /// _reel_3ItemStates_6, so every index has its own senders. The two names differ in form,
        /// text2 without an underscore and text_1 with one, and each must be copied exactly when
        /// adding a sender.
        /// </summary>
        private void Fire_Reel_3ItemStates_0_text2_A() { _reel_3ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
        private void Fire_Reel_3ItemStates_0_text2_B() { _reel_3ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
        private void Fire_Reel_3ItemStates_0_text_1_A() { _reel_3ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
        private void Fire_Reel_3ItemStates_0_text_1_B() { _reel_3ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
        private void Fire_Reel_3ItemStates_1_text2_A() { _reel_3ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
        private void Fire_Reel_3ItemStates_1_text2_B() { _reel_3ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
        private void Fire_Reel_3ItemStates_1_text_1_A() { _reel_3ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
        private void Fire_Reel_3ItemStates_1_text_1_B() { _reel_3ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
        private void Fire_Reel_3ItemStates_2_text2_A() { _reel_3ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
        private void Fire_Reel_3ItemStates_2_text2_B() { _reel_3ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
        private void Fire_Reel_3ItemStates_2_text_1_A() { _reel_3ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
        private void Fire_Reel_3ItemStates_2_text_1_B() { _reel_3ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
        private void Fire_Reel_3ItemStates_4_text2_A() { _reel_3ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
        private void Fire_Reel_3ItemStates_4_text2_B() { _reel_3ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
        private void Fire_Reel_3ItemStates_4_text_1_A() { _reel_3ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
        private void Fire_Reel_3ItemStates_4_text_1_B() { _reel_3ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
        private void Fire_Reel_3ItemStates_5_text2_A() { _reel_3ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
        private void Fire_Reel_3ItemStates_5_text2_B() { _reel_3ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
        private void Fire_Reel_3ItemStates_5_text_1_A() { _reel_3ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
        private void Fire_Reel_3ItemStates_5_text_1_B() { _reel_3ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
        private void Fire_Reel_3ItemStates_3_text2_A() { _reel_3ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
        private void Fire_Reel_3ItemStates_3_text2_B() { _reel_3ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
        private void Fire_Reel_3ItemStates_3_text_1_A() { _reel_3ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
        private void Fire_Reel_3ItemStates_3_text_1_B() { _reel_3ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
        private void Fire_Reel_3ItemStates_6_text2_A() { _reel_3ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
        private void Fire_Reel_3ItemStates_6_text2_B() { _reel_3ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2")); }


        /// <summary>
        /// With marshal true, this logs, then passes ContextMarshaller.Marshal the Game reference
        /// and a lambda that sends text2 to _reel_0ItemStates_6. With marshal false, it sends the
        /// event directly and writes no log line. Because the default is true, a bare call goes
        /// through the marshaller.
        /// </summary>
        public void Reel_0ItemStates_6_text2_Sync(bool marshal = true)
        {
            // The false branch skips both the marshaller and the log, so the send happens on the
            // caller's thread as part of this call.
            if (marshal)
            {
                // Written before the hand-off to the marshaller, so the line records the request,
                // not that the send completed.
                Log.Info("Sending event Reel_0ItemStates_6 text2");
                // The lambda captures this instance and reads _reel_0ItemStates_6 when it is
                // invoked, not when it is created.
                ContextMarshaller.Marshal(Game,
                    () => _reel_0ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2")));
            }
            else
            {
                // No marshalling here: the state machine receives the event on the thread that
                // called this method.
                _reel_0ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2"));
            }
        }

        /// <summary>
        /// The plain form takes no flag. It logs every time, then passes the send to
        /// ContextMarshaller.MarshalAsync, and any value that call returns is discarded here.
        /// </summary>
        public void Reel_0ItemStates_6_text_1()
        {
            Log.Info("Sending event Reel_0ItemStates_6 text_1");
            // Same Game argument and same kind of lambda as the Sync form. The only difference is
            // MarshalAsync in place of Marshal.
            ContextMarshaller.MarshalAsync(Game,
                () => _reel_0ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

        /// <summary>
        /// Same shape as Reel_0ItemStates_6_text2_Sync, but with text_1. For example,
        /// Reel_0ItemStates_6_text_1_Sync(false) sends text_1 straight to the node with no log
        /// line.
        /// </summary>
        public void Reel_0ItemStates_6_text_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Reel_0ItemStates_6 text_1");
                ContextMarshaller.Marshal(Game,
                    () => _reel_0ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
            }
            else
            {
                _reel_0ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }

        /// <summary>
        /// The WinAnim senders address _winAnim with either anim or default. Each event has a plain
        /// form and a Sync form with the marshal flag.
        /// </summary>
        public void WinAnim_anim()
        {
            Log.Info("Sending event WinAnim anim");
            ContextMarshaller.MarshalAsync(Game,
                () => _winAnim.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }

        /// <summary>
        /// Trace: WinAnim_anim_Sync() defaults marshal to true, so it logs "Sending event WinAnim
        /// anim" and calls Marshal. WinAnim_anim_Sync(false) skips both and sends at once.
        /// </summary>
        public void WinAnim_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinAnim anim");
                ContextMarshaller.Marshal(Game,
                    () => _winAnim.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                _winAnim.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        /// <summary>
        /// The string "default" is also sent to _totalWin by Fire_TotalWin_default_A and _B. Here
        /// it goes to _winAnim, a different node.
        /// </summary>
        public void WinAnim_default()
        {
            Log.Info("Sending event WinAnim default");
            ContextMarshaller.MarshalAsync(Game,
                () => _winAnim.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void WinAnim_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinAnim default");
                ContextMarshaller.Marshal(Game,
                    () => _winAnim.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _winAnim.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// The LabelStates senders choose among label_Xpress, label_Xtra and label_hide on
        /// _labelStates. The strings are passed exactly as written, including the capital X.
        /// </summary>
        public void LabelStates_label_Xpress()
        {
            Log.Info("Sending event LabelStates label_Xpress");
            ContextMarshaller.MarshalAsync(Game,
                () => _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xpress")));
        }

        public void LabelStates_label_Xpress_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event LabelStates label_Xpress");
                ContextMarshaller.Marshal(Game,
                    () => _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xpress")));
            }
            else
            {
                _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xpress"));
            }
        }

        public void LabelStates_label_Xtra()
        {
            Log.Info("Sending event LabelStates label_Xtra");
            ContextMarshaller.MarshalAsync(Game,
                () => _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xtra")));
        }

        public void LabelStates_label_Xtra_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event LabelStates label_Xtra");
                ContextMarshaller.Marshal(Game,
                    () => _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xtra")));
            }
            else
            {
                _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xtra"));
            }
        }

        /// <summary>
        /// label_hide goes to the same _labelStates machine as the two label choices above.
        /// </summary>
        public void LabelStates_label_hide()
        {
            Log.Info("Sending event LabelStates label_hide");
            ContextMarshaller.MarshalAsync(Game,
                () => _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_hide")));
        }

        public void LabelStates_label_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event LabelStates label_hide");
                ContextMarshaller.Marshal(Game,
                    () => _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_hide")));
            }
            else
            {
                _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_hide"));
            }
        }

        /// <summary>
        /// stick_anim and stick_default go to _stickStates through the same plain and Sync patterns
        /// as the other public senders.
        /// </summary>
        public void StickStates_stick_anim()
        {
            Log.Info("Sending event StickStates stick_anim");
            ContextMarshaller.MarshalAsync(Game,
                () => _stickStates.StateMachine.SendEvent(new ParamEvent<string>("stick_anim")));
        }

        public void StickStates_stick_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event StickStates stick_anim");
                ContextMarshaller.Marshal(Game,
                    () => _stickStates.StateMachine.SendEvent(new ParamEvent<string>("stick_anim")));
            }
            else
            {
                _stickStates.StateMachine.SendEvent(new ParamEvent<string>("stick_anim"));
            }
        }

        public void StickStates_stick_default()
        {
            Log.Info("Sending event StickStates stick_default");
            ContextMarshaller.MarshalAsync(Game,
                () => _stickStates.StateMachine.SendEvent(new ParamEvent<string>("stick_default")));
        }

        public void StickStates_stick_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event StickStates stick_default");
                ContextMarshaller.Marshal(Game,
                    () => _stickStates.StateMachine.SendEvent(new ParamEvent<string>("stick_default")));
            }
            else
            {
                _stickStates.StateMachine.SendEvent(new ParamEvent<string>("stick_default"));
            }
        }

        /// <summary>
        /// _rays is driven with rays_show and rays_hide. Calling show twice sends two events, since
        /// nothing here records whether the rays are already shown.
        /// </summary>
        public void Rays_rays_show()
        {
            Log.Info("Sending event Rays rays_show");
            ContextMarshaller.MarshalAsync(Game,
                () => _rays.StateMachine.SendEvent(new ParamEvent<string>("rays_show")));
        }

        public void Rays_rays_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Rays rays_show");
                ContextMarshaller.Marshal(Game,
                    () => _rays.StateMachine.SendEvent(new ParamEvent<string>("rays_show")));
            }
            else
            {
                _rays.StateMachine.SendEvent(new ParamEvent<string>("rays_show"));
            }
        }

        public void Rays_rays_hide()
        {
            Log.Info("Sending event Rays rays_hide");
            ContextMarshaller.MarshalAsync(Game,
                () => _rays.StateMachine.SendEvent(new ParamEvent<string>("rays_hide")));
        }

        public void Rays_rays_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Rays rays_hide");
                ContextMarshaller.Marshal(Game,
                    () => _rays.StateMachine.SendEvent(new ParamEvent<string>("rays_hide")));
            }
            else
            {
                _rays.StateMachine.SendEvent(new ParamEvent<string>("rays_hide"));
            }
        }

        /// <summary>
        /// Logs, then raises CollectBtnClicked for its subscribers. Dispose unhooks this method
        /// from _collectBtn.Clicked. Being protected virtual, it can be overridden; an override
        /// that skips base no longer raises the event.
        /// </summary>
        protected virtual void OnCollectBtnClicked()
        {
            Log.Info("CollectBtnClicked");

            // Because of the null check, a click with no subscribers is logged but otherwise has
            // no effect.
            if (CollectBtnClicked != null)
            {
                CollectBtnClicked();
            }
        }

        /// <summary>
        /// The same relay for SpinBtnClicked, which Dispose unhooks from _spinBtn.Clicked.
        /// </summary>
        protected virtual void OnSpinBtnClicked()
        {
            Log.Info("SpinBtnClicked");

            if (SpinBtnClicked != null)
            {
                SpinBtnClicked();
            }
        }

        /// <summary>
        /// The relay for closeBtnClicked, unhooked from _closeBtn.Clicked in Dispose. The
        /// lower-case c in OncloseBtnClicked and closeBtnClicked is used as it stands, and Dispose
        /// refers to that exact name.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");

            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }

        /// <summary>
        /// Detaches the three click relays from the buttons' Clicked events, then calls
        /// base.Dispose. The handlers are removed whether disposing is true or false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Each button is null-checked before unsubscribing, so a button field that is null is
            // skipped rather than dereferenced.
            if (_collectBtn != null) _collectBtn.Clicked -= OnCollectBtnClicked;
            if (_spinBtn != null) _spinBtn.Clicked -= OnSpinBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            // Called last, once the three buttons no longer hold this view's relay methods in
            // their Clicked lists.
            base.Dispose(disposing);
        }
    }
}
