using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;

namespace Solrivex.BaseViews.Bonus
{
    public partial class BonusGReelsBonusViewBase : Pulse.Scene.Node
    {
       private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusGReelsBonusViewBase");
       /// <summary>
       /// This queues the send through MarshalAsync and returns at once. The state change has not
       /// happened yet when the method returns, so code that reads the node's state right after
       /// this call may see the old state. Use the _Sync variant when ordering matters.
       /// </summary>
       public void Reel_0ItemStates_6_text_1(){
                                 // The log line is written when the request is queued, not when
                                 // the event is delivered, so the log can run ahead of the actual
                                 // state change.
                                 Log.Info("Sending event Reel_0ItemStates_6 text_1");
                                 Pulse.ContextMarshaller.MarshalAsync(Game,()=>_reel_0ItemStates_6.StateMachine.SendEvent(new ParamEvent<String>("text_1")));
                             }
       /// <summary>
       /// This is the blocking form of Reel_0ItemStates_6_text_1. With the default marshal true,
       /// Marshal runs the send on the Game context and does not return until it has run. Calling
       /// it with marshal true from a context that Game is itself waiting on can stall, so pass
       /// false when already on that context.
       /// </summary>
       public void Reel_0ItemStates_6_text_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Reel_0ItemStates_6 text_1");
                                     Pulse.ContextMarshaller.Marshal(Game, ()=>_reel_0ItemStates_6.StateMachine.SendEvent(new ParamEvent<String>("text_1")));
            } else {
                 // With marshal false the event is sent on the calling thread, with no hop to the
                 // Game context and no log line. Use this only when the caller already runs on
                 // that context, such as from inside another state machine callback. Otherwise the
                 // state machine may be touched from a foreign thread.
                 _reel_0ItemStates_6.StateMachine.SendEvent(new ParamEvent<String>("text_1"));
            }
       }
       /// <summary>
       /// WinAnim takes "anim" to play and "default" to return to rest. Sending "anim" again
       /// without "default" in between depends on how the state machine handles a repeat.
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
       /// LabelStates takes label_Xpress, label_Xtra and label_hide. Each one is sent as a plain
       /// string event, so a misspelt state name only shows up at run time.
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
       /// StickStates uses stick_anim and stick_default, in the same play and rest pairing as
       /// WinAnim.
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
       /// Rays has separate show and hide events rather than a toggle, so sending rays_show twice
       /// leaves them shown.
       /// </summary>
       public void Rays_rays_show(){
                                 Log.Info("Sending event Rays rays_show");
                                 Pulse.ContextMarshaller.MarshalAsync(Game,()=>_rays.StateMachine.SendEvent(new ParamEvent<String>("rays_show")));
                             }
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
       /// The methods from here on send straight to the node's state machine with no marshalling
       /// and no logging. They assume the caller is already on the Game context. Each event name is
       /// paired with two methods that send exactly the same event.
       /// </summary>
       void trb() => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin"));
       void trc() => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin"));
       void trd() => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop"));
       void tre() => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop"));
       /// <summary>
       /// Spin and reel sounds have separate play and stop events, so every play needs a matching
       /// stop, or the sound keeps its playing state.
       /// </summary>
       void trf() => _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin_play"));
       void trg() => _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin_play"));
       void trh() => _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin_stop"));
       void tri() => _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin_stop"));
       void trj() => _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_sound_play"));
       void trk() => _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_sound_play"));
       void trl() => _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_sound_stop"));
       void trm() => _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_sound_stop"));
       void trn() => _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin"));
       void tro() => _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin"));
       void trp() => _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("result"));
       void trq() => _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("result"));
       void trr() => _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
       void trs() => _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
       void trt() => _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reset"));
       void tru() => _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reset"));
       /// <summary>
       /// The button state machine takes prefixed event names such as ButtonStates_collect, unlike
       /// the bare names the other nodes take. A name that does not match what the state machine
       /// expects is not caught at compile time.
       /// </summary>
       void trv() => _buttonStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ButtonStates_collect"));
       void trw() => _buttonStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ButtonStates_collect"));
       void trx() => _buttonStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ButtonStates_spin"));
       void trz() => _buttonStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ButtonStates_spin"));
       /// <summary>
       /// Each button has its own click sound state, with click_sound_play followed by
       /// click_sound_default to rearm it.
       /// </summary>
       void tsa() => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
       void tsb() => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
       void tsc() => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
       void tsd() => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
       void tse() => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
       void tsf() => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
       void tsg() => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
       void tsh() => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
       /// <summary>
       /// The multiplier particle controller uses the prefixed names multiplierController_regular,
       /// _double and _default.
       /// </summary>
       void tsi() => _multiplierParticlesController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierController_regular"));
       void tsj() => _multiplierParticlesController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierController_regular"));
       void tsk() => _multiplierParticlesController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierController_double"));
       void tsl() => _multiplierParticlesController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierController_double"));
       void tsm() => _multiplierParticlesController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierController_default"));
       void tsn() => _multiplierParticlesController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierController_default"));
       void tso() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
       void tsp() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
       void tsq() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
       void tsr() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
       /// <summary>
       /// The total win display takes no_win_up, win_up and default. The caller picks no_win_up or
       /// win_up from the round result. This view does no win arithmetic.
       /// </summary>
       void tss() => _totalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_win_up"));
       void tst() => _totalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_win_up"));
       void tsu() => _totalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win_up"));
       void tsv() => _totalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win_up"));
       void tsw() => _totalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
       void tsx() => _totalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
       /// <summary>
       /// The win controller takes two_booster, one_booster and regular. The choice of tier is made
       /// outside this view.
       /// </summary>
       void tsy() => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("two_booster"));
       void tsz() => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("two_booster"));
       void tta() => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster"));
       void ttb() => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster"));
       void ttc() => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
       void ttd() => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
       /// <summary>
       /// Reels are driven one by one through reel_spin and reel_stop. The order of the calls
       /// decides which reel starts and stops first.
       /// </summary>
       void tte() => _reel_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin"));
       void ttf() => _reel_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin"));
       void ttg() => _reel_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_stop"));
       void tth() => _reel_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_stop"));
       void tti() => _reel_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin"));
       void ttj() => _reel_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin"));
       void ttk() => _reel_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_stop"));
       void ttl() => _reel_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_stop"));
       /// <summary>
       /// Item state nodes on reel 3 take "text2" and "text_1". The two names differ in underscore
       /// use, so copy them exactly rather than by pattern.
       /// </summary>
       void ttm() => _reel_3ItemStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void ttn() => _reel_3ItemStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void tto() => _reel_3ItemStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void ttp() => _reel_3ItemStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void ttq() => _reel_3ItemStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void ttr() => _reel_3ItemStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void tts() => _reel_3ItemStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void ttt() => _reel_3ItemStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void ttu() => _reel_3ItemStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void ttv() => _reel_3ItemStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void ttw() => _reel_3ItemStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void ttx() => _reel_3ItemStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void tty() => _reel_3ItemStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void ttz() => _reel_3ItemStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void tua() => _reel_3ItemStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void tub() => _reel_3ItemStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void tuc() => _reel_3ItemStates_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void tud() => _reel_3ItemStates_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void tue() => _reel_3ItemStates_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void tuf() => _reel_3ItemStates_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void tug() => _reel_3ItemStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void tuh() => _reel_3ItemStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void tui() => _reel_3ItemStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void tuj() => _reel_3ItemStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void tuk() => _reel_3ItemStates_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void tul() => _reel_3ItemStates_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2"));
       void tum() => _reel_3ItemStates_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void tun() => _reel_3ItemStates_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
       void tuo() => _reel_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin"));
       void tup() => _reel_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin"));
       
       /// <summary>
       /// This is virtual so a subclass can react to the click. An override that does not call the
       /// base skips both the log line and the SpinBtnClicked event. The ?. makes a click with no
       /// subscribers a no-op instead of a NullReferenceException.
       /// </summary>
       protected virtual void OnSpinBtnClicked() {
            Log.Info("SpinBtnClicked");
            SpinBtnClicked?.Invoke();
       }
       /// <summary>
       /// This follows the same rules as OnSpinBtnClicked. An override must call the base for
       /// CollectBtnClicked listeners to be notified.
       /// </summary>
       protected virtual void OnCollectBtnClicked() {
            Log.Info("CollectBtnClicked");
            CollectBtnClicked?.Invoke();
       }
       /// <summary>
       /// The lowercase name must match the closeBtnClicked event and the handler removed in
       /// Dispose. Renaming only one of them would leave the subscription attached after disposal.
       /// </summary>
       protected virtual void OncloseBtnClicked() {
            Log.Info("closeBtnClicked");
            closeBtnClicked?.Invoke();
       }
       /// <summary>
       /// Handlers are detached before base.Dispose so that a button click raised during or after
       /// teardown can no longer reach this view. Each button field is null-checked because
       /// disposal may run when a button was never assigned. Removing a handler that was never
       /// added is a no-op for C# events, so repeated disposal does not throw.
       /// </summary>
       protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            if (_spinBtn != null) _spinBtn.Clicked -= OnSpinBtnClicked;
            if (_collectBtn != null) _collectBtn.Clicked -= OnCollectBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            base.Dispose(disposing);
       }
    }
}
