/*
 * Wraps a loaded scene-graph node as a panel view: the constructor adopts the node as a child,
 * finds a fixed set of named descendants, and stores them in protected fields that read-only
 * properties expose. The control methods each send one string event to one of those nodes' state
 * machines, either queued through ContextMarshaller.MarshalAsync, passed through
 * ContextMarshaller.Marshal, or sent directly on the calling thread. Clicks on the two button
 * nodes are forwarded as the parameterless BoostBtnClicked and arrowBtnClicked events. Dispose
 * removes those click handlers before the base class disposes the node tree.
 */
using System;
using Pulse.Scene;
using Pulse.Audio;
using Pulse;
using Pulse.Events;
using Pulse.Resource;
using Solrivex.Common.View;
using Solrivex.Common;
using MetroLog;
using System.Diagnostics;
using Solrivex.Features;


namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
/// <summary>
/// Base view for the wheel panel; subclasses inherit the located nodes through protected fields and
/// can override the click hooks.
/// </summary>
public class WheelOfWins_panelViewBase : Node
{
	/// <summary>
	/// Copies the root's BoundingRect before adopting it, so the view covers the same area as the
	/// loaded content. InitializeComponent runs last and throws if any named node is missing, so
	/// construction fails as a whole rather than yielding a view with null fields.
	/// </summary>
	public WheelOfWins_panelViewBase(Node root) : base(root.Game, root.ContentManager)
{
		Log.Trace("Constructor");
		BoundingRect = root.BoundingRect;
		AddChild(root);
		InitializeComponent(root);
}

	/// <summary>
	/// Only adds a trace line; all initialization work stays in the base Node.
	/// </summary>
	protected override void OnInitialize()
{
		Log.Trace("OnInitialize");
		base.OnInitialize();
}

	/// <summary>
	/// Mirrors OnInitialize: traces and defers to the base class.
	/// </summary>
	protected override void OnDeinitialize()
{
		Log.Trace("OnDeinitialize");
		base.OnDeinitialize();
}

    /// <summary>
    /// Each lookup starts from a node found earlier, and the indentation follows that nesting:
    /// Modes, then panelModes under it, then tooltip, WinHolder, timerStates and BoostBtn under
    /// panelModes, and so on down to TurboTimer and counterValue. The wheel is searched under the
    /// boost button, and arrowBtn under Modes rather than panelModes. The first failed lookup
    /// throws ViewVerificationException naming that field and leaves every later field null. Click
    /// handlers are attached only after every lookup has succeeded, so a failed lookup never leaves
    /// a subscription behind.
    /// </summary>
    private void InitializeComponent(Node root)
{
        _root = root;
        _modes = _root.BfSearch<Node>("Modes");
        if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _panelModes = _modes.BfSearch<Node>("panelModes");
            if (_panelModes == null) throw new ViewVerificationException("Can not find field _panelModes");
                _tooltip = _panelModes.BfSearch<Node>("tooltip");
                if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");
                _winHolder = _panelModes.BfSearch<Node>("WinHolder");
                if (_winHolder == null) throw new ViewVerificationException("Can not find field _winHolder");
                _timerStates = _panelModes.BfSearch<Node>("timerStates");
                if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
                    _timerColors = _timerStates.BfSearch<Node>("TimerColors");
                    if (_timerColors == null) throw new ViewVerificationException("Can not find field _timerColors");
                        _turboTimer = _timerColors.BfSearch<BitmapTextNode>("TurboTimer");
                        if (_turboTimer == null) throw new ViewVerificationException("Can not find field _turboTimer");
                _boostBtn = _panelModes.BfSearch<ButtonNode>("BoostBtn");
                if (_boostBtn == null) throw new ViewVerificationException("Can not find field _boostBtn");
                    _spinStates = _boostBtn.BfSearch<Node>("spinStates");
                    if (_spinStates == null) throw new ViewVerificationException("Can not find field _spinStates");
                        _counterValue = _spinStates.BfSearch<BitmapTextNode>("counterValue");
                        if (_counterValue == null) throw new ViewVerificationException("Can not find field _counterValue");
                _wheel = _boostBtn.BfSearch<Node>("wheel");
                if (_wheel == null) throw new ViewVerificationException("Can not find field _wheel");
            _arrowBtn = _modes.BfSearch<ButtonNode>("arrowBtn");
            if (_arrowBtn == null) throw new ViewVerificationException("Can not find field _arrowBtn");
        _boostBtn.Clicked += OnBoostBtnClicked;
        _arrowBtn.Clicked += OnarrowBtnClicked;
        
        }


