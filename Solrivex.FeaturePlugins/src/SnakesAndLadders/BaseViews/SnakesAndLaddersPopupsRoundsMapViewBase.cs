/*
 * Wraps a scene subtree for a rounds-map popup with a close button, three prize controllers, a
 * modes node and a round indicator. The constructor adopts the given root node and then resolves
 * named descendants into fields. It throws ViewVerificationException at the first name it cannot
 * find. The nodes are exposed as read-only properties, and pairs of methods send fixed string
 * events to the nodes' state machines. The plain methods go through
 * ContextMarshaller.MarshalAsync; the _Sync variants go through ContextMarshaller.Marshal, or call
 * SendEvent directly when marshal is false. The close button's Clicked is forwarded to the
 * closeBtnClicked event, and Dispose removes that handler.
 */
namespace Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews
{
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Components;
    using Pulse.Events;
    using Pulse.Scene;
    using System;

/// <summary>
/// Derives from Node, so the wrapper itself sits in the scene and owns the adopted root as a child;
/// subclasses can hook in by overriding OncloseBtnClicked, the only virtual member it declares.
/// </summary>
public class SnakesAndLaddersPopupsRoundsMapViewBase : Node
{
    /// <summary>
    /// Lifecycle steps log at Trace level, while every event sent and every close click logs at
    /// Info level.
    /// </summary>
    private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("SnakesAndLaddersPopupsRoundsMapViewBase");    
 
    /// <summary>
    /// Holds the node passed to the constructor; every other field is found by searching beneath
    /// it, directly or through a prize controller.
    /// </summary>
    protected Node _root;    
        /// <summary>
        /// Receives only the "hide" and "show" events through the Modes_ methods.
        /// </summary>
        protected Node _modes;
    protected ButtonNode _closeBtn;
    protected Node _prizeController_1;
    /// <summary>
    /// Searched under _prizeController_1 rather than the root, so each controller's
    /// "itemFieldSize", "amount", "boosterHolder", "prizeTxt" and "bgFieldSize" resolve to that
    /// controller's own copies even though all three use the same child names.
    /// </summary>
    protected Node _prizeController_1itemFieldSize;
    protected BitmapTextNode _prizeController_1itemFieldSizeamount;
    protected Node _prizeController_1itemFieldSizeboosterHolder;
    protected BitmapTextNode _prizeController_1prizeTxt;
    protected Node _prizeController_1bgFieldSize;
    protected Node _prizeController_2;
    protected Node _prizeController_2itemFieldSize;
    protected BitmapTextNode _prizeController_2itemFieldSizeamount;
    protected Node _prizeController_2itemFieldSizeboosterHolder;
    protected BitmapTextNode _prizeController_2prizeTxt;
    protected Node _prizeController_2bgFieldSize;
    protected Node _prizeController_3;
    protected Node _prizeController_3itemFieldSize;
    protected BitmapTextNode _prizeController_3itemFieldSizeamount;
    protected Node _prizeController_3itemFieldSizeboosterHolder;
    protected BitmapTextNode _prizeController_3prizeTxt;
    protected Node _prizeController_3bgFieldSize;
    /// <summary>
    /// Target of the round_1, round_2, round_3 and round_empty events; what each does depends on
    /// the node's state machine.
    /// </summary>
    protected Node _roundActiveStates;
    /// <summary>
    /// Getter-only wrappers over the fields, which are assigned once in InitializeComponent and
    /// never reassigned in this class.
    /// </summary>
    public Node SceneRoot => _root;
        public Node Modes => _modes;
    public ButtonNode CloseBtn => _closeBtn;
    public Node PrizeController_1 => _prizeController_1;
    public Node PrizeController_1itemFieldSize => _prizeController_1itemFieldSize;
    public BitmapTextNode PrizeController_1itemFieldSizeamount => _prizeController_1itemFieldSizeamount;
    public Node PrizeController_1itemFieldSizeboosterHolder => _prizeController_1itemFieldSizeboosterHolder;
    public BitmapTextNode PrizeController_1prizeTxt => _prizeController_1prizeTxt;
    public Node PrizeController_1bgFieldSize => _prizeController_1bgFieldSize;
    public Node PrizeController_2 => _prizeController_2;
    public Node PrizeController_2itemFieldSize => _prizeController_2itemFieldSize;
    public BitmapTextNode PrizeController_2itemFieldSizeamount => _prizeController_2itemFieldSizeamount;
    public Node PrizeController_2itemFieldSizeboosterHolder => _prizeController_2itemFieldSizeboosterHolder;
    public BitmapTextNode PrizeController_2prizeTxt => _prizeController_2prizeTxt;
    public Node PrizeController_2bgFieldSize => _prizeController_2bgFieldSize;
    public Node PrizeController_3 => _prizeController_3;
    public Node PrizeController_3itemFieldSize => _prizeController_3itemFieldSize;
    public BitmapTextNode PrizeController_3itemFieldSizeamount => _prizeController_3itemFieldSizeamount;
    public Node PrizeController_3itemFieldSizeboosterHolder => _prizeController_3itemFieldSizeboosterHolder;
    public BitmapTextNode PrizeController_3prizeTxt => _prizeController_3prizeTxt;
    public Node PrizeController_3bgFieldSize => _prizeController_3bgFieldSize;
    public Node RoundActiveStates => _roundActiveStates;
    /// <summary>
    /// Raised by OncloseBtnClicked whenever the close button's Clicked fires; with no subscriber it
    /// is null and the click is only logged.
    /// </summary>
    public event System.Action closeBtnClicked;

