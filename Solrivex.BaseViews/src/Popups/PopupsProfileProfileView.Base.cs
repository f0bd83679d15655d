using System;
using System.Collections.Generic;
using System.Runtime;
#if NET_NATIVE
using StringStringActionDictionary = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Action>>;
#else
using StringStringActionDictionary = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Action>>;
#endif
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Renderers;
using Pulse.Utils;
#if (XBOX || XBOX_ONE || WINDOWS_UWP) && !PULSE_EDITOR
using Windows.Globalization.NumberFormatting;
#endif
using Node = Pulse.Scene.Node;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    public partial class PopupsProfileProfileViewBase : Node
    {

        #region exported fsm methods


public void column_1_statestierUpStates_tierUp_off()
{
    Log.Info("Sending event column_1_statestierUpStates tierUp_off");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_1_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off"))
    );
}
public void column_1_statestierUpStates_tierUp_off_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_1_statestierUpStates tierUp_off");
        ContextMarshaller.Marshal(Game, () =>
        _column_1_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off"))
        );
    }
    else _column_1_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off"));
}

public void column_1_statesVIPtierStates_on()
{
    Log.Info("Sending event column_1_statesVIPtierStates on");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_1_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on"))
    );
}
public void column_1_statesVIPtierStates_on_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_1_statesVIPtierStates on");
        ContextMarshaller.Marshal(Game, () =>
        _column_1_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on"))
        );
    }
    else _column_1_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on"));
}

public void column_1_statesVIPtierStates_off()
{
    Log.Info("Sending event column_1_statesVIPtierStates off");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_1_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off"))
    );
}
public void column_1_statesVIPtierStates_off_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_1_statesVIPtierStates off");
        ContextMarshaller.Marshal(Game, () =>
        _column_1_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off"))
        );
    }
    else _column_1_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off"));
}

public void column_0_states_golden_tier_6()
{
    Log.Info("Sending event column_0_states golden_tier_6");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_6"))
    );
}
public void column_0_states_golden_tier_6_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_0_states golden_tier_6");
        ContextMarshaller.Marshal(Game, () =>
        _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_6"))
        );
    }
    else _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_6"));
}

public void column_0_states_golden_tier_7()
{
    Log.Info("Sending event column_0_states golden_tier_7");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_7"))
    );
}
public void column_0_states_golden_tier_7_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_0_states golden_tier_7");
        ContextMarshaller.Marshal(Game, () =>
        _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_7"))
        );
    }
    else _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_7"));
}

public void column_0_states_golden_tier_4()
{
    Log.Info("Sending event column_0_states golden_tier_4");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_4"))
    );
}
public void column_0_states_golden_tier_4_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_0_states golden_tier_4");
        ContextMarshaller.Marshal(Game, () =>
        _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_4"))
        );
    }
    else _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_4"));
}

public void column_0_states_golden_tier_5()
{
    Log.Info("Sending event column_0_states golden_tier_5");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_5"))
    );
}
public void column_0_states_golden_tier_5_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_0_states golden_tier_5");
        ContextMarshaller.Marshal(Game, () =>
        _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_5"))
        );
    }
    else _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_5"));
}

public void column_0_states_golden_tier_2()
{
    Log.Info("Sending event column_0_states golden_tier_2");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_2"))
    );
}
public void column_0_states_golden_tier_2_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_0_states golden_tier_2");
        ContextMarshaller.Marshal(Game, () =>
        _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_2"))
        );
    }
    else _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_2"));
}

public void column_0_states_golden_tier_3()
{
    Log.Info("Sending event column_0_states golden_tier_3");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_3"))
    );
}
public void column_0_states_golden_tier_3_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_0_states golden_tier_3");
        ContextMarshaller.Marshal(Game, () =>
        _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_3"))
        );
    }
    else _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_3"));
}