    #region Control methods
    /// <summary>
    /// Logs on the caller's thread, then hands the send to MarshalAsync on Game. The lambda reads
    /// _modes when it runs, not when it is queued.
    /// </summary>
    public void Modes_hide()
    {
        Log.Info("Sending event Modes hide");

        ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }

    /// <summary>
    /// With marshal true this logs and goes through ContextMarshaller.Marshal, the counterpart of
    /// the MarshalAsync call used by Modes_hide. With marshal false the event is sent immediately
    /// on the current thread and nothing is logged, so the caller must already be in the context
    /// that owns the node.
    /// </summary>
    public void Modes_hide_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        else
        {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
    }

    /// <summary>
    /// Same pattern as Modes_hide with the event name "minimize_bonus"; what the state machine does
    /// with it depends on its own definition.
    /// </summary>
    public void Modes_minimize_bonus()
    {
        Log.Info("Sending event Modes minimize_bonus");

        ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
    }

    /// <summary>
    /// Same three-way choice as Modes_hide_Sync; only the marshalled branch logs.
    /// </summary>
    public void Modes_minimize_bonus_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event Modes minimize_bonus");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
        }
        else
        {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
        }
    }

    /// <summary>
    /// Queues "minimize" to the Modes state machine through MarshalAsync.
    /// </summary>
    public void Modes_minimize()
    {
        Log.Info("Sending event Modes minimize");

        ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
    }

    /// <summary>
    /// Direct branch skips both the log and the marshaller.
    /// </summary>
    public void Modes_minimize_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event Modes minimize");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
        }
        else
        {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
        }
    }

    /// <summary>
    /// Sends the transition event "minimize_to_minimize_bonus"; the string is passed verbatim, so
    /// it must match the name used in the Modes state machine exactly.
    /// </summary>
    public void Modes_minimize_to_minimize_bonus()
    {
        Log.Info("Sending event Modes minimize_to_minimize_bonus");

        ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
    }

    /// <summary>
    /// Synchronous or direct variant of the call above, chosen by marshal.
    /// </summary>
    public void Modes_minimize_to_minimize_bonus_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event Modes minimize_to_minimize_bonus");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
        }
        else
        {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
        }
    }

    /// <summary>
    /// Queues "maximize" to the Modes state machine.
    /// </summary>
    public void Modes_maximize()
    {
        Log.Info("Sending event Modes maximize");

        ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
    }

    /// <summary>
    /// marshal false assumes the caller is already on the node's context.
    /// </summary>
    public void Modes_maximize_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event Modes maximize");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
        }
        else
        {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
        }
    }

    /// <summary>
    /// Queues "maximize_bonus" to the Modes state machine.
    /// </summary>
    public void Modes_maximize_bonus()
    {
        Log.Info("Sending event Modes maximize_bonus");

        ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
    }

    /// <summary>
    /// Only the marshalled branch writes the Info log.
    /// </summary>
    public void Modes_maximize_bonus_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event Modes maximize_bonus");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
        }
        else
        {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
        }
    }

    /// <summary>
    /// Queues "minimize_bonus_to_minimize", the reverse transition name of
    /// Modes_minimize_to_minimize_bonus.
    /// </summary>
    public void Modes_minimize_bonus_to_minimize()
    {
        Log.Info("Sending event Modes minimize_bonus_to_minimize");

        ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
    }

    /// <summary>
    /// Sync or direct variant chosen by marshal.
    /// </summary>
    public void Modes_minimize_bonus_to_minimize_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event Modes minimize_bonus_to_minimize");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
        }
        else
        {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
        }
    }

    /// <summary>
    /// Queues "default" to the Modes state machine.
    /// </summary>
    public void Modes_default()
    {
        Log.Info("Sending event Modes default");

        ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
    }

    /// <summary>
    /// Direct branch bypasses ContextMarshaller entirely.
    /// </summary>
    public void Modes_default_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        else
        {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }
    }

    /// <summary>
    /// Targets panelModes, the node found under Modes, rather than Modes itself; the event name
    /// carries the "panelModes_" prefix, hence the doubled prefix in the method name.
    /// </summary>
    public void panelModes_panelModes_win()
    {
        Log.Info("Sending event panelModes panelModes_win");

        ContextMarshaller.MarshalAsync(this.Game, () => _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_win")));
    }

    /// <summary>
    /// Sync or direct variant of panelModes_panelModes_win.
    /// </summary>
    public void panelModes_panelModes_win_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event panelModes panelModes_win");
            ContextMarshaller.Marshal(Game, () => _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_win")));
        }
        else
        {
            _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_win"));
        }
    }

    /// <summary>
    /// Queues "panelModes_dis" to the panelModes state machine.
    /// </summary>
    public void panelModes_panelModes_dis()
    {
        Log.Info("Sending event panelModes panelModes_dis");

        ContextMarshaller.MarshalAsync(this.Game, () => _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_dis")));
    }

    /// <summary>
    /// marshal false sends on the current thread without logging.
    /// </summary>
    public void panelModes_panelModes_dis_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event panelModes panelModes_dis");
            ContextMarshaller.Marshal(Game, () => _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_dis")));
        }
        else
        {
            _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_dis"));
        }
    }

    /// <summary>
    /// Queues "panelModes_complete" to the panelModes state machine.
    /// </summary>
    public void panelModes_panelModes_complete()
    {
        Log.Info("Sending event panelModes panelModes_complete");

        ContextMarshaller.MarshalAsync(this.Game, () => _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_complete")));
    }

    /// <summary>
    /// Sync or direct variant, chosen by marshal.
    /// </summary>
    public void panelModes_panelModes_complete_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event panelModes panelModes_complete");
            ContextMarshaller.Marshal(Game, () => _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_complete")));
        }
        else
        {
            _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_complete"));
        }
    }

    /// <summary>
    /// Queues "panelModes_default" to the panelModes state machine.
    /// </summary>
    public void panelModes_panelModes_default()
    {
        Log.Info("Sending event panelModes panelModes_default");

        ContextMarshaller.MarshalAsync(this.Game, () => _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_default")));
    }

    /// <summary>
    /// Only the marshalled branch logs.
    /// </summary>
    public void panelModes_panelModes_default_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event panelModes panelModes_default");
            ContextMarshaller.Marshal(Game, () => _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_default")));
        }
        else
        {
            _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_default"));
        }
    }

    /// <summary>
    /// The tooltip methods all target the single _tooltip node; the show and hide events are
    /// separate strings, so hiding one message means sending its matching Hide event.
    /// </summary>
    public void tooltip_tooltip_goodLuckHide()
    {
        Log.Info("Sending event tooltip tooltip_goodLuckHide");

        ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckHide")));
    }

    /// <summary>
    /// Sync or direct variant of tooltip_tooltip_goodLuckHide.
    /// </summary>
    public void tooltip_tooltip_goodLuckHide_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event tooltip tooltip_goodLuckHide");
            ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckHide")));
        }
        else
        {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckHide"));
        }
    }

    /// <summary>
    /// Queues "tooltip_goodLuckShow" to the tooltip state machine.
    /// </summary>
    public void tooltip_tooltip_goodLuckShow()
    {
        Log.Info("Sending event tooltip tooltip_goodLuckShow");

        ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckShow")));
    }

    /// <summary>
    /// marshal false skips the marshaller and the log.
    /// </summary>
    public void tooltip_tooltip_goodLuckShow_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event tooltip tooltip_goodLuckShow");
            ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckShow")));
        }
        else
        {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckShow"));
        }
    }

    /// <summary>
    /// Queues "tooltip_betHigherShow"; its hide counterpart is tooltip_tooltip_betHigherHide.
    /// </summary>
    public void tooltip_tooltip_betHigherShow()
    {
        Log.Info("Sending event tooltip tooltip_betHigherShow");

        ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherShow")));
    }

    /// <summary>
    /// Sync or direct variant, chosen by marshal.
    /// </summary>
    public void tooltip_tooltip_betHigherShow_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event tooltip tooltip_betHigherShow");
            ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherShow")));
        }
        else
        {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherShow"));
        }
    }

    /// <summary>
    /// Queues "tooltip_spinAvailableShow"; paired with tooltip_tooltip_spinAvailableHide.
    /// </summary>
    public void tooltip_tooltip_spinAvailableShow()
    {
        Log.Info("Sending event tooltip tooltip_spinAvailableShow");

        ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinAvailableShow")));
    }

    /// <summary>
    /// Only the marshalled branch logs.
    /// </summary>
    public void tooltip_tooltip_spinAvailableShow_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event tooltip tooltip_spinAvailableShow");
            ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinAvailableShow")));
        }
        else
        {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinAvailableShow"));
        }
    }

    /// <summary>
    /// Queues "tooltip_betHigherHide" to the tooltip state machine.
    /// </summary>
    public void tooltip_tooltip_betHigherHide()
    {
        Log.Info("Sending event tooltip tooltip_betHigherHide");

        ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherHide")));
    }

    /// <summary>
    /// Direct branch requires the caller to be on the node's context.
    /// </summary>
    public void tooltip_tooltip_betHigherHide_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event tooltip tooltip_betHigherHide");
            ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherHide")));
        }
        else
        {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherHide"));
        }
    }

    /// <summary>
    /// Queues "tooltip_spinHide"; paired with tooltip_tooltip_spinShow.
    /// </summary>
    public void tooltip_tooltip_spinHide()
    {
        Log.Info("Sending event tooltip tooltip_spinHide");

        ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinHide")));
    }

    /// <summary>
    /// Sync or direct variant, chosen by marshal.
    /// </summary>
    public void tooltip_tooltip_spinHide_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event tooltip tooltip_spinHide");
            ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinHide")));
        }
        else
        {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinHide"));
        }
    }

    /// <summary>
    /// Queues "tooltip_notMaxBetHide"; paired with tooltip_tooltip_notMaxBetShow.
    /// </summary>
    public void tooltip_tooltip_notMaxBetHide()
    {
        Log.Info("Sending event tooltip tooltip_notMaxBetHide");

        ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_notMaxBetHide")));
    }

    /// <summary>
    /// marshal false sends immediately without logging.
    /// </summary>
    public void tooltip_tooltip_notMaxBetHide_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event tooltip tooltip_notMaxBetHide");
            ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_notMaxBetHide")));
        }
        else
        {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_notMaxBetHide"));
        }
    }

    /// <summary>
    /// Queues "tooltip_notMaxBetShow" to the tooltip state machine.
    /// </summary>
    public void tooltip_tooltip_notMaxBetShow()
    {
        Log.Info("Sending event tooltip tooltip_notMaxBetShow");

        ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_notMaxBetShow")));
    }

    /// <summary>
    /// Sync or direct variant, chosen by marshal.
    /// </summary>
    public void tooltip_tooltip_notMaxBetShow_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event tooltip tooltip_notMaxBetShow");
            ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_notMaxBetShow")));
        }
        else
        {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_notMaxBetShow"));
        }
    }

    /// <summary>
    /// Queues "tooltip_spinShow" to the tooltip state machine.
    /// </summary>
    public void tooltip_tooltip_spinShow()
    {
        Log.Info("Sending event tooltip tooltip_spinShow");

        ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinShow")));
    }

    /// <summary>
    /// Only the marshalled branch logs.
    /// </summary>
    public void tooltip_tooltip_spinShow_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event tooltip tooltip_spinShow");
            ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinShow")));
        }
        else
        {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinShow"));
        }
    }

    /// <summary>
    /// Queues "tooltip_spinAvailableHide" to the tooltip state machine.
    /// </summary>
    public void tooltip_tooltip_spinAvailableHide()
    {
        Log.Info("Sending event tooltip tooltip_spinAvailableHide");

        ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinAvailableHide")));
    }

    /// <summary>
    /// Sync or direct variant, chosen by marshal.
    /// </summary>
    public void tooltip_tooltip_spinAvailableHide_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event tooltip tooltip_spinAvailableHide");
            ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinAvailableHide")));
        }
        else
        {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinAvailableHide"));
        }
    }

    /// <summary>
    /// Queues "tooltip_empty", the one tooltip event that is not part of a show and hide pair.
    /// </summary>
    public void tooltip_tooltip_empty()
    {
        Log.Info("Sending event tooltip tooltip_empty");

        ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
    }

    /// <summary>
    /// Direct branch bypasses ContextMarshaller.
    /// </summary>
    public void tooltip_tooltip_empty_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event tooltip tooltip_empty");
            ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
        }
        else
        {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
        }
    }

    /// <summary>
    /// Targets timerStates, the parent of TimerColors; its events carry a "timer_" prefix instead
    /// of the node name.
    /// </summary>
    public void timerStates_timer_blink()
    {
        Log.Info("Sending event timerStates timer_blink");

        ContextMarshaller.MarshalAsync(this.Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
    }

    /// <summary>
    /// Sync or direct variant of timerStates_timer_blink.
    /// </summary>
    public void timerStates_timer_blink_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event timerStates timer_blink");
            ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
        }
        else
        {
            _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink"));
        }
    }

    /// <summary>
    /// Queues "timer_regular" to the timerStates state machine.
    /// </summary>
    public void timerStates_timer_regular()
    {
        Log.Info("Sending event timerStates timer_regular");

        ContextMarshaller.MarshalAsync(this.Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular")));
    }

    /// <summary>
    /// marshal false sends on the current thread without logging.
    /// </summary>
    public void timerStates_timer_regular_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event timerStates timer_regular");
            ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular")));
        }
        else
        {
            _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular"));
        }
    }

    /// <summary>
    /// The TimerColors methods send bare colour names ("green", "red", "yellow", "white") to the
    /// node above TurboTimer; they act on a different state machine from the timer_ events.
    /// </summary>
    public void TimerColors_green()
    {
        Log.Info("Sending event TimerColors green");

        ContextMarshaller.MarshalAsync(this.Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("green")));
    }

    /// <summary>
    /// Sync or direct variant of TimerColors_green.
    /// </summary>
    public void TimerColors_green_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event TimerColors green");
            ContextMarshaller.Marshal(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("green")));
        }
        else
        {
            _timerColors.StateMachine.SendEvent(new ParamEvent<string>("green"));
        }
    }

    /// <summary>
    /// Queues "red" to the TimerColors state machine.
    /// </summary>
    public void TimerColors_red()
    {
        Log.Info("Sending event TimerColors red");

        ContextMarshaller.MarshalAsync(this.Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("red")));
    }

    /// <summary>
    /// Only the marshalled branch logs.
    /// </summary>
    public void TimerColors_red_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event TimerColors red");
            ContextMarshaller.Marshal(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("red")));
        }
        else
        {
            _timerColors.StateMachine.SendEvent(new ParamEvent<string>("red"));
        }
    }

    /// <summary>
    /// Queues "yellow" to the TimerColors state machine.
    /// </summary>
    public void TimerColors_yellow()
    {
        Log.Info("Sending event TimerColors yellow");

        ContextMarshaller.MarshalAsync(this.Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow")));
    }

    /// <summary>
    /// Sync or direct variant, chosen by marshal.
    /// </summary>
    public void TimerColors_yellow_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event TimerColors yellow");
            ContextMarshaller.Marshal(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow")));
        }
        else
        {
            _timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow"));
        }
    }

    /// <summary>
    /// Queues "white" to the TimerColors state machine.
    /// </summary>
    public void TimerColors_white()
    {
        Log.Info("Sending event TimerColors white");

        ContextMarshaller.MarshalAsync(this.Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("white")));
    }

    /// <summary>
    /// Direct branch requires the caller to be on the node's context.
    /// </summary>
    public void TimerColors_white_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event TimerColors white");
            ContextMarshaller.Marshal(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("white")));
        }
        else
        {
            _timerColors.StateMachine.SendEvent(new ParamEvent<string>("white"));
        }
    }

    /// <summary>
    /// Sends to the boost button's own state machine; these events are sent through SendEvent and
    /// are separate from its Clicked event, which this class forwards as BoostBtnClicked.
    /// </summary>
    public void BoostBtn_upComplete()
    {
        Log.Info("Sending event BoostBtn upComplete");

        ContextMarshaller.MarshalAsync(this.Game, () => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("upComplete")));
    }

    /// <summary>
    /// Sync or direct variant of BoostBtn_upComplete.
    /// </summary>
    public void BoostBtn_upComplete_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event BoostBtn upComplete");
            ContextMarshaller.Marshal(Game, () => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("upComplete")));
        }
        else
        {
            _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("upComplete"));
        }
    }

    /// <summary>
    /// Queues "up" to the boost button. arrowBtn_up sends the same string to a different node.
    /// </summary>
    public void BoostBtn_up()
    {
        Log.Info("Sending event BoostBtn up");

        ContextMarshaller.MarshalAsync(this.Game, () => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
    }

    /// <summary>
    /// marshal false skips the marshaller and the log.
    /// </summary>
    public void BoostBtn_up_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event BoostBtn up");
            ContextMarshaller.Marshal(Game, () => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        else
        {
            _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }
    }

    /// <summary>
    /// Queues "play_sound" to the boost button's state machine; this method does not play the sound
    /// itself.
    /// </summary>
    public void BoostBtn_play_sound()
    {
        Log.Info("Sending event BoostBtn play_sound");

        ContextMarshaller.MarshalAsync(this.Game, () => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
    }

    /// <summary>
    /// Sync or direct variant, chosen by marshal.
    /// </summary>
    public void BoostBtn_play_sound_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event BoostBtn play_sound");
            ContextMarshaller.Marshal(Game, () => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }
        else
        {
            _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
        }
    }

    /// <summary>
    /// Queues "stop_sound", the counterpart of BoostBtn_play_sound.
    /// </summary>
    public void BoostBtn_stop_sound()
    {
        Log.Info("Sending event BoostBtn stop_sound");

        ContextMarshaller.MarshalAsync(this.Game, () => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
    }

    /// <summary>
    /// Only the marshalled branch logs.
    /// </summary>
    public void BoostBtn_stop_sound_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event BoostBtn stop_sound");
            ContextMarshaller.Marshal(Game, () => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }
        else
        {
            _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
        }
    }

    /// <summary>
    /// Targets spinStates, the node under the boost button that holds counterValue.
    /// </summary>
    public void spinStates_spinStates_counter()
    {
        Log.Info("Sending event spinStates spinStates_counter");

        ContextMarshaller.MarshalAsync(this.Game, () => _spinStates.StateMachine.SendEvent(new ParamEvent<string>("spinStates_counter")));
    }

    /// <summary>
    /// Sync or direct variant of spinStates_spinStates_counter.
    /// </summary>
    public void spinStates_spinStates_counter_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event spinStates spinStates_counter");
            ContextMarshaller.Marshal(Game, () => _spinStates.StateMachine.SendEvent(new ParamEvent<string>("spinStates_counter")));
        }
        else
        {
            _spinStates.StateMachine.SendEvent(new ParamEvent<string>("spinStates_counter"));
        }
    }

    /// <summary>
    /// Queues "spinStates_counter_add"; the text of counterValue is not changed here and must be
    /// set separately through CounterValue.
    /// </summary>
    public void spinStates_spinStates_counter_add()
    {
        Log.Info("Sending event spinStates spinStates_counter_add");

        ContextMarshaller.MarshalAsync(this.Game, () => _spinStates.StateMachine.SendEvent(new ParamEvent<string>("spinStates_counter_add")));
    }

    /// <summary>
    /// Direct branch bypasses ContextMarshaller.
    /// </summary>
    public void spinStates_spinStates_counter_add_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event spinStates spinStates_counter_add");
            ContextMarshaller.Marshal(Game, () => _spinStates.StateMachine.SendEvent(new ParamEvent<string>("spinStates_counter_add")));
        }
        else
        {
            _spinStates.StateMachine.SendEvent(new ParamEvent<string>("spinStates_counter_add"));
        }
    }

    /// <summary>
    /// Queues "spinStates_spin" to the spinStates state machine.
    /// </summary>
    public void spinStates_spinStates_spin()
    {
        Log.Info("Sending event spinStates spinStates_spin");

        ContextMarshaller.MarshalAsync(this.Game, () => _spinStates.StateMachine.SendEvent(new ParamEvent<string>("spinStates_spin")));
    }

    /// <summary>
    /// Sync or direct variant, chosen by marshal.
    /// </summary>
    public void spinStates_spinStates_spin_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event spinStates spinStates_spin");
            ContextMarshaller.Marshal(Game, () => _spinStates.StateMachine.SendEvent(new ParamEvent<string>("spinStates_spin")));
        }
        else
        {
            _spinStates.StateMachine.SendEvent(new ParamEvent<string>("spinStates_spin"));
        }
    }

    /// <summary>
    /// Targets the wheel node found under the boost button.
    /// </summary>
    public void wheel_wheel_rotate()
    {
        Log.Info("Sending event wheel wheel_rotate");

        ContextMarshaller.MarshalAsync(this.Game, () => _wheel.StateMachine.SendEvent(new ParamEvent<string>("wheel_rotate")));
    }

    /// <summary>
    /// marshal false sends immediately without logging.
    /// </summary>
    public void wheel_wheel_rotate_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event wheel wheel_rotate");
            ContextMarshaller.Marshal(Game, () => _wheel.StateMachine.SendEvent(new ParamEvent<string>("wheel_rotate")));
        }
        else
        {
            _wheel.StateMachine.SendEvent(new ParamEvent<string>("wheel_rotate"));
        }
    }

    /// <summary>
    /// Queues "wheel_default" to the wheel's state machine.
    /// </summary>
    public void wheel_wheel_default()
    {
        Log.Info("Sending event wheel wheel_default");

        ContextMarshaller.MarshalAsync(this.Game, () => _wheel.StateMachine.SendEvent(new ParamEvent<string>("wheel_default")));
    }

    /// <summary>
    /// Sync or direct variant, chosen by marshal.
    /// </summary>
    public void wheel_wheel_default_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event wheel wheel_default");
            ContextMarshaller.Marshal(Game, () => _wheel.StateMachine.SendEvent(new ParamEvent<string>("wheel_default")));
        }
        else
        {
            _wheel.StateMachine.SendEvent(new ParamEvent<string>("wheel_default"));
        }
    }

    /// <summary>
    /// Queues "up2" to the arrow button, which was found under Modes, not under panelModes.
    /// </summary>
    public void arrowBtn_up2()
    {
        Log.Info("Sending event arrowBtn up2");

        ContextMarshaller.MarshalAsync(this.Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
    }

    /// <summary>
    /// Only the marshalled branch logs.
    /// </summary>
    public void arrowBtn_up2_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event arrowBtn up2");
            ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
        }
        else
        {
            _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
        }
    }

    /// <summary>
    /// Queues "dis" to the arrow button; panelModes uses the distinct name "panelModes_dis".
    /// </summary>
    public void arrowBtn_dis()
    {
        Log.Info("Sending event arrowBtn dis");

        ContextMarshaller.MarshalAsync(this.Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    }

    /// <summary>
    /// Sync or direct variant, chosen by marshal.
    /// </summary>
    public void arrowBtn_dis_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event arrowBtn dis");
            ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        else
        {
            _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }
    }

    /// <summary>
    /// Queues "up" to the arrow button's state machine.
    /// </summary>
    public void arrowBtn_up()
    {
        Log.Info("Sending event arrowBtn up");

        ContextMarshaller.MarshalAsync(this.Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
    }

    /// <summary>
    /// Direct branch requires the caller to be on the node's context.
    /// </summary>
    public void arrowBtn_up_Sync(bool marshal = true) 
    {
        if (marshal)
        {
            Log.Info("Sending event arrowBtn up");
            ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        else
        {
            _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }
    }

    #endregion


	/// <summary>
	/// Attached to _boostBtn.Clicked in InitializeComponent. An override that skips the base call
	/// stops BoostBtnClicked from firing. With no subscribers it only logs.
	/// </summary>
	protected virtual void OnBoostBtnClicked()
{
		Log.Info("BoostBtnClicked");
		if (BoostBtnClicked != null) BoostBtnClicked();;
}

	/// <summary>
	/// Same forwarding as OnBoostBtnClicked, for the arrow button's Clicked event.
	/// </summary>
	protected virtual void OnarrowBtnClicked()
{
		Log.Info("arrowBtnClicked");
		if (arrowBtnClicked != null) arrowBtnClicked();;
}

	/// <summary>
	/// Raised with no arguments; subscribers learn only that the boost button was clicked.
	/// </summary>
	public event Action BoostBtnClicked;

	/// <summary>
	/// Raised by OnarrowBtnClicked with no arguments.
	/// </summary>
	public event Action arrowBtnClicked;

	/// <summary>
	/// Unhooks the click handlers whether disposing is true or false. The null checks cover fields
	/// that were never assigned, and removing a handler that was never added leaves the event
	/// unchanged.
	/// </summary>
	protected override void Dispose(bool disposing)
{
		Log.Trace("Dispose");
		if (_boostBtn != null) _boostBtn.Clicked -= OnBoostBtnClicked;
		if (_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;
		base.Dispose(disposing);
}

    /// <summary>
    /// Static, so every instance and every subclass logs under this same fixed name.
    /// </summary>
    static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WheelOfWins_panelViewBase");
//  protected fields
    protected Node _root;
    /// <summary>
    /// Fields are assigned only in InitializeComponent and are all non-null once the constructor
    /// returns; subclasses read them directly.
    /// </summary>
    protected Node _modes;
    /// <summary>
    /// Found under _modes; target of the panelModes_ events.
    /// </summary>
    protected Node _panelModes;
    /// <summary>
    /// Found under _panelModes; receives all tooltip_ events.
    /// </summary>
    protected Node _tooltip;
    /// <summary>
    /// Located and verified like the others, but no control method sends events to it.
    /// </summary>
    protected Node _winHolder;
    /// <summary>
    /// Found under _panelModes; parent of _timerColors.
    /// </summary>
    protected Node _timerStates;
    /// <summary>
    /// Found under _timerStates; receives the colour events.
    /// </summary>
    protected Node _timerColors;
    /// <summary>
    /// Text node found under _timerColors.
    /// </summary>
    protected BitmapTextNode _turboTimer;
    /// <summary>
    /// Its Clicked event is subscribed during construction and released in Dispose.
    /// </summary>
    protected ButtonNode _boostBtn;
    /// <summary>
    /// Found under _boostBtn; parent of _counterValue.
    /// </summary>
    protected Node _spinStates;
    /// <summary>
    /// Text node found under _spinStates.
    /// </summary>
    protected BitmapTextNode _counterValue;
    /// <summary>
    /// Found under _boostBtn, not under _panelModes.
    /// </summary>
    protected Node _wheel;
    /// <summary>
    /// Found under _modes; its Clicked event is forwarded as arrowBtnClicked.
    /// </summary>
    protected ButtonNode _arrowBtn;
//  properties
    public Node SceneRoot => _root;
    /// <summary>
    /// Each property returns the same node instance that is stored in its field, so changes made
    /// through a property affect the live scene.
    /// </summary>
    public Node Modes => _modes;
    /// <summary>
    /// Read-only view of _panelModes.
    /// </summary>
    public Node PanelModes => _panelModes;
    /// <summary>
    /// Read-only view of _tooltip.
    /// </summary>
    public Node Tooltip => _tooltip;
    /// <summary>
    /// Read-only view of _winHolder.
    /// </summary>
    public Node WinHolder => _winHolder;
    /// <summary>
    /// Read-only view of _timerStates.
    /// </summary>
    public Node TimerStates => _timerStates;
    /// <summary>
    /// Read-only view of _timerColors.
    /// </summary>
    public Node TimerColors => _timerColors;
    /// <summary>
    /// Read-only view of _turboTimer.
    /// </summary>
    public BitmapTextNode TurboTimer => _turboTimer;
    /// <summary>
    /// Read-only view of _boostBtn; subscribing to its Clicked event directly bypasses
    /// OnBoostBtnClicked.
    /// </summary>
    public ButtonNode BoostBtn => _boostBtn;
    /// <summary>
    /// Read-only view of _spinStates.
    /// </summary>
    public Node SpinStates => _spinStates;
    /// <summary>
    /// Read-only view of _counterValue.
    /// </summary>
    public BitmapTextNode CounterValue => _counterValue;
    /// <summary>
    /// Read-only view of _wheel.
    /// </summary>
    public Node Wheel => _wheel;
    /// <summary>
    /// Read-only view of _arrowBtn; subscribing to its Clicked event directly bypasses
    /// OnarrowBtnClicked.
    /// </summary>
    public ButtonNode ArrowBtn => _arrowBtn;
}
}
