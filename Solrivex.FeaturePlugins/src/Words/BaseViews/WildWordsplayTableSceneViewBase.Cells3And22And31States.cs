#pragma warning disable 109

using System.Collections.Concurrent;
using Pulse;
using Pulse.Scene;
using Pulse.Text;
using Pulse.Events;
using Pulse.Input;
using Solrivex.Features.Profile;
using Solrivex.Machines;
using MetroLog;


namespace Solrivex.FeaturePlugins.Words.BaseViews {
public partial class WildWordsplayTableSceneViewBase : Pulse.Scene.Node {
#region Events

/// <summary>
/// With marshal left at its default of true, show_gift reaches _cell_12miniGiftStates through
/// ContextMarshaller.Marshal on Game; passing false skips both the log line and the marshaller.
/// </summary>
public void cell_12miniGiftStates_show_gift_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_12miniGiftStates show_gift", null);
        // The lambda captures this, not the field's current value, so _cell_12miniGiftStates is
        // read when the marshalled delegate runs; if the field were replaced in between, the new
        // node would get the event.
        ContextMarshaller.Marshal(Game, () => _cell_12miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
        // Without this return the marshalled path would fall through to the direct send below and
        // show_gift would be sent twice.
        return;
    }
    // Reached only when marshal is false: SendEvent runs on the calling thread, with no
    // marshalling and no log entry.
    _cell_12miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
}

/// <summary>
/// Has no switch: it logs and goes through MarshalAsync every time, differing from the default
/// _Sync path only in which marshaller method is called.
/// </summary>
public void cell_12miniGiftStates_anim_gift_tutorial() {
    Log.Info("Sending event cell_12miniGiftStates anim_gift_tutorial", null);
    // The compiler does not check the event string, so a misspelled name here would still build.
    ContextMarshaller.MarshalAsync(Game, () => _cell_12miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
}

/// <summary>
/// Example: calling with no argument logs and marshals anim_gift_tutorial, while passing false
/// sends it to _cell_12miniGiftStates at once from the caller's thread.
/// </summary>
public void cell_12miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_12miniGiftStates anim_gift_tutorial", null);
        ContextMarshaller.Marshal(Game, () => _cell_12miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
        return;
    }
    _cell_12miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
}

/// <summary>
/// Same shape as the tutorial variant above, but sends anim_gift to _cell_12miniGiftStates.
/// </summary>
public void cell_12miniGiftStates_anim_gift() {
    Log.Info("Sending event cell_12miniGiftStates anim_gift", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_12miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
}

/// <summary>
/// Marshalled by default; false bypasses the marshaller and the log.
/// </summary>
public void cell_12miniGiftStates_anim_gift_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_12miniGiftStates anim_gift", null);
        ContextMarshaller.Marshal(Game, () => _cell_12miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
        return;
    }
    _cell_12miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
}

/// <summary>
/// Sends hide_gift to _cell_12miniGiftStates via MarshalAsync on Game.
/// </summary>
public void cell_12miniGiftStates_hide_gift() {
    Log.Info("Sending event cell_12miniGiftStates hide_gift", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_12miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
}

/// <summary>
/// The log line sits inside the marshal branch, so the direct path leaves no trace in the log.
/// </summary>
public void cell_12miniGiftStates_hide_gift_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_12miniGiftStates hide_gift", null);
        ContextMarshaller.Marshal(Game, () => _cell_12miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
        return;
    }
    _cell_12miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
}

/// <summary>
/// Targets the _cell_3 node, whose events differ from the miniGift nodes: blackout_turn_on/off,
/// holder_on, holder_show and default.
/// </summary>
public void cell_3_blackout_turn_on() {
    Log.Info("Sending event cell_3 blackout_turn_on", null);
    // A new ParamEvent<string> is built inside the lambda, so it is created when the delegate
    // runs, not when this method is called.
    ContextMarshaller.MarshalAsync(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
}

/// <summary>
/// Pair of cell_3_blackout_turn_on; picks Marshal or a direct send by the marshal flag.
/// </summary>
public void cell_3_blackout_turn_on_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_3 blackout_turn_on", null);
        ContextMarshaller.Marshal(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
        return;
    }
    _cell_3.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
}

/// <summary>
/// Sends blackout_turn_off to _cell_3 through MarshalAsync on Game.
/// </summary>
public void cell_3_blackout_turn_off() {
    Log.Info("Sending event cell_3 blackout_turn_off", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
}

/// <summary>
/// Example: cell_3_blackout_turn_off_Sync(false) calls _cell_3.StateMachine.SendEvent directly and
/// returns with no log.
/// </summary>
public void cell_3_blackout_turn_off_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_3 blackout_turn_off", null);
        ContextMarshaller.Marshal(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
        return;
    }
    _cell_3.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
}

/// <summary>
/// Sends holder_on to _cell_3 through MarshalAsync.
/// </summary>
public void cell_3_holder_on() {
    Log.Info("Sending event cell_3 holder_on", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
}

/// <summary>
/// Marshalled unless the caller passes false.
/// </summary>
public void cell_3_holder_on_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_3 holder_on", null);
        ContextMarshaller.Marshal(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
        return;
    }
    _cell_3.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
}

/// <summary>
/// Sends holder_show to _cell_3; note it is a separate event string from holder_on.
/// </summary>
public void cell_3_holder_show() {
    Log.Info("Sending event cell_3 holder_show", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
}

/// <summary>
/// The marshalled branch returns early so the event goes out once.
/// </summary>
public void cell_3_holder_show_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_3 holder_show", null);
        ContextMarshaller.Marshal(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
        return;
    }
    _cell_3.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
}

/// <summary>
/// Sends the event literally named default to _cell_3; it is an ordinary string here, unrelated to
/// the C# default keyword.
/// </summary>
public void cell_3_default() {
    Log.Info("Sending event cell_3 default", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<string>("default")));
}

