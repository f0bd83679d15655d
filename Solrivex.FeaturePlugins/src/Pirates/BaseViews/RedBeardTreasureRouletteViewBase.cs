/*
 * Wraps a prebuilt scene tree for a treasure wheel popup: the constructor adopts the given root
 * node, copies its bounds, attaches it as a child, and resolves named descendants with BfSearch,
 * throwing ViewVerificationException as soon as one is missing. Public methods send fixed string
 * events to the state machines of those resolved nodes. Each has two forms: one goes through
 * ContextMarshaller.MarshalAsync, and a _Sync form uses ContextMarshaller.Marshal or, with marshal
 * false, calls the state machine directly on the calling thread. Clicks on three controls are
 * forwarded to public Action events; those handlers are attached in InitializeComponent and
 * detached in Dispose.
 */
using System;
using Pulse;
using Pulse.Events;
using Pulse.Components;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
public class RedBeardTreasureRouletteViewBase : Node
{
    /// <summary>
    /// Holds the node passed to the constructor; the top-level groups (rotateSound, winAnimStates,
    /// popupTextStates, wheel) are searched under it.
    /// </summary>
    protected Node _root;
    protected Node _rotateSound;
    protected Node _winAnimStates;
    /// <summary>
    /// Besides receiving popup events, this node is the search scope for playBtn, prizeText,
    /// ShareChb and collectBtn, so those must sit beneath it in the scene tree.
    /// </summary>
    protected Node _popupTextStates;
    protected ButtonNode _playBtn;
    protected BitmapTextNode _prizeText;
    protected CheckBoxNode _shareChb;
    protected ButtonNode _collectBtn;
    /// <summary>
    /// Search scope for item_0 to item_7; each item's "winText" is then searched under that item,
    /// so the same child name resolves to a distinct text node per item.
    /// </summary>
    protected Node _wheel;
    protected Node _item_7;
    protected BitmapTextNode _item_7winText;
    protected Node _item_6;
    protected BitmapTextNode _item_6winText;
    protected Node _item_5;
    protected BitmapTextNode _item_5winText;
    protected Node _item_4;
    protected BitmapTextNode _item_4winText;
    protected Node _item_3;
    protected BitmapTextNode _item_3winText;
    protected Node _item_2;
    protected BitmapTextNode _item_2winText;
    protected Node _item_1;
    protected BitmapTextNode _item_1winText;
    protected Node _item_0;
    protected BitmapTextNode _item_0winText;

    /// <summary>
    /// Read-only access to the resolved nodes; after a successful constructor every one is
    /// non-null, because InitializeComponent throws on any missing node.
    /// </summary>
    public Node SceneRoot { get { return _root; } }
    public Node RotateSound { get { return _rotateSound; } }
    public Node WinAnimStates { get { return _winAnimStates; } }
    public Node PopupTextStates { get { return _popupTextStates; } }
    public ButtonNode PlayBtn { get { return _playBtn; } }
    public BitmapTextNode PrizeText { get { return _prizeText; } }
    public CheckBoxNode ShareChb { get { return _shareChb; } }
    public ButtonNode CollectBtn { get { return _collectBtn; } }
    public Node Wheel { get { return _wheel; } }
    public Node Item_7 { get { return _item_7; } }
    public BitmapTextNode Item_7winText { get { return _item_7winText; } }
    public Node Item_6 { get { return _item_6; } }
    public BitmapTextNode Item_6winText { get { return _item_6winText; } }
    public Node Item_5 { get { return _item_5; } }
    public BitmapTextNode Item_5winText { get { return _item_5winText; } }
    public Node Item_4 { get { return _item_4; } }
    public BitmapTextNode Item_4winText { get { return _item_4winText; } }
    public Node Item_3 { get { return _item_3; } }
    public BitmapTextNode Item_3winText { get { return _item_3winText; } }
    public Node Item_2 { get { return _item_2; } }
    public BitmapTextNode Item_2winText { get { return _item_2winText; } }
    public Node Item_1 { get { return _item_1; } }
    public BitmapTextNode Item_1winText { get { return _item_1winText; } }
    public Node Item_0 { get { return _item_0; } }
    public BitmapTextNode Item_0winText { get { return _item_0winText; } }

    /// <summary>
    /// Raised from the matching On...Clicked handlers; with no subscriber a click only produces a
    /// log entry.
    /// </summary>
    public event Action playBtnClicked;
    public event Action ShareChbClicked;
    public event Action collectBtnClicked;

