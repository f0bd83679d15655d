/*
 * Turns method calls into string events for the state machines held by the view's controller
 * fields, such as the mode, sound, timer, spin-button, lamp, prize and wheel-layout controllers.
 * Each method sends one fixed event name. The plain form logs and hands the send to
 * Pulse.ContextMarshaller.MarshalAsync with Game as the target. The _Sync form logs and uses
 * Marshal, or, when marshal is false, sends at once on the calling thread without logging. No
 * state is kept here: each call builds a new ParamEvent<string> and reads the controller field
 * only when the send actually runs.
 */
namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
    public partial class WheelOfWinsViewBase : Pulse.Scene.Node
    {
       /// <summary>
       /// The send is wrapped in a lambda, so _modes is read when the marshaller runs it, not when
       /// this method is called. If the field is reassigned in between, the later value is used,
       /// and a null field faults inside the marshalled call rather than here. Nothing is done with
       /// what MarshalAsync returns, so the caller gets no signal of when the event arrived.
       /// </summary>
       public void Modes_show_paid () { Log.Info("Sending event Modes show_paid"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_paid"))); }
       /// <summary>
       /// With marshal true this logs and uses Marshal instead of MarshalAsync. With marshal false,
       /// both the log line and the hop to Game are skipped, and SendEvent runs on the calling
       /// thread. This lets a caller already on Game's context avoid a second hop, but only the
       /// marshalled path leaves a trace in the log.
       /// </summary>
       public void Modes_show_paid_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event Modes show_paid"); Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_paid"))); } else { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_paid")); } }
       /// <summary>
       /// "hide", "show" and "show_paid" on this machine have no controller prefix, unlike names
       /// such as bgSound_off on the sound machines. The event string is the only data sent, so
       /// this exact text is what the receiving state machine gets.
       /// </summary>
       public void Modes_hide () { Log.Info("Sending event Modes hide"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"))); }
       /// <summary>
       /// Mixing forms can reorder events. If an earlier Modes_show call queued through
       /// MarshalAsync has not run yet, calling this with marshal false delivers "hide" first, so
       /// the machine sees hide before show.
       /// </summary>
       public void Modes_hide_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event Modes hide"); Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"))); } else { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")); } }
       /// <summary>
       /// This goes to the same _modes machine as Modes_show_paid and Modes_hide. Which state each
       /// event leads to is decided by that machine, not by anything in these methods.
       /// </summary>
       public void Modes_show () { Log.Info("Sending event Modes show"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"))); }
       public void Modes_show_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event Modes show"); Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"))); } else { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")); } }
       /// <summary>
       /// Background sound events go to _bgSound only, so this method sends nothing to _spinSound.
       /// Stopping both sounds takes one call for each controller.
       /// </summary>
       public void bgSound_bgSound_off () { Log.Info("Sending event bgSound bgSound_off"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bgSound.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bgSound_off"))); }
       /// <summary>
       /// A new ParamEvent is created on every call, on both paths, so repeated calls each deliver
       /// their own event. Whether a second bgSound_off while already off changes anything is up to
       /// the state machine.
       /// </summary>
       public void bgSound_bgSound_off_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event bgSound bgSound_off"); Pulse.ContextMarshaller.Marshal(Game, () => _bgSound.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bgSound_off"))); } else { _bgSound.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bgSound_off")); } }
       /// <summary>
       /// The log text and the event name are separate literals in each method. Editing the string
       /// passed to ParamEvent does not change what is logged, and the reverse also holds.
       /// </summary>
       public void bgSound_bgSound_on () { Log.Info("Sending event bgSound bgSound_on"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bgSound.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bgSound_on"))); }
       public void bgSound_bgSound_on_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event bgSound bgSound_on"); Pulse.ContextMarshaller.Marshal(Game, () => _bgSound.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bgSound_on"))); } else { _bgSound.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bgSound_on")); } }
       /// <summary>
       /// Nothing here checks whether the spin sound is already playing. Two calls in a row queue
       /// two marshalled sends, and the state machine receives both spinSound_play events.
       /// </summary>
       public void spinSound_spinSound_play () { Log.Info("Sending event spinSound spinSound_play"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _spinSound.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spinSound_play"))); }
       /// <summary>
       /// On the unmarshalled path, an exception thrown by SendEvent reaches this caller directly.
       /// On the marshalled path, where it surfaces depends on Marshal, so callers cannot assume
       /// the two paths fail the same way.
       /// </summary>
       public void spinSound_spinSound_play_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event spinSound spinSound_play"); Pulse.ContextMarshaller.Marshal(Game, () => _spinSound.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spinSound_play"))); } else { _spinSound.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spinSound_play")); } }
       /// <summary>
       /// spinSound_off goes to the same machine as spinSound_play. Sending it from the async form
       /// while a _Sync play with marshal false is in flight relies on the marshaller's ordering,
       /// not on call order.
       /// </summary>
       public void spinSound_spinSound_off () { Log.Info("Sending event spinSound spinSound_off"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _spinSound.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spinSound_off"))); }
       public void spinSound_spinSound_off_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event spinSound spinSound_off"); Pulse.ContextMarshaller.Marshal(Game, () => _spinSound.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spinSound_off"))); } else { _spinSound.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spinSound_off")); } }
       /// <summary>
       /// _timerStates is a separate machine from _timerPaidStates. Blinking one timer here leaves
       /// the paid timer's state unchanged, and each needs its own event.
       /// </summary>
       public void timerStates_timerStates_blink () { Log.Info("Sending event timerStates timerStates_blink"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timerStates_blink"))); }
       public void timerStates_timerStates_blink_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event timerStates timerStates_blink"); Pulse.ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timerStates_blink"))); } else { _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timerStates_blink")); } }
       /// <summary>
       /// timerStates_default is a distinct event from timerStates_blink. Returning the timer to
       /// its default look takes an explicit call; nothing here sends it automatically after a
       /// blink.
       /// </summary>
       public void timerStates_timerStates_default () { Log.Info("Sending event timerStates timerStates_default"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timerStates_default"))); }
       public void timerStates_timerStates_default_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event timerStates timerStates_default"); Pulse.ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timerStates_default"))); } else { _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timerStates_default")); } }
       /// <summary>
       /// _spinBtn takes six events from this class: upToUpPaid, counter, dis_paid, upPaid, dis and
       /// up. The paid variants are separate strings, so a free and a paid state of the button are
       /// reached only by their own methods.
       /// </summary>
       public void spinBtn_upToUpPaid () { Log.Info("Sending event spinBtn upToUpPaid"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upToUpPaid"))); }
       public void spinBtn_upToUpPaid_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event spinBtn upToUpPaid"); Pulse.ContextMarshaller.Marshal(Game, () => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upToUpPaid"))); } else { _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upToUpPaid")); } }
       /// <summary>
       /// "counter" is sent with no count attached: ParamEvent carries only the name string. Any
       /// number the button shows has to reach it by some other path.
       /// </summary>
       public void spinBtn_counter () { Log.Info("Sending event spinBtn counter"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("counter"))); }
       public void spinBtn_counter_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event spinBtn counter"); Pulse.ContextMarshaller.Marshal(Game, () => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("counter"))); } else { _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("counter")); } }
       /// <summary>
       /// dis_paid and dis are different event strings on the same machine. Sending dis while the
       /// button is in a paid state does not become dis_paid here; any such mapping happens in the
       /// state machine.
       /// </summary>
       public void spinBtn_dis_paid () { Log.Info("Sending event spinBtn dis_paid"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_paid"))); }
       public void spinBtn_dis_paid_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event spinBtn dis_paid"); Pulse.ContextMarshaller.Marshal(Game, () => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_paid"))); } else { _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_paid")); } }
       /// <summary>
       /// upPaid goes straight to the paid up state's event, while upToUpPaid is a different
       /// string. Which one fits depends on the state the button machine is in when the event
       /// arrives.
       /// </summary>
       public void spinBtn_upPaid () { Log.Info("Sending event spinBtn upPaid"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upPaid"))); }
       public void spinBtn_upPaid_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event spinBtn upPaid"); Pulse.ContextMarshaller.Marshal(Game, () => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upPaid"))); } else { _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upPaid")); } }
       /// <summary>
       /// As with every async form, the send runs later on Game's context. A caller that disables
       /// the button and immediately checks its state may still see the old state.
       /// </summary>
       public void spinBtn_dis () { Log.Info("Sending event spinBtn dis"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"))); }
       /// <summary>
       /// With marshal false the button changes state before this method returns, assuming
       /// SendEvent applies the event synchronously. Use this path when the next line depends on
       /// the new state and the caller is already on Game's context.
       /// </summary>
       public void spinBtn_dis_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event spinBtn dis"); Pulse.ContextMarshaller.Marshal(Game, () => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"))); } else { _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")); } }
       /// <summary>
       /// "up" is the free counterpart of upPaid. Both are plain strings, so swapping them in a
       /// call site changes the button's mode without any compile-time error.
       /// </summary>
       public void spinBtn_up () { Log.Info("Sending event spinBtn up"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"))); }
       public void spinBtn_up_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event spinBtn up"); Pulse.ContextMarshaller.Marshal(Game, () => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"))); } else { _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")); } }
       /// <summary>
       /// The multiplier arrow events repeat the controller name inside the event text, so the
       /// string sent is multiplierArrowController_hide, not hide. It would not match the bare
       /// "hide" that _modes receives.
       /// </summary>
       public void multiplierArrowController_multiplierArrowController_hide () { Log.Info("Sending event multiplierArrowController multiplierArrowController_hide"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierArrowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierArrowController_hide"))); }
       public void multiplierArrowController_multiplierArrowController_hide_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event multiplierArrowController multiplierArrowController_hide"); Pulse.ContextMarshaller.Marshal(Game, () => _multiplierArrowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierArrowController_hide"))); } else { _multiplierArrowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierArrowController_hide")); } }
       /// <summary>
       /// Show and hide go to the same machine. Calling both async in quick succession queues two
       /// sends, and the final state is whichever the marshaller applies last.
       /// </summary>
       public void multiplierArrowController_multiplierArrowController_show () { Log.Info("Sending event multiplierArrowController multiplierArrowController_show"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierArrowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierArrowController_show"))); }
       public void multiplierArrowController_multiplierArrowController_show_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event multiplierArrowController multiplierArrowController_show"); Pulse.ContextMarshaller.Marshal(Game, () => _multiplierArrowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierArrowController_show"))); } else { _multiplierArrowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierArrowController_show")); } }
       /// <summary>
       /// collectiblesController_booster and collectiblesController_default go to the same
       /// _collectiblesController machine. Switching back from the booster look takes an explicit
       /// call to the default method.
       /// </summary>
       public void collectiblesController_collectiblesController_booster () { Log.Info("Sending event collectiblesController collectiblesController_booster"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _collectiblesController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("collectiblesController_booster"))); }
       public void collectiblesController_collectiblesController_booster_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event collectiblesController collectiblesController_booster"); Pulse.ContextMarshaller.Marshal(Game, () => _collectiblesController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("collectiblesController_booster"))); } else { _collectiblesController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("collectiblesController_booster")); } }
       /// <summary>
       /// Each method writes its own log line only on the marshalled path. A default reset sent
       /// with marshal false leaves no "Sending event" entry, so logs alone cannot prove it
       /// happened.
       /// </summary>
       public void collectiblesController_collectiblesController_default () { Log.Info("Sending event collectiblesController collectiblesController_default"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _collectiblesController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("collectiblesController_default"))); }
       public void collectiblesController_collectiblesController_default_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event collectiblesController collectiblesController_default"); Pulse.ContextMarshaller.Marshal(Game, () => _collectiblesController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("collectiblesController_default"))); } else { _collectiblesController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("collectiblesController_default")); } }
       /// <summary>
       /// prizeController uses unprefixed names, coins_booster and coins. The booster form is a
       /// separate event, not a flag added to coins, so picking the prize look means picking the
       /// method.
       /// </summary>
       public void prizeController_coins_booster () { Log.Info("Sending event prizeController coins_booster"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins_booster"))); }
       public void prizeController_coins_booster_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event prizeController coins_booster"); Pulse.ContextMarshaller.Marshal(Game, () => _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins_booster"))); } else { _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins_booster")); } }
       /// <summary>
       /// Like the others, this passes no amount; "coins" is only the event name. Prize values
       /// shown by the controller are not supplied through these calls.
       /// </summary>
       public void prizeController_coins () { Log.Info("Sending event prizeController coins"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"))); }
       public void prizeController_coins_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event prizeController coins"); Pulse.ContextMarshaller.Marshal(Game, () => _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"))); } else { _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")); } }
       /// <summary>
       /// fillTheWheelController gets show and hide as prefixed strings. Only the exact text
       /// fillTheWheelController_show reaches its machine from this method.
       /// </summary>
       public void fillTheWheelController_fillTheWheelController_show () { Log.Info("Sending event fillTheWheelController fillTheWheelController_show"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _fillTheWheelController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fillTheWheelController_show"))); }
       public void fillTheWheelController_fillTheWheelController_show_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event fillTheWheelController fillTheWheelController_show"); Pulse.ContextMarshaller.Marshal(Game, () => _fillTheWheelController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fillTheWheelController_show"))); } else { _fillTheWheelController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fillTheWheelController_show")); } }
       /// <summary>
       /// Hiding uses the same Game context as showing. With both calls in async form, the hide
       /// queued after a show is handed to the marshaller second.
       /// </summary>
       public void fillTheWheelController_fillTheWheelController_hide () { Log.Info("Sending event fillTheWheelController fillTheWheelController_hide"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _fillTheWheelController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fillTheWheelController_hide"))); }
       public void fillTheWheelController_fillTheWheelController_hide_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event fillTheWheelController fillTheWheelController_hide"); Pulse.ContextMarshaller.Marshal(Game, () => _fillTheWheelController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fillTheWheelController_hide"))); } else { _fillTheWheelController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fillTheWheelController_hide")); } }
       /// <summary>
       /// The paid timer uses its own prefixed events, timerPaidStates_blink and
       /// timerPaidStates_default. The free timer's timerStates_blink does not reach this machine.
       /// </summary>
       public void timerPaidStates_timerPaidStates_blink () { Log.Info("Sending event timerPaidStates timerPaidStates_blink"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerPaidStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timerPaidStates_blink"))); }
       public void timerPaidStates_timerPaidStates_blink_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event timerPaidStates timerPaidStates_blink"); Pulse.ContextMarshaller.Marshal(Game, () => _timerPaidStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timerPaidStates_blink"))); } else { _timerPaidStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timerPaidStates_blink")); } }
       /// <summary>
       /// To reset both timers, call this and timerStates_timerStates_default; each resets only its
       /// own state machine.
       /// </summary>
       public void timerPaidStates_timerPaidStates_default () { Log.Info("Sending event timerPaidStates timerPaidStates_default"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerPaidStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timerPaidStates_default"))); }
       public void timerPaidStates_timerPaidStates_default_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event timerPaidStates timerPaidStates_default"); Pulse.ContextMarshaller.Marshal(Game, () => _timerPaidStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timerPaidStates_default"))); } else { _timerPaidStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timerPaidStates_default")); } }
       /// <summary>
       /// _paidLamps takes three events: paidLamps_spin, paidLamps_win and paidLamps_appear. Each
       /// call sends exactly one of them, and the lamp machine alone decides what the transition
       /// between them looks like.
       /// </summary>
       public void paidLamps_paidLamps_spin () { Log.Info("Sending event paidLamps paidLamps_spin"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _paidLamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("paidLamps_spin"))); }
       public void paidLamps_paidLamps_spin_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event paidLamps paidLamps_spin"); Pulse.ContextMarshaller.Marshal(Game, () => _paidLamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("paidLamps_spin"))); } else { _paidLamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("paidLamps_spin")); } }
       /// <summary>
       /// paidLamps_win is sent to the lamps only; it sends nothing to _sectorWin. A win shown on
       /// both needs this call and sectorWin_win.
       /// </summary>
       public void paidLamps_paidLamps_win () { Log.Info("Sending event paidLamps paidLamps_win"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _paidLamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("paidLamps_win"))); }
       public void paidLamps_paidLamps_win_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event paidLamps paidLamps_win"); Pulse.ContextMarshaller.Marshal(Game, () => _paidLamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("paidLamps_win"))); } else { _paidLamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("paidLamps_win")); } }
       /// <summary>
       /// paidLamps_appear is a separate event from spin. Making the lamps appear and start
       /// spinning takes two calls, delivered in whatever order the chosen forms and the marshaller
       /// give them.
       /// </summary>
       public void paidLamps_paidLamps_appear () { Log.Info("Sending event paidLamps paidLamps_appear"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _paidLamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("paidLamps_appear"))); }
       public void paidLamps_paidLamps_appear_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event paidLamps paidLamps_appear"); Pulse.ContextMarshaller.Marshal(Game, () => _paidLamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("paidLamps_appear"))); } else { _paidLamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("paidLamps_appear")); } }
       /// <summary>
       /// sectorWin has two unprefixed events, "win" and "no_win". This string "win" goes only to
       /// _sectorWin, so sending it does not affect _modes, even though that machine also takes
       /// short unprefixed names.
       /// </summary>
       public void sectorWin_win () { Log.Info("Sending event sectorWin win"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _sectorWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win"))); }
       public void sectorWin_win_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event sectorWin win"); Pulse.ContextMarshaller.Marshal(Game, () => _sectorWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win"))); } else { _sectorWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win")); } }
       /// <summary>
       /// no_win is its own event rather than the absence of win. The sector machine only leaves a
       /// win state if this, or some other event it handles, is sent.
       /// </summary>
       public void sectorWin_no_win () { Log.Info("Sending event sectorWin no_win"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _sectorWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_win"))); }
       public void sectorWin_no_win_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event sectorWin no_win"); Pulse.ContextMarshaller.Marshal(Game, () => _sectorWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_win"))); } else { _sectorWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_win")); } }
       /// <summary>
       /// The wheel size reaches _wheelType only as the text of the event. For example, a 12-sector
       /// layout is chosen by calling this method, and no integer 12 is passed anywhere.
       /// </summary>
       public void wheelType_sector_12 () { Log.Info("Sending event wheelType sector_12"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_12"))); }
       public void wheelType_sector_12_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event wheelType sector_12"); Pulse.ContextMarshaller.Marshal(Game, () => _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_12"))); } else { _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_12")); } }
       /// <summary>
       /// sector_16 follows the same pattern. Two wheelType calls sent async each queue a send, and
       /// the machine ends in whichever layout event it processes last.
       /// </summary>
       public void wheelType_sector_16 () { Log.Info("Sending event wheelType sector_16"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_16"))); }
       public void wheelType_sector_16_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event wheelType sector_16"); Pulse.ContextMarshaller.Marshal(Game, () => _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_16"))); } else { _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_16")); } }
       /// <summary>
       /// sector_20 goes to _wheelType, while wheelSegments_wheelSegments_20 below goes to
       /// _wheelSegments. Calling one does not send the other.
       /// </summary>
       public void wheelType_sector_20 () { Log.Info("Sending event wheelType sector_20"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_20"))); }
       public void wheelType_sector_20_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event wheelType sector_20"); Pulse.ContextMarshaller.Marshal(Game, () => _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_20"))); } else { _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_20")); } }
       /// <summary>
       /// sector_8 is the fourth layout event on this machine, alongside sector_12, sector_16 and
       /// sector_20. Any other size has no method in this class.
       /// </summary>
       public void wheelType_sector_8 () { Log.Info("Sending event wheelType sector_8"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_8"))); }
       public void wheelType_sector_8_Sync ( bool marshal = true ) { if (marshal) { Log.Info("Sending event wheelType sector_8"); Pulse.ContextMarshaller.Marshal(Game, () => _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_8"))); } else { _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_8")); } }
       /// <summary>
       /// This sends to _wheelSegments through MarshalAsync like the other plain forms. The event
       /// name keeps the controller prefix, so the text sent is wheelSegments_20.
       /// </summary>
       public void wheelSegments_wheelSegments_20 () { Log.Info("Sending event wheelSegments wheelSegments_20"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _wheelSegments.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheelSegments_20"))); }
    }
    
}