/// <summary>
/// Same Marshal-or-direct choice as the other _Sync methods, for the default event.
/// </summary>
public void cell_3_default_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_3 default", null);
        ContextMarshaller.Marshal(Game, () => _cell_3.StateMachine.SendEvent(new ParamEvent<string>("default")));
        return;
    }
    _cell_3.StateMachine.SendEvent(new ParamEvent<string>("default"));
}

/// <summary>
/// Switches to the _cell_3miniGiftStates node, which takes the same four gift events as
/// _cell_12miniGiftStates.
/// </summary>
public void cell_3miniGiftStates_show_gift() {
    Log.Info("Sending event cell_3miniGiftStates show_gift", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_3miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
}

/// <summary>
/// Passing false sends show_gift synchronously on the caller's thread with no log.
/// </summary>
public void cell_3miniGiftStates_show_gift_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_3miniGiftStates show_gift", null);
        ContextMarshaller.Marshal(Game, () => _cell_3miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
        return;
    }
    _cell_3miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
}

/// <summary>
/// Sends anim_gift_tutorial to _cell_3miniGiftStates via MarshalAsync.
/// </summary>
public void cell_3miniGiftStates_anim_gift_tutorial() {
    Log.Info("Sending event cell_3miniGiftStates anim_gift_tutorial", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_3miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
}

/// <summary>
/// Marshal path logs before sending; the direct path does not.
/// </summary>
public void cell_3miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_3miniGiftStates anim_gift_tutorial", null);
        ContextMarshaller.Marshal(Game, () => _cell_3miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
        return;
    }
    _cell_3miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
}

/// <summary>
/// Sends anim_gift to _cell_3miniGiftStates via MarshalAsync.
/// </summary>
public void cell_3miniGiftStates_anim_gift() {
    Log.Info("Sending event cell_3miniGiftStates anim_gift", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_3miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
}

/// <summary>
/// _Sync pair of cell_3miniGiftStates_anim_gift.
/// </summary>
public void cell_3miniGiftStates_anim_gift_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_3miniGiftStates anim_gift", null);
        ContextMarshaller.Marshal(Game, () => _cell_3miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
        return;
    }
    _cell_3miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
}