    /// <summary>
    /// The base constructor receives the root's Game and ContentManager, so the wrapper shares the
    /// root's game context; the event methods later pass this same Game to ContextMarshaller.
    /// </summary>
    public SnakesAndLaddersPopupsRoundsMapViewBase(Node root)
            : base(root.Game, root.ContentManager)
    {
        Log.Trace("Constructor");
            // Copies the root's bounds before adopting it, so the wrapper covers the same area as
            // the subtree it contains.
            BoundingRect = root.BoundingRect;
        AddChild(root);

        // Runs after AddChild, so if a lookup throws, the root has already been attached, and the
        // fields after the missing one are left null.
        InitializeComponent(root);
    }

    /// <summary>
    /// Only logs and defers to the base; no lookups or subscriptions happen here, since they are
    /// done in the constructor.
    /// </summary>
    protected override void OnInitialize()
    {
        Log.Trace("OnInitialize");
        base.OnInitialize();
    }

    /// <summary>
    /// Only logs and defers to the base; the close-button handler stays attached until Dispose.
    /// </summary>
    protected override void OnDeinitialize()
    {
        Log.Trace("OnDeinitialize");
        base.OnDeinitialize();
    }

    /// <summary>
    /// The lookup order matters: each nested search dereferences a field assigned just before it,
    /// so _prizeController_1 must be found and null-checked before its "itemFieldSize" is searched,
    /// and that node before its "amount" and "boosterHolder". The Clicked subscription comes last,
    /// after every null check, so it is made only when all nodes were found.
    /// </summary>
    private void InitializeComponent(Node root)
    {
        _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
                if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
        _closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
        _prizeController_1 = _root.BfSearch<Pulse.Scene.Node>("prizeController_1");
            if (_prizeController_1 == null) throw new ViewVerificationException("Can not find field _prizeController_1");
        _prizeController_1itemFieldSize = _prizeController_1.BfSearch<Pulse.Scene.Node>("itemFieldSize");
            if (_prizeController_1itemFieldSize == null) throw new ViewVerificationException("Can not find field _prizeController_1itemFieldSize");
        _prizeController_1itemFieldSizeamount = _prizeController_1itemFieldSize.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if (_prizeController_1itemFieldSizeamount == null) throw new ViewVerificationException("Can not find field _prizeController_1itemFieldSizeamount");
        _prizeController_1itemFieldSizeboosterHolder = _prizeController_1itemFieldSize.BfSearch<Pulse.Scene.Node>("boosterHolder");
            if (_prizeController_1itemFieldSizeboosterHolder == null) throw new ViewVerificationException("Can not find field _prizeController_1itemFieldSizeboosterHolder");
        _prizeController_1prizeTxt = _prizeController_1.BfSearch<Pulse.Scene.BitmapTextNode>("prizeTxt");
            if (_prizeController_1prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeController_1prizeTxt");
        _prizeController_1bgFieldSize = _prizeController_1.BfSearch<Pulse.Scene.Node>("bgFieldSize");
            if (_prizeController_1bgFieldSize == null) throw new ViewVerificationException("Can not find field _prizeController_1bgFieldSize");
        _prizeController_2 = _root.BfSearch<Pulse.Scene.Node>("prizeController_2");
            if (_prizeController_2 == null) throw new ViewVerificationException("Can not find field _prizeController_2");
        _prizeController_2itemFieldSize = _prizeController_2.BfSearch<Pulse.Scene.Node>("itemFieldSize");
            if (_prizeController_2itemFieldSize == null) throw new ViewVerificationException("Can not find field _prizeController_2itemFieldSize");
        _prizeController_2itemFieldSizeamount = _prizeController_2itemFieldSize.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if (_prizeController_2itemFieldSizeamount == null) throw new ViewVerificationException("Can not find field _prizeController_2itemFieldSizeamount");
        _prizeController_2itemFieldSizeboosterHolder = _prizeController_2itemFieldSize.BfSearch<Pulse.Scene.Node>("boosterHolder");
            if (_prizeController_2itemFieldSizeboosterHolder == null) throw new ViewVerificationException("Can not find field _prizeController_2itemFieldSizeboosterHolder");
        _prizeController_2prizeTxt = _prizeController_2.BfSearch<Pulse.Scene.BitmapTextNode>("prizeTxt");
            if (_prizeController_2prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeController_2prizeTxt");
        _prizeController_2bgFieldSize = _prizeController_2.BfSearch<Pulse.Scene.Node>("bgFieldSize");
            if (_prizeController_2bgFieldSize == null) throw new ViewVerificationException("Can not find field _prizeController_2bgFieldSize");
        _prizeController_3 = _root.BfSearch<Pulse.Scene.Node>("prizeController_3");
            if (_prizeController_3 == null) throw new ViewVerificationException("Can not find field _prizeController_3");
        _prizeController_3itemFieldSize = _prizeController_3.BfSearch<Pulse.Scene.Node>("itemFieldSize");
            if (_prizeController_3itemFieldSize == null) throw new ViewVerificationException("Can not find field _prizeController_3itemFieldSize");
        _prizeController_3itemFieldSizeamount = _prizeController_3itemFieldSize.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if (_prizeController_3itemFieldSizeamount == null) throw new ViewVerificationException("Can not find field _prizeController_3itemFieldSizeamount");
        _prizeController_3itemFieldSizeboosterHolder = _prizeController_3itemFieldSize.BfSearch<Pulse.Scene.Node>("boosterHolder");
            if (_prizeController_3itemFieldSizeboosterHolder == null) throw new ViewVerificationException("Can not find field _prizeController_3itemFieldSizeboosterHolder");
        _prizeController_3prizeTxt = _prizeController_3.BfSearch<Pulse.Scene.BitmapTextNode>("prizeTxt");
            if (_prizeController_3prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeController_3prizeTxt");
        _prizeController_3bgFieldSize = _prizeController_3.BfSearch<Pulse.Scene.Node>("bgFieldSize");
            if (_prizeController_3bgFieldSize == null) throw new ViewVerificationException("Can not find field _prizeController_3bgFieldSize");
        _roundActiveStates = _root.BfSearch<Pulse.Scene.Node>("roundActiveStates");
            if (_roundActiveStates == null) throw new ViewVerificationException("Can not find field _roundActiveStates");

        _closeBtn.Clicked += OncloseBtnClicked;
    }

        /// <summary>
        /// Logs on the calling thread, then hands the SendEvent call to MarshalAsync, so the "hide"
        /// event is delivered in the Game's context instead of being sent here.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>(("hide"))));
        }

        /// <summary>
        /// With marshal true the call goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync; with false it sends the event directly on the current thread.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>(("hide"))));
            }
            else
            {
                // This direct branch writes no log entry, unlike the marshalled branch.
                _modes.StateMachine.SendEvent(new ParamEvent<string>(("hide")));
            }
        }