public void column_0_states_golden_tier_0()
{
    Log.Info("Sending event column_0_states golden_tier_0");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_0"))
    );
}
public void column_0_states_golden_tier_0_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_0_states golden_tier_0");
        ContextMarshaller.Marshal(Game, () =>
        _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_0"))
        );
    }
    else _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_0"));
}

public void column_0_states_golden_tier_1()
{
    Log.Info("Sending event column_0_states golden_tier_1");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_1"))
    );
}
public void column_0_states_golden_tier_1_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_0_states golden_tier_1");
        ContextMarshaller.Marshal(Game, () =>
        _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_1"))
        );
    }
    else _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_1"));
}

public void column_0_states_golden_tier_8()
{
    Log.Info("Sending event column_0_states golden_tier_8");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_8"))
    );
}
public void column_0_states_golden_tier_8_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_0_states golden_tier_8");
        ContextMarshaller.Marshal(Game, () =>
        _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_8"))
        );
    }
    else _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_8"));
}

public void column_0_states_tier_7()
{
    Log.Info("Sending event column_0_states tier_7");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_7"))
    );
}
public void column_0_states_tier_7_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_0_states tier_7");
        ContextMarshaller.Marshal(Game, () =>
        _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_7"))
        );
    }
    else _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_7"));
}

public void column_0_states_tier_6()
{
    Log.Info("Sending event column_0_states tier_6");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_6"))
    );
}
public void column_0_states_tier_6_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_0_states tier_6");
        ContextMarshaller.Marshal(Game, () =>
        _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_6"))
        );
    }
    else _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_6"));
}

public void column_0_states_tier_5()
{
    Log.Info("Sending event column_0_states tier_5");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5"))
    );
}
public void column_0_states_tier_5_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_0_states tier_5");
        ContextMarshaller.Marshal(Game, () =>
        _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5"))
        );
    }
    else _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5"));
}

public void column_0_states_tier_4()
{
    Log.Info("Sending event column_0_states tier_4");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4"))
    );
}
public void column_0_states_tier_4_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_0_states tier_4");
        ContextMarshaller.Marshal(Game, () =>
        _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4"))
        );
    }
    else _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4"));
}

public void column_0_states_tier_3()
{
    Log.Info("Sending event column_0_states tier_3");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3"))
    );
}
public void column_0_states_tier_3_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_0_states tier_3");
        ContextMarshaller.Marshal(Game, () =>
        _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3"))
        );
    }
    else _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3"));
}

public void column_0_states_tier_2()
{
    Log.Info("Sending event column_0_states tier_2");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2"))
    );
}
public void column_0_states_tier_2_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_0_states tier_2");
        ContextMarshaller.Marshal(Game, () =>
        _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2"))
        );
    }
    else _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2"));
}

public void column_0_states_tier_1()
{
    Log.Info("Sending event column_0_states tier_1");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1"))
    );
}
public void column_0_states_tier_1_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_0_states tier_1");
        ContextMarshaller.Marshal(Game, () =>
        _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1"))
        );
    }
    else _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1"));
}

public void column_0_states_tier_0()
{
    Log.Info("Sending event column_0_states tier_0");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0"))
    );
}
public void column_0_states_tier_0_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_0_states tier_0");
        ContextMarshaller.Marshal(Game, () =>
        _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0"))
        );
    }
    else _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0"));
}

public void column_0_states_tier_8()
{
    Log.Info("Sending event column_0_states tier_8");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8"))
    );
}
public void column_0_states_tier_8_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_0_states tier_8");
        ContextMarshaller.Marshal(Game, () =>
        _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8"))
        );
    }
    else _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8"));
}

public void column_0_states_default()
{
    Log.Info("Sending event column_0_states default");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("default"))
    );
}
public void column_0_states_default_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_0_states default");
        ContextMarshaller.Marshal(Game, () =>
        _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("default"))
        );
    }
    else _column_0_states.StateMachine.SendEvent(new ParamEvent<string>("default"));
}