/// <summary>
/// Sends hide_gift to _cell_3miniGiftStates via MarshalAsync on Game.
/// </summary>
public void cell_3miniGiftStates_hide_gift() {
    Log.Info("Sending event cell_3miniGiftStates hide_gift", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_3miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
}

/// <summary>
/// Default true routes through Marshal; false sends directly.
/// </summary>
public void cell_3miniGiftStates_hide_gift_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_3miniGiftStates hide_gift", null);
        ContextMarshaller.Marshal(Game, () => _cell_3miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
        return;
    }
    _cell_3miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
}

/// <summary>
/// Begins the _cell_31 group, with the same five event names as the _cell_3 group.
/// </summary>
public void cell_31_blackout_turn_on() {
    Log.Info("Sending event cell_31 blackout_turn_on", null);
    // As elsewhere, the field is read inside the lambda, so _cell_31 is looked up when the
    // marshalled work executes.
    ContextMarshaller.MarshalAsync(Game, () => _cell_31.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
}

/// <summary>
/// Example: with no argument this logs "Sending event cell_31 blackout_turn_on" and calls Marshal;
/// with false it only calls SendEvent.
/// </summary>
public void cell_31_blackout_turn_on_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_31 blackout_turn_on", null);
        ContextMarshaller.Marshal(Game, () => _cell_31.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
        return;
    }
    _cell_31.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
}

/// <summary>
/// Sends blackout_turn_off to _cell_31 via MarshalAsync.
/// </summary>
public void cell_31_blackout_turn_off() {
    Log.Info("Sending event cell_31 blackout_turn_off", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_31.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
}

/// <summary>
/// Marshal or direct send, chosen by the flag.
/// </summary>
public void cell_31_blackout_turn_off_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_31 blackout_turn_off", null);
        ContextMarshaller.Marshal(Game, () => _cell_31.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
        return;
    }
    _cell_31.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
}

/// <summary>
/// Sends holder_on to _cell_31 via MarshalAsync.
/// </summary>
public void cell_31_holder_on() {
    Log.Info("Sending event cell_31 holder_on", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_31.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
}

/// <summary>
/// _Sync pair of cell_31_holder_on.
/// </summary>
public void cell_31_holder_on_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_31 holder_on", null);
        ContextMarshaller.Marshal(Game, () => _cell_31.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
        return;
    }
    _cell_31.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
}

/// <summary>
/// Sends holder_show to _cell_31 via MarshalAsync.
/// </summary>
public void cell_31_holder_show() {
    Log.Info("Sending event cell_31 holder_show", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_31.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
}

/// <summary>
/// The early return on the marshalled branch prevents a second, direct send.
/// </summary>
public void cell_31_holder_show_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_31 holder_show", null);
        ContextMarshaller.Marshal(Game, () => _cell_31.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
        return;
    }
    _cell_31.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
}

/// <summary>
/// Sends default to _cell_31 via MarshalAsync.
/// </summary>
public void cell_31_default() {
    Log.Info("Sending event cell_31 default", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_31.StateMachine.SendEvent(new ParamEvent<string>("default")));
}

/// <summary>
/// Marshalled by default; false gives an immediate, unlogged send.
/// </summary>
public void cell_31_default_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_31 default", null);
        ContextMarshaller.Marshal(Game, () => _cell_31.StateMachine.SendEvent(new ParamEvent<string>("default")));
        return;
    }
    _cell_31.StateMachine.SendEvent(new ParamEvent<string>("default"));
}

/// <summary>
/// Begins the _cell_31miniGiftStates group with the four gift events.
/// </summary>
public void cell_31miniGiftStates_show_gift() {
    Log.Info("Sending event cell_31miniGiftStates show_gift", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_31miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
}

/// <summary>
/// Passing false delivers show_gift on the current thread.
/// </summary>
public void cell_31miniGiftStates_show_gift_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_31miniGiftStates show_gift", null);
        ContextMarshaller.Marshal(Game, () => _cell_31miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
        return;
    }
    _cell_31miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
}

