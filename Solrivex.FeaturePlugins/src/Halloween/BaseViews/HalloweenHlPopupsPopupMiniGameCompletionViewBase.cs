/*
 * Wraps a loaded scene tree in a Node that copies the tree's bounds, finds five named parts under
 * its Modes node and exposes them as read-only properties, throwing ViewVerificationException when
 * any part is missing. Callers send fixed string events to the parts' state machines, either
 * through ContextMarshaller or directly. The share check box and OK button clicks are relayed as
 * ShareChbClicked and okBtnClicked until Dispose detaches them.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;
using Solrivex.Common.View;


namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{

public class HalloweenHlPopupsPopupMiniGameCompletionViewBase : Node
{
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<HalloweenHlPopupsPopupMiniGameCompletionViewBase>();

    protected Node     _root;
    protected Node     _modes;
    protected CheckBoxNode     _shareChb;
    protected ButtonNode     _okBtn;
    protected BitmapTextNode     _prizeTxt;
    /// <summary>
    /// Found under Modes like the other parts and exposed through Ghost; nothing in this class uses
    /// it after the lookup.
    /// </summary>
    protected RenderTargetOutputNode     _ghost;

    public event Action ShareChbClicked;
    public event Action okBtnClicked;

    /// <summary>
    /// Returns the tree that was passed in, not this wrapper node.
    /// </summary>
    public Node SceneRoot
    {
        get { return _root; }
    }

    public Node Modes
    {
        get { return _modes; }
    }

    public CheckBoxNode ShareChb
    {
        get { return _shareChb; }
    }

    public ButtonNode OkBtn
    {
        get { return _okBtn; }
    }

    public BitmapTextNode PrizeTxt
    {
        get { return _prizeTxt; }
    }

    public RenderTargetOutputNode Ghost
    {
        get { return _ghost; }
    }

    /// <summary>
    /// root supplies the Game and ContentManager for the base, so it must not be null. The tree is
    /// attached before the lookups, so a missing part throws after the tree is already a child.
    /// </summary>
    public HalloweenHlPopupsPopupMiniGameCompletionViewBase(Node root) : base(root.Game, root.ContentManager)
    {
        Log.Trace("Constructor");

        BoundingRect = root.BoundingRect;
        AddChild(root);

        InitializeComponent(root);
    }

    protected override void OnInitialize()
    {
        Log.Trace("OnInitialize");
        base.OnInitialize();
    }

    protected override void OnDeinitialize()
    {
        Log.Trace("OnDeinitialize");
        base.OnDeinitialize();
    }

    /// <summary>
    /// Every part after Modes is searched inside Modes, including PrizeTxt, which sits directly
    /// under Modes here rather than under a separate prize-state node. Any failed lookup throws
    /// before the Clicked handlers are attached.
    /// </summary>
    private void InitializeComponent(Node root)
    {
        _root = root;
        _modes = _root.BfSearch<Node>("Modes");
        if (_modes == null) { throw new ViewVerificationException("Can not find field _modes"); }
        _shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
        if (_shareChb == null) { throw new ViewVerificationException("Can not find field _shareChb"); }
        _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
        if (_okBtn == null) { throw new ViewVerificationException("Can not find field _okBtn"); }
        _prizeTxt = _modes.BfSearch<BitmapTextNode>("PrizeTxt");
        if (_prizeTxt == null) { throw new ViewVerificationException("Can not find field _prizeTxt"); }
        _ghost = _modes.BfSearch<RenderTargetOutputNode>("ghost");
        if (_ghost == null) { throw new ViewVerificationException("Can not find field _ghost"); }


        _shareChb.Clicked += OnShareChbClicked;
        _okBtn.Clicked += OnokBtnClicked;
    }

    #region StateMachine Controllers


    /// <summary>
    /// The plain form logs and hands the send to ContextMarshaller.MarshalAsync with Game. Each
    /// _Sync form uses ContextMarshaller.Marshal, or, with marshal false, calls SendEvent at once
    /// on the caller's thread with no log line.
    /// </summary>
    public void Modes_show()
    {
        Log.Info("Sending event Modes show");
        ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
    }

    public void Modes_show_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        else
        {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
        }
    }

    public void Modes_hide()
    {
        Log.Info("Sending event Modes hide");
        ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }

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

    public void ShareChb_up()
    {
        Log.Info("Sending event ShareChb up");
        ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
    }

    public void ShareChb_up_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event ShareChb up");
            ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        else
        {
            _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }
    }

    public void ShareChb_hide()
    {
        Log.Info("Sending event ShareChb hide");
        ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }

    public void ShareChb_hide_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event ShareChb hide");
            ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        else
        {
            _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
    }

    /// <summary>
    /// The OK button only gets sound events here, play_sound and stop_sound, sent like any other
    /// state machine event.
    /// </summary>
    public void okBtn_play_sound()
    {
        Log.Info("Sending event okBtn play_sound");
        ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
    }

    public void okBtn_play_sound_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event okBtn play_sound");
            ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }
        else
        {
            _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
        }
    }

    public void okBtn_stop_sound()
    {
        Log.Info("Sending event okBtn stop_sound");
        ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
    }

    public void okBtn_stop_sound_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event okBtn stop_sound");
            ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }
        else
        {
            _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
        }
    }

    #endregion

    #region Event Raising

    /// <summary>
    /// Raises only when there are subscribers, and an override that skips base stops the public
    /// event.
    /// </summary>
    protected virtual void OnShareChbClicked()
    {
        Log.Info("ShareChbClicked");
        if (ShareChbClicked != null)
        {
            ShareChbClicked();
        }
    }

    /// <summary>
    /// Same pattern for the OK button's Clicked relay.
    /// </summary>
    protected virtual void OnokBtnClicked()
    {
        Log.Info("okBtnClicked");
        if (okBtnClicked != null)
        {
            okBtnClicked();
        }
    }

    #endregion

    /// <summary>
    /// Unsubscribing before base.Dispose detaches the view from both controls. The null checks
    /// allow Dispose when the fields were never assigned.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        Log.Trace("Dispose");

        if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
        if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;

        base.Dispose(disposing);
    }
}
}