public void column_0_statestierUpStates_tierUp_on()
{
    Log.Info("Sending event column_0_statestierUpStates tierUp_on");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_0_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on"))
    );
}
public void column_0_statestierUpStates_tierUp_on_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_0_statestierUpStates tierUp_on");
        ContextMarshaller.Marshal(Game, () =>
        _column_0_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on"))
        );
    }
    else _column_0_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on"));
}

public void column_0_statestierUpStates_tierUp_off()
{
    Log.Info("Sending event column_0_statestierUpStates tierUp_off");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_0_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off"))
    );
}
public void column_0_statestierUpStates_tierUp_off_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_0_statestierUpStates tierUp_off");
        ContextMarshaller.Marshal(Game, () =>
        _column_0_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off"))
        );
    }
    else _column_0_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off"));
}

public void column_0_statesVIPtierStates_on()
{
    Log.Info("Sending event column_0_statesVIPtierStates on");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_0_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on"))
    );
}
public void column_0_statesVIPtierStates_on_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_0_statesVIPtierStates on");
        ContextMarshaller.Marshal(Game, () =>
        _column_0_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on"))
        );
    }
    else _column_0_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on"));
}

public void column_0_statesVIPtierStates_off()
{
    Log.Info("Sending event column_0_statesVIPtierStates off");
    ContextMarshaller.MarshalAsync(Game, () =>
    _column_0_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off"))
    );
}
public void column_0_statesVIPtierStates_off_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event column_0_statesVIPtierStates off");
        ContextMarshaller.Marshal(Game, () =>
        _column_0_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off"))
        );
    }
    else _column_0_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off"));
}

public void tooltipCopied_tooltip_show()
{
    Log.Info("Sending event tooltipCopied tooltip_show");
    ContextMarshaller.MarshalAsync(Game, () =>
    _tooltipCopied.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"))
    );
}
public void tooltipCopied_tooltip_show_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event tooltipCopied tooltip_show");
        ContextMarshaller.Marshal(Game, () =>
        _tooltipCopied.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"))
        );
    }
    else _tooltipCopied.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
}

public void tooltipCopied_tooltip_default()
{
    Log.Info("Sending event tooltipCopied tooltip_default");
    ContextMarshaller.MarshalAsync(Game, () =>
    _tooltipCopied.StateMachine.SendEvent(new ParamEvent<string>("tooltip_default"))
    );
}
public void tooltipCopied_tooltip_default_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event tooltipCopied tooltip_default");
        ContextMarshaller.Marshal(Game, () =>
        _tooltipCopied.StateMachine.SendEvent(new ParamEvent<string>("tooltip_default"))
        );
    }
    else _tooltipCopied.StateMachine.SendEvent(new ParamEvent<string>("tooltip_default"));
}

public void CloseBtn_hover()
{
    Log.Info("Sending event CloseBtn hover");
    ContextMarshaller.MarshalAsync(Game, () =>
    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"))
    );
}
public void CloseBtn_hover_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event CloseBtn hover");
        ContextMarshaller.Marshal(Game, () =>
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"))
        );
    }
    else _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));
}

public void CloseBtn_hide()
{
    Log.Info("Sending event CloseBtn hide");
    ContextMarshaller.MarshalAsync(Game, () =>
    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"))
    );
}
public void CloseBtn_hide_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event CloseBtn hide");
        ContextMarshaller.Marshal(Game, () =>
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"))
        );
    }
    else _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
}

public void CloseBtn_up()
{
    Log.Info("Sending event CloseBtn up");
    ContextMarshaller.MarshalAsync(Game, () =>
    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))
    );
}
public void CloseBtn_up_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event CloseBtn up");
        ContextMarshaller.Marshal(Game, () =>
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))
        );
    }
    else _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
}

public void EditBtn_hide()
{
    Log.Info("Sending event EditBtn hide");
    ContextMarshaller.MarshalAsync(Game, () =>
    _editBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"))
    );
}
#endregion
    }
}
