/*
 * Gives the bonus reels view named entry points that each push one fixed string event into the
 * state machine of one child node. It also forwards clicks from its three buttons and tears them
 * down. Public methods come in pairs. The plain method logs and hands the send to
 * Pulse.ContextMarshaller.MarshalAsync with Game. The _Sync method either logs and goes through
 * ContextMarshaller.Marshal, or, when marshal is false, sends directly with no log. Private Send
 * helpers send straight to a node's state machine with neither logging nor marshalling. Clicks
 * arrive in the OnXxxClicked methods, which log and raise the matching event, and Dispose detaches
 * those handlers before the base Node disposes.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;

namespace Solrivex.BaseViews.Bonus
{
    public partial class BonusGReelsBonusViewBase : Pulse.Scene.Node
    {
       /// <summary>
       /// Single logger shared by every instance of the view. It is created once, when the type is
       /// first initialised, and is named with the class name string, so entries from all these
       /// methods appear under one logger name no matter which instance wrote them.
       /// </summary>
       private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusGReelsBonusViewBase");
       /// <summary>
       /// Asks the state machine of _reel_0ItemStates_6 to handle "text_1". The log line is written
       /// at once on the calling thread. The send itself is wrapped in a lambda and passed to
       /// MarshalAsync together with Game. Whatever MarshalAsync returns is discarded, so this
       /// method gives the caller no way to wait for or observe the send.
       /// </summary>
       public void Reel_0ItemStates_6_text_1(){
                                 Log.Info("Sending event Reel_0ItemStates_6 text_1");
                                 Pulse.ContextMarshaller.MarshalAsync(Game,()=>_reel_0ItemStates_6.StateMachine.SendEvent(new ParamEvent<String>("text_1")));
                             }
       /// <summary>
       /// Twin of the method above that uses Marshal instead of MarshalAsync. With marshal = true
       /// it logs and routes the same send through ContextMarshaller.Marshal with Game. With
       /// marshal = false it skips both the log and the marshaller. For example,
       /// Reel_0ItemStates_6_text_1_Sync(false) calls _reel_0ItemStates_6.StateMachine.SendEvent
       /// with "text_1" immediately, on the caller's thread.
       /// </summary>
       public void Reel_0ItemStates_6_text_1_Sync(bool marshal = true) {
            // marshal defaults to true, so a call with no argument logs just as the async method
            // does; it differs only in going through Marshal rather than MarshalAsync.
            if (marshal) {
                Log.Info("Sending event Reel_0ItemStates_6 text_1");
                                     Pulse.ContextMarshaller.Marshal(Game, ()=>_reel_0ItemStates_6.StateMachine.SendEvent(new ParamEvent<String>("text_1")));
            } else {
                 // Direct path. No log entry is written here, so a send made this way will not
                 // show up among the "Sending event" lines that the other branch and the async
                 // method produce.
                 _reel_0ItemStates_6.StateMachine.SendEvent(new ParamEvent<String>("text_1"));
            }
       }
       /// <summary>
       /// Same pattern for the _winAnim node with the event "anim": log first, then queue the send
       /// through MarshalAsync with Game. The lambda captures this, so the _winAnim field is read
       /// when the marshalled call runs, not when this method is entered.
       /// </summary>
       public void WinAnim_anim(){
                                 Log.Info("Sending event WinAnim anim");
                                 Pulse.ContextMarshaller.MarshalAsync(Game,()=>_winAnim.StateMachine.SendEvent(new ParamEvent<String>("anim")));
                             }
       public void WinAnim_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event WinAnim anim");
                                     Pulse.ContextMarshaller.Marshal(Game, ()=>_winAnim.StateMachine.SendEvent(new ParamEvent<String>("anim")));
            } else {
                 _winAnim.StateMachine.SendEvent(new ParamEvent<String>("anim"));
            }
       }
       /// <summary>
       /// Sends "default" to the same _winAnim state machine that WinAnim_anim drives. The two
       /// methods differ only in the string, so what each event does is decided by that node's
       /// state machine, not by this class.
       /// </summary>
       public void WinAnim_default(){
                                 Log.Info("Sending event WinAnim default");
                                 Pulse.ContextMarshaller.MarshalAsync(Game,()=>_winAnim.StateMachine.SendEvent(new ParamEvent<String>("default")));
                             }
       public void WinAnim_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event WinAnim default");
                                     Pulse.ContextMarshaller.Marshal(Game, ()=>_winAnim.StateMachine.SendEvent(new ParamEvent<String>("default")));
            } else {
                 _winAnim.StateMachine.SendEvent(new ParamEvent<String>("default"));
            }
       }
       /// <summary>
       /// First of three method pairs aimed at the one _labelStates node. label_Xpress, label_Xtra
       /// and label_hide are separate string events, and each call builds a new
       /// ParamEvent&lt;String&gt;.
       /// </summary>
       public void LabelStates_label_Xpress(){
                                 Log.Info("Sending event LabelStates label_Xpress");
                                 Pulse.ContextMarshaller.MarshalAsync(Game,()=>_labelStates.StateMachine.SendEvent(new ParamEvent<String>("label_Xpress")));
                             }
       public void LabelStates_label_Xpress_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event LabelStates label_Xpress");
                                     Pulse.ContextMarshaller.Marshal(Game, ()=>_labelStates.StateMachine.SendEvent(new ParamEvent<String>("label_Xpress")));
            } else {
                 _labelStates.StateMachine.SendEvent(new ParamEvent<String>("label_Xpress"));
            }
       }
       /// <summary>
       /// Queues "label_Xtra" for _labelStates. Each call to an async form goes through
       /// MarshalAsync on its own. Two back-to-back calls, say label_Xtra then label_hide,
       /// therefore reach the state machine in whatever order MarshalAsync runs them; this class
       /// does nothing to enforce an order.
       /// </summary>
       public void LabelStates_label_Xtra(){
                                 Log.Info("Sending event LabelStates label_Xtra");
                                 Pulse.ContextMarshaller.MarshalAsync(Game,()=>_labelStates.StateMachine.SendEvent(new ParamEvent<String>("label_Xtra")));
                             }
       public void LabelStates_label_Xtra_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event LabelStates label_Xtra");
                                     Pulse.ContextMarshaller.Marshal(Game, ()=>_labelStates.StateMachine.SendEvent(new ParamEvent<String>("label_Xtra")));
            } else {
                 _labelStates.StateMachine.SendEvent(new ParamEvent<String>("label_Xtra"));
            }
       }
       /// <summary>
       /// Sends "label_hide". Among the methods that send this event, the _Sync form with marshal =
       /// false is the only one that reaches _labelStates without writing a log line.
       /// </summary>
       public void LabelStates_label_hide(){
                                 Log.Info("Sending event LabelStates label_hide");
                                 Pulse.ContextMarshaller.MarshalAsync(Game,()=>_labelStates.StateMachine.SendEvent(new ParamEvent<String>("label_hide")));
                             }
       public void LabelStates_label_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event LabelStates label_hide");
                                     Pulse.ContextMarshaller.Marshal(Game, ()=>_labelStates.StateMachine.SendEvent(new ParamEvent<String>("label_hide")));
            } else {
                 _labelStates.StateMachine.SendEvent(new ParamEvent<String>("label_hide"));
            }
       }
       /// <summary>
       /// _stickStates gets "stick_anim" here and "stick_default" from the next pair, using the
       /// same log, marshal and direct branches as the methods above.
       /// </summary>
       public void StickStates_stick_anim(){
                                 Log.Info("Sending event StickStates stick_anim");
                                 Pulse.ContextMarshaller.MarshalAsync(Game,()=>_stickStates.StateMachine.SendEvent(new ParamEvent<String>("stick_anim")));
                             }
       public void StickStates_stick_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event StickStates stick_anim");
                                     Pulse.ContextMarshaller.Marshal(Game, ()=>_stickStates.StateMachine.SendEvent(new ParamEvent<String>("stick_anim")));
            } else {
                 _stickStates.StateMachine.SendEvent(new ParamEvent<String>("stick_anim"));
            }
       }
       public void StickStates_stick_default(){
                                 Log.Info("Sending event StickStates stick_default");
                                 Pulse.ContextMarshaller.MarshalAsync(Game,()=>_stickStates.StateMachine.SendEvent(new ParamEvent<String>("stick_default")));
                             }
       public void StickStates_stick_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event StickStates stick_default");
                                     Pulse.ContextMarshaller.Marshal(Game, ()=>_stickStates.StateMachine.SendEvent(new ParamEvent<String>("stick_default")));
            } else {
                 _stickStates.StateMachine.SendEvent(new ParamEvent<String>("stick_default"));
            }
       }
       /// <summary>
       /// Sends "rays_show" to _rays through MarshalAsync. Rays_rays_hide below does the same with
       /// "rays_hide".
       /// </summary>
       public void Rays_rays_show(){
                                 Log.Info("Sending event Rays rays_show");
                                 Pulse.ContextMarshaller.MarshalAsync(Game,()=>_rays.StateMachine.SendEvent(new ParamEvent<String>("rays_show")));
                             }
       /// <summary>
       /// The log message is identical in the async and _Sync forms, so the log alone cannot tell
       /// which path sent the event.
       /// </summary>
       public void Rays_rays_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Rays rays_show");
                                     Pulse.ContextMarshaller.Marshal(Game, ()=>_rays.StateMachine.SendEvent(new ParamEvent<String>("rays_show")));
            } else {
                 _rays.StateMachine.SendEvent(new ParamEvent<String>("rays_show"));
            }
       }
       public void Rays_rays_hide(){
                                 Log.Info("Sending event Rays rays_hide");
                                 Pulse.ContextMarshaller.MarshalAsync(Game,()=>_rays.StateMachine.SendEvent(new ParamEvent<String>("rays_hide")));
                             }
       public void Rays_rays_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Rays rays_hide");
                                     Pulse.ContextMarshaller.Marshal(Game, ()=>_rays.StateMachine.SendEvent(new ParamEvent<String>("rays_hide")));
            } else {
                 _rays.StateMachine.SendEvent(new ParamEvent<String>("rays_hide"));
            }
       }
       /// <summary>
       /// From here on, private expression-bodied helpers send fixed events straight to a node's
       /// state machine. Unlike the public methods they neither log nor use ContextMarshaller, so
       /// the send happens synchronously on whichever thread calls the helper. A null node field
       /// would throw NullReferenceException at that point.
       /// </summary>
       void SendRootSpin() => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin"));
       /// <summary>
       /// Each helper whose name ends in 2 has the same body as the helper before it, with the same
       /// node and the same string. Here, both SendRootSpin and SendRootSpin2 send "spin" to _root.
       /// </summary>
       void SendRootSpin2() => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin"));
       void SendRootStop() => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop"));
       void SendRootStop2() => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop"));
       /// <summary>
       /// These helpers give the _sounds node four events as plain strings: reel_spin_play,
       /// reel_spin_stop, reel_sound_play and reel_sound_stop.
       /// </summary>
       void SendSoundsReelSpinPlay() => _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin_play"));
       void SendSoundsReelSpinPlay2() => _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin_play"));
       void SendSoundsReelSpinStop() => _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin_stop"));
       void SendSoundsReelSpinStop2() => _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin_stop"));
       void SendSoundsReelSoundPlay() => _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_sound_play"));
       void SendSoundsReelSoundPlay2() => _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_sound_play"));
       void SendSoundsReelSoundStop() => _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_sound_stop"));
       void SendSoundsReelSoundStop2() => _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_sound_stop"));
       /// <summary>
       /// _reelsStates receives spin, result, show and reset. _root is also sent "spin", so one
       /// string can go to several nodes, and each node handles it with its own state machine.
       /// </summary>
       void SendReelsStatesSpin() => _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin"));
       void SendReelsStatesSpin2() => _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin"));
       void SendReelsStatesResult() => _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("result"));
       void SendReelsStatesResult2() => _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("result"));
       void SendReelsStatesShow() => _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
       void SendReelsStatesShow2() => _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
       void SendReelsStatesReset() => _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reset"));
       void SendReelsStatesReset2() => _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reset"));
       /// <summary>
       /// The ButtonStates_ prefix is part of the event text that _buttonStates receives, unlike
       /// the shorter names sent to other nodes.
       /// </summary>
       void SendButtonStatesButtonStatesCollect() => _buttonStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ButtonStates_collect"));
       void SendButtonStatesButtonStatesCollect2() => _buttonStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ButtonStates_collect"));
       void SendButtonStatesButtonStatesSpin() => _buttonStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ButtonStates_spin"));
       void SendButtonStatesButtonStatesSpin2() => _buttonStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ButtonStates_spin"));
       /// <summary>
       /// The three button nodes, _spinBtn, _collectBtn and _closeBtn, all take the same pair of
       /// events, click_sound_play and click_sound_default. Which node field is used decides which
       /// button's state machine reacts.
       /// </summary>
       void SendSpinBtnClickSoundPlay() => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
       void SendSpinBtnClickSoundPlay2() => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
       void SendSpinBtnClickSoundDefault() => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
       void SendSpinBtnClickSoundDefault2() => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
       void SendCollectBtnClickSoundPlay() => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
       void SendCollectBtnClickSoundPlay2() => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
       void SendCollectBtnClickSoundDefault() => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
       void SendCollectBtnClickSoundDefault2() => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
       /// <summary>
       /// _multiplierParticlesController gets regular, double and default events, each with
       /// multiplierController_ at the start of the event text.
       /// </summary>
       void SendMultiplierParticlesControllerMultiplierControllerRegular() => _multiplierParticlesController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierController_regular"));
       void SendMultiplierParticlesControllerMultiplierControllerRegular2() => _multiplierParticlesController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierController_regular"));
       void SendMultiplierParticlesControllerMultiplierControllerDouble() => _multiplierParticlesController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierController_double"));
       void SendMultiplierParticlesControllerMultiplierControllerDouble2() => _multiplierParticlesController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierController_double"));
       void SendMultiplierParticlesControllerMultiplierControllerDefault() => _multiplierParticlesController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierController_default"));
       void SendMultiplierParticlesControllerMultiplierControllerDefault2() => _multiplierParticlesController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierController_default"));
       void SendCloseBtnClickSoundPlay() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
       void SendCloseBtnClickSoundPlay2() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
       void SendCloseBtnClickSoundDefault() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
       void SendCloseBtnClickSoundDefault2() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
       /// <summary>
       /// _totalWin takes no_win_up, win_up and default. WinAnim_default also sends "default", but
       /// to _winAnim, so a separate state machine handles it.
       /// </summary>
       void SendTotalWinNoWinUp() => _totalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_win_up"));
       void SendTotalWinNoWinUp2() => _totalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_win_up"));
       void SendTotalWinWinUp() => _totalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win_up"));
       void SendTotalWinWinUp2() => _totalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win_up"));
       void SendTotalWinDefault() => _totalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
       void SendTotalWinDefault2() => _totalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
       /// <summary>
       /// _winController takes two_booster, one_booster and regular.
       /// </summary>
       void SendWinControllerTwoBooster() => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("two_booster"));
       void SendWinControllerTwoBooster2() => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("two_booster"));
       void SendWinControllerOneBooster() => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster"));
       void SendWinControllerOneBooster2() => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster"));
       void SendWinControllerRegular() => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
       void SendWinControllerRegular2() => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
       /// <summary>
       /// Reels 4, 3 and 2 get reel_spin from these helpers, and reels 4 and 3 also get reel_stop.
       /// Each reel field has its own state machine, so a helper for one reel sends nothing to the
       /// others.
       /// </summary>
       void SendReel4ReelSpin() => _reel_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin"));
       void SendReel4ReelSpin2() => _reel_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin"));
       void SendReel4ReelStop() => _reel_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_stop"));
       void SendReel4ReelStop2() => _reel_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_stop"));
       void SendReel3ReelSpin() => _reel_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin"));
       void SendReel3ReelSpin2() => _reel_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin"));
       void SendReel3ReelStop() => _reel_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_stop"));
       void SendReel3ReelStop2() => _reel_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_stop"));
       /// <summary>
       /// Each of the seven item-state nodes of reel 3, indices 0 to 6, takes "text2" and "text_1".
       /// Both strings are sent exactly as written: the first has no underscore and the second has
       /// one.
       /// </summary>
       void SendReel3ItemStates0Text2() => _reel_3ItemStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void SendReel3ItemStates0Text22() => _reel_3ItemStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void SendReel3ItemStates0Text1() => _reel_3ItemStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void SendReel3ItemStates0Text12() => _reel_3ItemStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void SendReel3ItemStates1Text2() => _reel_3ItemStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void SendReel3ItemStates1Text22() => _reel_3ItemStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void SendReel3ItemStates1Text1() => _reel_3ItemStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void SendReel3ItemStates1Text12() => _reel_3ItemStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void SendReel3ItemStates2Text2() => _reel_3ItemStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void SendReel3ItemStates2Text22() => _reel_3ItemStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void SendReel3ItemStates2Text1() => _reel_3ItemStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void SendReel3ItemStates2Text12() => _reel_3ItemStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void SendReel3ItemStates4Text2() => _reel_3ItemStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void SendReel3ItemStates4Text22() => _reel_3ItemStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void SendReel3ItemStates4Text1() => _reel_3ItemStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void SendReel3ItemStates4Text12() => _reel_3ItemStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void SendReel3ItemStates5Text2() => _reel_3ItemStates_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void SendReel3ItemStates5Text22() => _reel_3ItemStates_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void SendReel3ItemStates5Text1() => _reel_3ItemStates_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void SendReel3ItemStates5Text12() => _reel_3ItemStates_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void SendReel3ItemStates3Text2() => _reel_3ItemStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void SendReel3ItemStates3Text22() => _reel_3ItemStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void SendReel3ItemStates3Text1() => _reel_3ItemStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void SendReel3ItemStates3Text12() => _reel_3ItemStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void SendReel3ItemStates6Text2() => _reel_3ItemStates_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void SendReel3ItemStates6Text22() => _reel_3ItemStates_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void SendReel3ItemStates6Text1() => _reel_3ItemStates_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void SendReel3ItemStates6Text12() => _reel_3ItemStates_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void SendReel2ReelSpin() => _reel_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin"));
       void SendReel2ReelSpin2() => _reel_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin"));
       
       /// <summary>
       /// Virtual hook for spin button clicks. It logs, then raises SpinBtnClicked; ?.Invoke does
       /// nothing when there are no subscribers. A subclass override that does not call this base
       /// version stops the event from being raised.
       /// </summary>
       protected virtual void OnSpinBtnClicked() {
            Log.Info("SpinBtnClicked");
            SpinBtnClicked?.Invoke();
       }
       /// <summary>
       /// Collect button counterpart. With no handler attached to CollectBtnClicked, the only
       /// effect is the log line.
       /// </summary>
       protected virtual void OnCollectBtnClicked() {
            Log.Info("CollectBtnClicked");
            CollectBtnClicked?.Invoke();
       }
       /// <summary>
       /// Close button counterpart, raising closeBtnClicked after logging. Dispose below detaches
       /// this exact method from _closeBtn.Clicked.
       /// </summary>
       protected virtual void OncloseBtnClicked() {
            Log.Info("closeBtnClicked");
            closeBtnClicked?.Invoke();
       }
       /// <summary>
       /// Removes the three click handlers from their buttons first, then calls the base Node
       /// Dispose. The handlers are removed whatever the value of disposing, since it is not
       /// checked here.
       /// </summary>
       protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            // Each button field is checked for null before -=, because reaching .Clicked through a
            // null field would throw. The method group creates a new delegate, but delegates
            // compare equal by target and method, so it matches a handler that refers to this
            // instance and method.
            if (_spinBtn != null) _spinBtn.Clicked -= OnSpinBtnClicked;
            if (_collectBtn != null) _collectBtn.Clicked -= OnCollectBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            // Base disposal runs last, after the button handlers are detached. The base class's
            // own cleanup therefore happens with no click delegates from this view still attached
            // to these buttons.
            base.Dispose(disposing);
       }
    }
}
