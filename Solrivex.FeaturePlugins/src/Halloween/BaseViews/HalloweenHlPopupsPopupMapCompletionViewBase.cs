/*
 * Wraps a loaded scene tree in a Node that takes on the tree's bounds, finds the popup's named
 * parts and exposes them as read-only properties. Construction fails with
 * ViewVerificationException as soon as any expected part is absent, so a view that gets built has
 * every field set. Callers drive the parts by sending fixed string events to their state machines,
 * either through ContextMarshaller or directly. User input comes back through ShareChbClicked and
 * collectBtnClicked, which relay the check box's and button's Clicked events until Dispose
 * detaches them.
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

public class HalloweenHlPopupsPopupMapCompletionViewBase : Node
{
    /// <summary>
    /// Shared by every instance: Trace marks the lifecycle steps, while Info marks each marshalled
    /// event send and each relayed click.
    /// </summary>
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<HalloweenHlPopupsPopupMapCompletionViewBase>();

    /// <summary>
    /// _root holds the tree given to the constructor, and the other fields are the parts found
    /// inside it; all of them are assigned once, in InitializeComponent.
    /// </summary>
    protected Node     _root;
    protected Node     _modes;
    protected CheckBoxNode     _shareChb;
    protected ButtonNode     _collectBtn;
    protected Node     _prizeStates;
    protected BitmapTextNode     _fsTxt;
    protected BitmapTextNode     _prizeTxt;

    /// <summary>
    /// Raised by the protected On… methods further down, which subclasses can override to change or
    /// suppress the relay.
    /// </summary>
    public event Action ShareChbClicked;
    public event Action collectBtnClicked;

    /// <summary>
    /// Returns the tree that was passed in, not this wrapper node that holds it as a child.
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

    public ButtonNode CollectBtn
    {
        get { return _collectBtn; }
    }

    public Node PrizeStates
    {
        get { return _prizeStates; }
    }

    public BitmapTextNode FsTxt
    {
        get { return _fsTxt; }
    }

    public BitmapTextNode PrizeTxt
    {
        get { return _prizeTxt; }
    }

    /// <summary>
    /// The base is built from the tree's own Game and ContentManager, so root must not be null. The
    /// bounds are copied and the tree is attached before the lookups run, so a missing part throws
    /// after the tree is already a child of this node.
    /// </summary>
    public HalloweenHlPopupsPopupMapCompletionViewBase(Node root) : base(root.Game, root.ContentManager)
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
    /// Lookups are nested: Modes is searched from the root; ShareChb, collectBtn and PrizeStates
    /// are searched inside Modes; FsTxt and PrizeTxt are searched inside PrizeStates. Moving a node
    /// out from under its expected parent in the scene therefore breaks construction. The Clicked
    /// handlers are attached only after every lookup has passed.
    /// </summary>
    private void InitializeComponent(Node root)
    {
        _root = root;
        _modes = _root.BfSearch<Node>("Modes");
        if (_modes == null) { throw new ViewVerificationException("Can not find field _modes"); }
        _shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
        if (_shareChb == null) { throw new ViewVerificationException("Can not find field _shareChb"); }
        _collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");
        if (_collectBtn == null) { throw new ViewVerificationException("Can not find field _collectBtn"); }
        _prizeStates = _modes.BfSearch<Node>("PrizeStates");
        if (_prizeStates == null) { throw new ViewVerificationException("Can not find field _prizeStates"); }
        _fsTxt = _prizeStates.BfSearch<BitmapTextNode>("FsTxt");
        if (_fsTxt == null) { throw new ViewVerificationException("Can not find field _fsTxt"); }
        _prizeTxt = _prizeStates.BfSearch<BitmapTextNode>("PrizeTxt");
        if (_prizeTxt == null) { throw new ViewVerificationException("Can not find field _prizeTxt"); }


        _shareChb.Clicked += OnShareChbClicked;
        _collectBtn.Clicked += OncollectBtnClicked;
    }

    #region StateMachine Controllers


    /// <summary>
    /// Each method pair below sends one fixed string event to one part's state machine. The plain
    /// form logs, then hands the send to ContextMarshaller.MarshalAsync with this view's Game. The
    /// _Sync form uses ContextMarshaller.Marshal instead, or, when marshal is false, calls
    /// SendEvent straight away on the caller's thread and writes no log line.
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
    /// up2 and up are distinct event names for the collect button's state machine, and each string
    /// is passed exactly as written.
    /// </summary>
    public void collectBtn_up2()
    {
        Log.Info("Sending event collectBtn up2");
        ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
    }

    public void collectBtn_up2_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event collectBtn up2");
            ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
        }
        else
        {
            _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
        }
    }

    public void collectBtn_up()
    {
        Log.Info("Sending event collectBtn up");
        ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
    }

    public void collectBtn_up_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event collectBtn up");
            ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        else
        {
            _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }
    }

    /// <summary>
    /// Sound control uses the same path as the visual events: play_sound and stop_sound are
    /// ordinary state machine events on the button.
    /// </summary>
    public void collectBtn_play_sound()
    {
        Log.Info("Sending event collectBtn play_sound");
        ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
    }

    public void collectBtn_play_sound_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event collectBtn play_sound");
            ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }
        else
        {
            _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
        }
    }

    public void collectBtn_stop_sound()
    {
        Log.Info("Sending event collectBtn stop_sound");
        ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
    }

    public void collectBtn_stop_sound_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event collectBtn stop_sound");
            ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }
        else
        {
            _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
        }
    }

    /// <summary>
    /// fs and coins are sent to PrizeStates, the parent of FsTxt and PrizeTxt. This class never
    /// sets those texts; callers reach them through the FsTxt and PrizeTxt properties.
    /// </summary>
    public void PrizeStates_fs()
    {
        Log.Info("Sending event PrizeStates fs");
        ContextMarshaller.MarshalAsync(Game, () => _prizeStates.StateMachine.SendEvent(new ParamEvent<string>("fs")));
    }

    public void PrizeStates_fs_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event PrizeStates fs");
            ContextMarshaller.Marshal(Game, () => _prizeStates.StateMachine.SendEvent(new ParamEvent<string>("fs")));
        }
        else
        {
            _prizeStates.StateMachine.SendEvent(new ParamEvent<string>("fs"));
        }
    }

    public void PrizeStates_coins()
    {
        Log.Info("Sending event PrizeStates coins");
        ContextMarshaller.MarshalAsync(Game, () => _prizeStates.StateMachine.SendEvent(new ParamEvent<string>("coins")));
    }

    public void PrizeStates_coins_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event PrizeStates coins");
            ContextMarshaller.Marshal(Game, () => _prizeStates.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }
        else
        {
            _prizeStates.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }
    }

    #endregion

    #region Event Raising

    /// <summary>
    /// The null check skips raising when nobody has subscribed. An override that does not call base
    /// stops the public event from firing.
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
    /// Same relay as above, for the collect button's Clicked event.
    /// </summary>
    protected virtual void OncollectBtnClicked()
    {
        Log.Info("collectBtnClicked");
        if (collectBtnClicked != null)
        {
            collectBtnClicked();
        }
    }

    #endregion

    /// <summary>
    /// The handlers are unsubscribed before base.Dispose so the check box and button no longer call
    /// into this view. The null checks let Dispose run even if those fields were never assigned.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        Log.Trace("Dispose");

        if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
        if (_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;

        base.Dispose(disposing);
    }
}
}