    /// <summary>
    /// root.Game is read while building the base call, so a null root throws before any other work
    /// is done.
    /// </summary>
    public RedBeardTreasureRouletteViewBase(Node root)
        : base(root.Game, root.ContentManager)
    {
        Log.Trace("Constructor");

        // Copying the root's rectangle makes this wrapper report the same bounds as the scene it
        // wraps.
        BoundingRect = root.BoundingRect;
        // The root is attached before InitializeComponent runs, so the tree is already parented
        // when the lookups happen.
        AddChild(root);
        // Any missing node aborts construction with ViewVerificationException; the message names
        // the field, not the scene node.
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
    /// Lookups run parent first, then child: popupTextStates before its four controls, wheel before
    /// its items, and each item before its winText. The nested searches depend on the earlier
    /// result being non-null, which the check after each lookup guarantees. Click handlers are
    /// attached only after every lookup has succeeded, so a failed lookup leaves no subscription
    /// behind.
    /// </summary>
    private void InitializeComponent(Node root)
    {
        _root = root;
        _rotateSound = _root.BfSearch<Node>("rotateSound");
        if (_rotateSound == null) throw new ViewVerificationException("Can not find field _rotateSound");
        _winAnimStates = _root.BfSearch<Node>("winAnimStates");
        if (_winAnimStates == null) throw new ViewVerificationException("Can not find field _winAnimStates");
        _popupTextStates = _root.BfSearch<Node>("popupTextStates");
        if (_popupTextStates == null) throw new ViewVerificationException("Can not find field _popupTextStates");
        _playBtn = _popupTextStates.BfSearch<ButtonNode>("playBtn");
        if (_playBtn == null) throw new ViewVerificationException("Can not find field _playBtn");
        _prizeText = _popupTextStates.BfSearch<BitmapTextNode>("prizeText");
        if (_prizeText == null) throw new ViewVerificationException("Can not find field _prizeText");
        _shareChb = _popupTextStates.BfSearch<CheckBoxNode>("ShareChb");
        if (_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
        _collectBtn = _popupTextStates.BfSearch<ButtonNode>("collectBtn");
        if (_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");
        _wheel = _root.BfSearch<Node>("wheel");
        if (_wheel == null) throw new ViewVerificationException("Can not find field _wheel");
        _item_7 = _wheel.BfSearch<Node>("item_7");
        if (_item_7 == null) throw new ViewVerificationException("Can not find field _item_7");
        _item_7winText = _item_7.BfSearch<BitmapTextNode>("winText");
        if (_item_7winText == null) throw new ViewVerificationException("Can not find field _item_7winText");
        _item_6 = _wheel.BfSearch<Node>("item_6");
        if (_item_6 == null) throw new ViewVerificationException("Can not find field _item_6");
        _item_6winText = _item_6.BfSearch<BitmapTextNode>("winText");
        if (_item_6winText == null) throw new ViewVerificationException("Can not find field _item_6winText");
        _item_5 = _wheel.BfSearch<Node>("item_5");
        if (_item_5 == null) throw new ViewVerificationException("Can not find field _item_5");
        _item_5winText = _item_5.BfSearch<BitmapTextNode>("winText");
        if (_item_5winText == null) throw new ViewVerificationException("Can not find field _item_5winText");
        _item_4 = _wheel.BfSearch<Node>("item_4");
        if (_item_4 == null) throw new ViewVerificationException("Can not find field _item_4");
        _item_4winText = _item_4.BfSearch<BitmapTextNode>("winText");
        if (_item_4winText == null) throw new ViewVerificationException("Can not find field _item_4winText");
        _item_3 = _wheel.BfSearch<Node>("item_3");
        if (_item_3 == null) throw new ViewVerificationException("Can not find field _item_3");
        _item_3winText = _item_3.BfSearch<BitmapTextNode>("winText");
        if (_item_3winText == null) throw new ViewVerificationException("Can not find field _item_3winText");
        _item_2 = _wheel.BfSearch<Node>("item_2");
        if (_item_2 == null) throw new ViewVerificationException("Can not find field _item_2");
        _item_2winText = _item_2.BfSearch<BitmapTextNode>("winText");
        if (_item_2winText == null) throw new ViewVerificationException("Can not find field _item_2winText");
        _item_1 = _wheel.BfSearch<Node>("item_1");
        if (_item_1 == null) throw new ViewVerificationException("Can not find field _item_1");
        _item_1winText = _item_1.BfSearch<BitmapTextNode>("winText");
        if (_item_1winText == null) throw new ViewVerificationException("Can not find field _item_1winText");
        _item_0 = _wheel.BfSearch<Node>("item_0");
        if (_item_0 == null) throw new ViewVerificationException("Can not find field _item_0");
        _item_0winText = _item_0.BfSearch<BitmapTextNode>("winText");
        if (_item_0winText == null) throw new ViewVerificationException("Can not find field _item_0winText");

        _playBtn.Clicked += OnplayBtnClicked;
        _shareChb.Clicked += OnShareChbClicked;
        _collectBtn.Clicked += OncollectBtnClicked;
    }

    /// <summary>
    /// The log line is written on the caller's thread right away; the event itself is sent later,
    /// inside the lambda handed to MarshalAsync.
    /// </summary>
    public void rotateSound_rotateSound_play()
    {
        Log.Info("Sending event rotateSound rotateSound_play");
        ContextMarshaller.MarshalAsync(Game, () => _rotateSound.StateMachine.SendEvent(new ParamEvent<string>("rotateSound_play")));
    }

    /// <summary>
    /// With marshal true the event goes through ContextMarshaller.Marshal; with false it is sent
    /// directly and nothing is logged.
    /// </summary>
    public void rotateSound_rotateSound_play_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event rotateSound rotateSound_play");
            ContextMarshaller.Marshal(Game, () => _rotateSound.StateMachine.SendEvent(new ParamEvent<string>("rotateSound_play")));
        }
        else
        {
            // Unmarshalled path: the caller must already be in a context where touching the state
            // machine is allowed.
            _rotateSound.StateMachine.SendEvent(new ParamEvent<string>("rotateSound_play"));
        }
    }

    /// <summary>
    /// Same pattern as the play variant, but sends "rotateSound_stop" to the rotateSound node.
    /// </summary>
    public void rotateSound_rotateSound_stop()
    {
        Log.Info("Sending event rotateSound rotateSound_stop");
        ContextMarshaller.MarshalAsync(Game, () => _rotateSound.StateMachine.SendEvent(new ParamEvent<string>("rotateSound_stop")));
    }

    public void rotateSound_rotateSound_stop_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event rotateSound rotateSound_stop");
            ContextMarshaller.Marshal(Game, () => _rotateSound.StateMachine.SendEvent(new ParamEvent<string>("rotateSound_stop")));
        }
        else
        {
            _rotateSound.StateMachine.SendEvent(new ParamEvent<string>("rotateSound_stop"));
        }
    }

    /// <summary>
    /// Sends "anim" to winAnimStates; winAnimStates_default sends "default" to the same node, so
    /// the two switch that node between its states.
    /// </summary>
    public void winAnimStates_anim()
    {
        Log.Info("Sending event winAnimStates anim");
        ContextMarshaller.MarshalAsync(Game, () => _winAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim")));
    }

    public void winAnimStates_anim_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event winAnimStates anim");
            ContextMarshaller.Marshal(Game, () => _winAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }
        else
        {
            _winAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        }
    }

    /// <summary>
    /// Counterpart to winAnimStates_anim on the same state machine.
    /// </summary>
    public void winAnimStates_default()
    {
        Log.Info("Sending event winAnimStates default");
        ContextMarshaller.MarshalAsync(Game, () => _winAnimStates.StateMachine.SendEvent(new ParamEvent<string>("default")));
    }

    public void winAnimStates_default_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event winAnimStates default");
            ContextMarshaller.Marshal(Game, () => _winAnimStates.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        else
        {
            _winAnimStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }
    }

    /// <summary>
    /// Sends "popup_anim" to popupTextStates. The three methods that follow send
    /// "popup_collect_static", "popup_collect" and "popup_default" to the same node, and these four
    /// are the only popup events exposed.
    /// </summary>
    public void popupTextStates_popup_anim()
    {
        Log.Info("Sending event popupTextStates popup_anim");
        ContextMarshaller.MarshalAsync(Game, () => _popupTextStates.StateMachine.SendEvent(new ParamEvent<string>("popup_anim")));
    }

    public void popupTextStates_popup_anim_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event popupTextStates popup_anim");
            ContextMarshaller.Marshal(Game, () => _popupTextStates.StateMachine.SendEvent(new ParamEvent<string>("popup_anim")));
        }
        else
        {
            _popupTextStates.StateMachine.SendEvent(new ParamEvent<string>("popup_anim"));
        }
    }

    /// <summary>
    /// Sends "popup_collect_static" to popupTextStates; it differs from popup_collect only in the
    /// event name.
    /// </summary>
    public void popupTextStates_popup_collect_static()
    {
        Log.Info("Sending event popupTextStates popup_collect_static");
        ContextMarshaller.MarshalAsync(Game, () => _popupTextStates.StateMachine.SendEvent(new ParamEvent<string>("popup_collect_static")));
    }

    public void popupTextStates_popup_collect_static_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event popupTextStates popup_collect_static");
            ContextMarshaller.Marshal(Game, () => _popupTextStates.StateMachine.SendEvent(new ParamEvent<string>("popup_collect_static")));
        }
        else
        {
            _popupTextStates.StateMachine.SendEvent(new ParamEvent<string>("popup_collect_static"));
        }
    }

    /// <summary>
    /// Sends "popup_collect" to popupTextStates through the same async marshalling path.
    /// </summary>
    public void popupTextStates_popup_collect()
    {
        Log.Info("Sending event popupTextStates popup_collect");
        ContextMarshaller.MarshalAsync(Game, () => _popupTextStates.StateMachine.SendEvent(new ParamEvent<string>("popup_collect")));
    }

    public void popupTextStates_popup_collect_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event popupTextStates popup_collect");
            ContextMarshaller.Marshal(Game, () => _popupTextStates.StateMachine.SendEvent(new ParamEvent<string>("popup_collect")));
        }
        else
        {
            _popupTextStates.StateMachine.SendEvent(new ParamEvent<string>("popup_collect"));
        }
    }

    /// <summary>
    /// Sends "popup_default" to popupTextStates.
    /// </summary>
    public void popupTextStates_popup_default()
    {
        Log.Info("Sending event popupTextStates popup_default");
        ContextMarshaller.MarshalAsync(Game, () => _popupTextStates.StateMachine.SendEvent(new ParamEvent<string>("popup_default")));
    }

    public void popupTextStates_popup_default_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event popupTextStates popup_default");
            ContextMarshaller.Marshal(Game, () => _popupTextStates.StateMachine.SendEvent(new ParamEvent<string>("popup_default")));
        }
        else
        {
            _popupTextStates.StateMachine.SendEvent(new ParamEvent<string>("popup_default"));
        }
    }

    /// <summary>
    /// Targets the play button's own state machine, not the scene-level rotateSound node.
    /// </summary>
    public void playBtn_sound_play()
    {
        Log.Info("Sending event playBtn sound_play");
        ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
    }

    public void playBtn_sound_play_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event playBtn sound_play");
            ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }
        else
        {
            _playBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
        }
    }

    /// <summary>
    /// Stop counterpart to playBtn_sound_play on the same button.
    /// </summary>
    public void playBtn_sound_stop()
    {
        Log.Info("Sending event playBtn sound_stop");
        ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
    }

    public void playBtn_sound_stop_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event playBtn sound_stop");
            ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }
        else
        {
            _playBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
        }
    }

    /// <summary>
    /// Sends "up" to the share checkbox's state machine; ShareChb_hide sends "hide" to the same
    /// node.
    /// </summary>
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
    /// Same sound_play event name as the play button, but sent to the collect button's state
    /// machine.
    /// </summary>
    public void collectBtn_sound_play()
    {
        Log.Info("Sending event collectBtn sound_play");
        ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
    }

    public void collectBtn_sound_play_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event collectBtn sound_play");
            ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }
        else
        {
            _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
        }
    }

    /// <summary>
    /// Stop counterpart for the collect button.
    /// </summary>
    public void collectBtn_sound_stop()
    {
        Log.Info("Sending event collectBtn sound_stop");
        ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
    }

    public void collectBtn_sound_stop_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event collectBtn sound_stop");
            ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }
        else
        {
            _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
        }
    }

    /// <summary>
    /// Attached to _playBtn.Clicked; an override that does not call this base method stops
    /// playBtnClicked from being raised.
    /// </summary>
    protected virtual void OnplayBtnClicked()
    {
        Log.Info("playBtnClicked");

        // The null check skips raising the event when no subscriber is attached, avoiding a
        // NullReferenceException.
        if (playBtnClicked != null)
        {
            playBtnClicked();
        }
    }

    /// <summary>
    /// Attached to _shareChb.Clicked and forwards to ShareChbClicked under the same override rule.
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
    /// Attached to _collectBtn.Clicked and forwards to collectBtnClicked.
    /// </summary>
    protected virtual void OncollectBtnClicked()
    {
        Log.Info("collectBtnClicked");

        if (collectBtnClicked != null)
        {
            collectBtnClicked();
        }
    }

    /// <summary>
    /// The handlers are detached before base disposal so the controls no longer hold delegates
    /// pointing at this view. The null guards cover fields that were never assigned.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        Log.Trace("Dispose");

        if (_playBtn != null) _playBtn.Clicked -= OnplayBtnClicked;
        if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
        if (_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;

        base.Dispose(disposing);
    }

    /// <summary>
    /// One static logger is shared by all instances. Because it is a static field, it is ready
    /// before the constructor's first Log.Trace call runs.
    /// </summary>
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureRouletteViewBase");
}
}