/// <summary>
/// Sends anim_gift_tutorial to _cell_31miniGiftStates via MarshalAsync.
/// </summary>
public void cell_31miniGiftStates_anim_gift_tutorial() {
    Log.Info("Sending event cell_31miniGiftStates anim_gift_tutorial", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_31miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
}

/// <summary>
/// _Sync pair of the tutorial event.
/// </summary>
public void cell_31miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_31miniGiftStates anim_gift_tutorial", null);
        ContextMarshaller.Marshal(Game, () => _cell_31miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
        return;
    }
    _cell_31miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
}

/// <summary>
/// Sends anim_gift to _cell_31miniGiftStates via MarshalAsync.
/// </summary>
public void cell_31miniGiftStates_anim_gift() {
    Log.Info("Sending event cell_31miniGiftStates anim_gift", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_31miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
}

/// <summary>
/// Marshal or direct, by the flag.
/// </summary>
public void cell_31miniGiftStates_anim_gift_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_31miniGiftStates anim_gift", null);
        ContextMarshaller.Marshal(Game, () => _cell_31miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
        return;
    }
    _cell_31miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
}

/// <summary>
/// Sends hide_gift to _cell_31miniGiftStates via MarshalAsync.
/// </summary>
public void cell_31miniGiftStates_hide_gift() {
    Log.Info("Sending event cell_31miniGiftStates hide_gift", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_31miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
}

/// <summary>
/// Only the marshalled branch writes the log line.
/// </summary>
public void cell_31miniGiftStates_hide_gift_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_31miniGiftStates hide_gift", null);
        ContextMarshaller.Marshal(Game, () => _cell_31miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
        return;
    }
    _cell_31miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
}

/// <summary>
/// Begins the _cell_22 group, again blackout, holder and default events.
/// </summary>
public void cell_22_blackout_turn_on() {
    Log.Info("Sending event cell_22 blackout_turn_on", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_22.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
}

/// <summary>
/// Example: cell_22_blackout_turn_on_Sync() behaves like passing true and goes through Marshal on
/// Game.
/// </summary>
public void cell_22_blackout_turn_on_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_22 blackout_turn_on", null);
        ContextMarshaller.Marshal(Game, () => _cell_22.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
        return;
    }
    _cell_22.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
}

/// <summary>
/// Sends blackout_turn_off to _cell_22 via MarshalAsync.
/// </summary>
public void cell_22_blackout_turn_off() {
    Log.Info("Sending event cell_22 blackout_turn_off", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_22.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
}

/// <summary>
/// _Sync pair of cell_22_blackout_turn_off.
/// </summary>
public void cell_22_blackout_turn_off_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_22 blackout_turn_off", null);
        ContextMarshaller.Marshal(Game, () => _cell_22.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
        return;
    }
    _cell_22.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
}

/// <summary>
/// Sends holder_on to _cell_22 via MarshalAsync.
/// </summary>
public void cell_22_holder_on() {
    Log.Info("Sending event cell_22 holder_on", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_22.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
}

/// <summary>
/// False skips the marshaller and the log.
/// </summary>
public void cell_22_holder_on_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_22 holder_on", null);
        ContextMarshaller.Marshal(Game, () => _cell_22.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
        return;
    }
    _cell_22.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
}

/// <summary>
/// Sends holder_show to _cell_22 via MarshalAsync.
/// </summary>
public void cell_22_holder_show() {
    Log.Info("Sending event cell_22 holder_show", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_22.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
}

/// <summary>
/// The marshalled branch returns before the direct send.
/// </summary>
public void cell_22_holder_show_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_22 holder_show", null);
        ContextMarshaller.Marshal(Game, () => _cell_22.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
        return;
    }
    _cell_22.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
}

/// <summary>
/// Sends default to _cell_22 via MarshalAsync.
/// </summary>
public void cell_22_default() {
    Log.Info("Sending event cell_22 default", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_22.StateMachine.SendEvent(new ParamEvent<string>("default")));
}

/// <summary>
/// Marshal or direct, chosen by the flag.
/// </summary>
public void cell_22_default_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_22 default", null);
        ContextMarshaller.Marshal(Game, () => _cell_22.StateMachine.SendEvent(new ParamEvent<string>("default")));
        return;
    }
    _cell_22.StateMachine.SendEvent(new ParamEvent<string>("default"));
}