        /// <summary>
        /// Same pattern as Modes_hide, with the "show" event.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>(("show"))));
        }

        /// <summary>
        /// Same branching as Modes_hide_Sync, with the "show" event.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>(("show"))));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>(("show")));
            }
        }

    /// <summary>
    /// Sends "sound_play" to the close button's own state machine; this does not go through the
    /// Clicked path or closeBtnClicked.
    /// </summary>
    public void closeBtn_sound_play()
    {
        Log.Info("Sending event closeBtn sound_play");
        ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(("sound_play"))));
    }

    /// <summary>
    /// Marshalled or direct variant of closeBtn_sound_play, chosen by marshal; only the marshalled
    /// branch logs.
    /// </summary>
    public void closeBtn_sound_play_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event closeBtn sound_play");
            ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(("sound_play"))));
        }
        else
        {
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(("sound_play")));
        }
    }

    /// <summary>
    /// Sends "sound_stop" to the close button's state machine through MarshalAsync.
    /// </summary>
    public void closeBtn_sound_stop()
    {
        Log.Info("Sending event closeBtn sound_stop");
        ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(("sound_stop"))));
    }

    /// <summary>
    /// Marshalled or direct variant of closeBtn_sound_stop; the direct branch does not log.
    /// </summary>
    public void closeBtn_sound_stop_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event closeBtn sound_stop");
            ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(("sound_stop"))));
        }
        else
        {
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(("sound_stop")));
        }
    }

    /// <summary>
    /// Each prize controller takes "prizeController_booster" and "prizeController_default" events
    /// separately, so switching one controller leaves the other two unchanged.
    /// </summary>
    public void prizeController_1_prizeController_booster()
    {
        Log.Info("Sending event prizeController_1 prizeController_booster");
        ContextMarshaller.MarshalAsync(Game, () => _prizeController_1.StateMachine.SendEvent(new ParamEvent<string>(("prizeController_booster"))));
    }

    /// <summary>
    /// Same marshal-or-direct choice as the other _Sync methods, applied to the first controller's
    /// booster event.
    /// </summary>
    public void prizeController_1_prizeController_booster_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event prizeController_1 prizeController_booster");
            ContextMarshaller.Marshal(Game, () => _prizeController_1.StateMachine.SendEvent(new ParamEvent<string>(("prizeController_booster"))));
        }
        else
        {
            _prizeController_1.StateMachine.SendEvent(new ParamEvent<string>(("prizeController_booster")));
        }
    }

    /// <summary>
    /// Sends "prizeController_default" to the first prize controller only.
    /// </summary>
    public void prizeController_1_prizeController_default()
    {
        Log.Info("Sending event prizeController_1 prizeController_default");
        ContextMarshaller.MarshalAsync(Game, () => _prizeController_1.StateMachine.SendEvent(new ParamEvent<string>(("prizeController_default"))));
    }

    public void prizeController_1_prizeController_default_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event prizeController_1 prizeController_default");
            ContextMarshaller.Marshal(Game, () => _prizeController_1.StateMachine.SendEvent(new ParamEvent<string>(("prizeController_default"))));
        }
        else
        {
            _prizeController_1.StateMachine.SendEvent(new ParamEvent<string>(("prizeController_default")));
        }
    }

    /// <summary>
    /// Second controller's booster event, with the same shape as the first controller's.
    /// </summary>
    public void prizeController_2_prizeController_booster()
    {
        Log.Info("Sending event prizeController_2 prizeController_booster");
        ContextMarshaller.MarshalAsync(Game, () => _prizeController_2.StateMachine.SendEvent(new ParamEvent<string>(("prizeController_booster"))));
    }

    public void prizeController_2_prizeController_booster_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event prizeController_2 prizeController_booster");
            ContextMarshaller.Marshal(Game, () => _prizeController_2.StateMachine.SendEvent(new ParamEvent<string>(("prizeController_booster"))));
        }
        else
        {
            _prizeController_2.StateMachine.SendEvent(new ParamEvent<string>(("prizeController_booster")));
        }
    }

    /// <summary>
    /// Second controller's default event.
    /// </summary>
    public void prizeController_2_prizeController_default()
    {
        Log.Info("Sending event prizeController_2 prizeController_default");
        ContextMarshaller.MarshalAsync(Game, () => _prizeController_2.StateMachine.SendEvent(new ParamEvent<string>(("prizeController_default"))));
    }

    public void prizeController_2_prizeController_default_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event prizeController_2 prizeController_default");
            ContextMarshaller.Marshal(Game, () => _prizeController_2.StateMachine.SendEvent(new ParamEvent<string>(("prizeController_default"))));
        }
        else
        {
            _prizeController_2.StateMachine.SendEvent(new ParamEvent<string>(("prizeController_default")));
        }
    }

    /// <summary>
    /// Third controller's booster event.
    /// </summary>
    public void prizeController_3_prizeController_booster()
    {
        Log.Info("Sending event prizeController_3 prizeController_booster");
        ContextMarshaller.MarshalAsync(Game, () => _prizeController_3.StateMachine.SendEvent(new ParamEvent<string>(("prizeController_booster"))));
    }

    public void prizeController_3_prizeController_booster_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event prizeController_3 prizeController_booster");
            ContextMarshaller.Marshal(Game, () => _prizeController_3.StateMachine.SendEvent(new ParamEvent<string>(("prizeController_booster"))));
        }
        else
        {
            _prizeController_3.StateMachine.SendEvent(new ParamEvent<string>(("prizeController_booster")));
        }
    }

    /// <summary>
    /// Third controller's default event.
    /// </summary>
    public void prizeController_3_prizeController_default()
    {
        Log.Info("Sending event prizeController_3 prizeController_default");
        ContextMarshaller.MarshalAsync(Game, () => _prizeController_3.StateMachine.SendEvent(new ParamEvent<string>(("prizeController_default"))));
    }

    public void prizeController_3_prizeController_default_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event prizeController_3 prizeController_default");
            ContextMarshaller.Marshal(Game, () => _prizeController_3.StateMachine.SendEvent(new ParamEvent<string>(("prizeController_default"))));
        }
        else
        {
            _prizeController_3.StateMachine.SendEvent(new ParamEvent<string>(("prizeController_default")));
        }
    }

    /// <summary>
    /// The round methods differ only in the string sent to _roundActiveStates; for example,
    /// roundActiveStates_round_2 sends "round_2". Nothing here enforces an order between rounds.
    /// </summary>
    public void roundActiveStates_round_2()
    {
        Log.Info("Sending event roundActiveStates round_2");
        ContextMarshaller.MarshalAsync(Game, () => _roundActiveStates.StateMachine.SendEvent(new ParamEvent<string>(("round_2"))));
    }

    public void roundActiveStates_round_2_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event roundActiveStates round_2");
            ContextMarshaller.Marshal(Game, () => _roundActiveStates.StateMachine.SendEvent(new ParamEvent<string>(("round_2"))));
        }
        else
        {
            _roundActiveStates.StateMachine.SendEvent(new ParamEvent<string>(("round_2")));
        }
    }

    /// <summary>
    /// Sends "round_1" through MarshalAsync.
    /// </summary>
    public void roundActiveStates_round_1()
    {
        Log.Info("Sending event roundActiveStates round_1");
        ContextMarshaller.MarshalAsync(Game, () => _roundActiveStates.StateMachine.SendEvent(new ParamEvent<string>(("round_1"))));
    }

    public void roundActiveStates_round_1_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event roundActiveStates round_1");
            ContextMarshaller.Marshal(Game, () => _roundActiveStates.StateMachine.SendEvent(new ParamEvent<string>(("round_1"))));
        }
        else
        {
            _roundActiveStates.StateMachine.SendEvent(new ParamEvent<string>(("round_1")));
        }
    }

    /// <summary>
    /// Sends "round_3" through MarshalAsync.
    /// </summary>
    public void roundActiveStates_round_3()
    {
        Log.Info("Sending event roundActiveStates round_3");
        ContextMarshaller.MarshalAsync(Game, () => _roundActiveStates.StateMachine.SendEvent(new ParamEvent<string>(("round_3"))));
    }

    public void roundActiveStates_round_3_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event roundActiveStates round_3");
            ContextMarshaller.Marshal(Game, () => _roundActiveStates.StateMachine.SendEvent(new ParamEvent<string>(("round_3"))));
        }
        else
        {
            _roundActiveStates.StateMachine.SendEvent(new ParamEvent<string>(("round_3")));
        }
    }

    /// <summary>
    /// Sends "round_empty" through MarshalAsync.
    /// </summary>
    public void roundActiveStates_round_empty()
    {
        Log.Info("Sending event roundActiveStates round_empty");
        ContextMarshaller.MarshalAsync(Game, () => _roundActiveStates.StateMachine.SendEvent(new ParamEvent<string>(("round_empty"))));
    }

    public void roundActiveStates_round_empty_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event roundActiveStates round_empty");
            ContextMarshaller.Marshal(Game, () => _roundActiveStates.StateMachine.SendEvent(new ParamEvent<string>(("round_empty"))));
        }
        else
        {
            _roundActiveStates.StateMachine.SendEvent(new ParamEvent<string>(("round_empty")));
        }
    }

    /// <summary>
    /// Handler wired to _closeBtn.Clicked in InitializeComponent; an override that does not call
    /// the base stops closeBtnClicked from being raised.
    /// </summary>
    protected virtual void OncloseBtnClicked()
    {
        Log.Info("closeBtnClicked");
        // Raising the event with no subscribers would throw NullReferenceException, so the null
        // check turns that case into a log-only click.
        if (closeBtnClicked != null)
        {
            closeBtnClicked();
        }
    }

    /// <summary>
    /// Detaches the click handler before the base disposal, so the button no longer calls back into
    /// this view.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        Log.Trace("Dispose");

            // The null check covers a _closeBtn that was never assigned, which happens when the
            // "closeBtn" lookup was not reached or returned null.
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
        base.Dispose(disposing);
    }
}
}