/// <summary>
/// Begins the _cell_22miniGiftStates group with the four gift events.
/// </summary>
public void cell_22miniGiftStates_show_gift() {
    Log.Info("Sending event cell_22miniGiftStates show_gift", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_22miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
}

/// <summary>
/// Passing false sends show_gift on the caller's thread.
/// </summary>
public void cell_22miniGiftStates_show_gift_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_22miniGiftStates show_gift", null);
        ContextMarshaller.Marshal(Game, () => _cell_22miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
        return;
    }
    _cell_22miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
}

/// <summary>
/// Sends anim_gift_tutorial to _cell_22miniGiftStates via MarshalAsync.
/// </summary>
public void cell_22miniGiftStates_anim_gift_tutorial() {
    Log.Info("Sending event cell_22miniGiftStates anim_gift_tutorial", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_22miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
}

/// <summary>
/// _Sync pair of the tutorial event for this node.
/// </summary>
public void cell_22miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_22miniGiftStates anim_gift_tutorial", null);
        ContextMarshaller.Marshal(Game, () => _cell_22miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
        return;
    }
    _cell_22miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
}

/// <summary>
/// Sends anim_gift to _cell_22miniGiftStates via MarshalAsync.
/// </summary>
public void cell_22miniGiftStates_anim_gift() {
    Log.Info("Sending event cell_22miniGiftStates anim_gift", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_22miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
}

/// <summary>
/// Marshalled unless false is passed.
/// </summary>
public void cell_22miniGiftStates_anim_gift_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_22miniGiftStates anim_gift", null);
        ContextMarshaller.Marshal(Game, () => _cell_22miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
        return;
    }
    _cell_22miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
}

/// <summary>
/// Sends hide_gift to _cell_22miniGiftStates via MarshalAsync.
/// </summary>
public void cell_22miniGiftStates_hide_gift() {
    Log.Info("Sending event cell_22miniGiftStates hide_gift", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_22miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
}

/// <summary>
/// Only the marshalled branch logs.
/// </summary>
public void cell_22miniGiftStates_hide_gift_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_22miniGiftStates hide_gift", null);
        ContextMarshaller.Marshal(Game, () => _cell_22miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
        return;
    }
    _cell_22miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
}

/// <summary>
/// Begins the _cell_13 group; the blackout and holder_on events take the same form as for the other
/// cell nodes.
/// </summary>
public void cell_13_blackout_turn_on() {
    Log.Info("Sending event cell_13 blackout_turn_on", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_13.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
}

/// <summary>
/// Example: passing false sends blackout_turn_on to _cell_13 immediately with no log line.
/// </summary>
public void cell_13_blackout_turn_on_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_13 blackout_turn_on", null);
        ContextMarshaller.Marshal(Game, () => _cell_13.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
        return;
    }
    _cell_13.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
}

/// <summary>
/// Sends blackout_turn_off to _cell_13 via MarshalAsync.
/// </summary>
public void cell_13_blackout_turn_off() {
    Log.Info("Sending event cell_13 blackout_turn_off", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_13.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
}

/// <summary>
/// _Sync pair of cell_13_blackout_turn_off.
/// </summary>
public void cell_13_blackout_turn_off_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_13 blackout_turn_off", null);
        ContextMarshaller.Marshal(Game, () => _cell_13.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
        return;
    }
    _cell_13.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
}

/// <summary>
/// Sends holder_on to _cell_13 via MarshalAsync on Game.
/// </summary>
public void cell_13_holder_on() {
    Log.Info("Sending event cell_13 holder_on", null);
    ContextMarshaller.MarshalAsync(Game, () => _cell_13.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
}

/// <summary>
/// Marshalled by default; the direct branch below runs only when marshal is false.
/// </summary>
public void cell_13_holder_on_Sync(bool marshal = true) {
    if (marshal) {
        Log.Info("Sending event cell_13 holder_on", null);
        ContextMarshaller.Marshal(Game, () => _cell_13.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
        return;
    }
    _cell_13.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
}
#endregion
}
}
