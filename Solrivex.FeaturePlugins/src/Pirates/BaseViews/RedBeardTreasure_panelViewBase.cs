/*
 * Wraps an already loaded scene subtree for a treasure panel: it looks up named child nodes,
 * stores them in typed fields and exposes them as read-only properties. The constructor copies the
 * root's bounds, adopts the root as a child and then resolves each element, throwing if any is
 * absent. Most of the class is pairs of methods that send one fixed string event to the state
 * machine of a single resolved node. The plain variant hands the send to
 * ContextMarshaller.MarshalAsync; the _Sync variant either calls ContextMarshaller.Marshal or
 * sends directly when marshal is false. Clicks on the two buttons are forwarded to public C#
 * events, and Dispose detaches those click handlers before base disposal.
 */
using Pulse;
using Pulse.Content;
using Pulse.Events;
using Solrivex.Common.View;
using Pulse.Scene;
using System;
using Solrivex.Network;
using Solrivex.Features;
using Solrivex.Machines;
using Solrivex.Shared;
using Newtonsoft.Json;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
  /// <summary>
  /// View wrapper around a scene subtree for the treasure panel. It adopts the given root as its
  /// only direct child and resolves every named element once at construction, so all accessors are
  /// non-null after the constructor returns.
  /// </summary>
  public class RedBeardTreasure_panelViewBase : Node
  {
    /// <summary>
    /// Set first in InitializeComponent, and every other lookup descends from it, so it is the
    /// start of the whole resolution chain.
    /// </summary>
    protected Node _root;
    /// <summary>
    /// Receives every Modes_* event and is the search root for the tooltip, placeholder, fly
    /// destination, btnAnim and featureBtn lookups.
    /// </summary>
    protected Node _modes;
    /// <summary>
    /// Only resolved and exposed; no method in this class sends events to it or reads it.
    /// </summary>
    protected Node _tooltipPlaceholder;
    /// <summary>
    /// Receives all tooltip_tooltip_* events and is also the search root for TooltipTimer, so that
    /// text must sit beneath it in the scene.
    /// </summary>
    protected Node _tooltip;
    /// <summary>
    /// Resolved under _tooltip rather than _modes, so moving the timer text out of the tooltip
    /// subtree makes construction throw.
    /// </summary>
    protected BitmapTextNode _tooltipTimer;
    /// <summary>
    /// No method here reads it; it is only reachable through the FlyDestination property.
    /// </summary>
    protected Node _flyDestination;
    /// <summary>
    /// Target of the btnAnim_anim and btnAnim_empty events only.
    /// </summary>
    protected Node _btnAnim;
    /// <summary>
    /// Resolved as a ButtonNode so its Clicked event can be hooked. It is also the search root for
    /// panelStates and the target of the sound events.
    /// </summary>
    protected ButtonNode _featureBtn;
    /// <summary>
    /// Search root for timerStates, the counter and prize texts and arrowBtn, and the target of the
    /// panelStates_* events.
    /// </summary>
    protected Node _panelStates;
    /// <summary>
    /// Receives the timerStates_* events and is the search root for panelTimer alone.
    /// </summary>
    protected Node _timerStates;
    /// <summary>
    /// Found under timerStates, unlike the other texts, which are all searched from panelStates.
    /// </summary>
    protected BitmapTextNode _panelTimer;
    /// <summary>
    /// This class never writes to this text; it is only exposed through CannonballTxt.
    /// </summary>
    protected BitmapTextNode _cannonballTxt;
    /// <summary>
    /// Hours, minutes and seconds are three separate text nodes, each resolved under panelStates.
    /// Nothing in this class splits or formats a time value into them.
    /// </summary>
    protected BitmapTextNode _hrsText;
    protected BitmapTextNode _minText;
    protected BitmapTextNode _secText;
    /// <summary>
    /// Looked up by the exact string "PrizeText", with a capital first letter, unlike the
    /// neighbouring lower-camel names.
    /// </summary>
    protected BitmapTextNode _prizeText;
    protected BitmapTextNode _treasurePrizeText;
    /// <summary>
    /// Its Clicked event is hooked at the end of InitializeComponent and unhooked in Dispose.
    /// </summary>
    protected ButtonNode _arrowBtn;

    /// <summary>
    /// Each property returns a field set in InitializeComponent. There are no setters, and the
    /// constructor throws on any missing element, so the properties are non-null unless a subclass
    /// reassigns the protected fields.
    /// </summary>
    public Node SceneRoot { get { return _root; } }
    public Node Modes { get { return _modes; } }
    public Node TooltipPlaceholder { get { return _tooltipPlaceholder; } }
    public Node Tooltip { get { return _tooltip; } }
    public BitmapTextNode TooltipTimer { get { return _tooltipTimer; } }
    public Node FlyDestination { get { return _flyDestination; } }
    public Node BtnAnim { get { return _btnAnim; } }
    public ButtonNode FeatureBtn { get { return _featureBtn; } }
    public Node PanelStates { get { return _panelStates; } }
    public Node TimerStates { get { return _timerStates; } }
    public BitmapTextNode PanelTimer { get { return _panelTimer; } }
    public BitmapTextNode CannonballTxt { get { return _cannonballTxt; } }
    public BitmapTextNode HrsText { get { return _hrsText; } }
    public BitmapTextNode MinText { get { return _minText; } }
    public BitmapTextNode SecText { get { return _secText; } }
    public BitmapTextNode PrizeText { get { return _prizeText; } }
    public BitmapTextNode TreasurePrizeText { get { return _treasurePrizeText; } }
    public ButtonNode ArrowBtn { get { return _arrowBtn; } }

    /// <summary>
    /// Raised with no arguments by OnfeatureBtnClicked, so subscribers learn only that a click
    /// happened.
    /// </summary>
    public event Action featureBtnClicked;
    /// <summary>
    /// Raised with no arguments by OnarrowBtnClicked.
    /// </summary>
    public event Action arrowBtnClicked;

    /// <summary>
    /// Static, so every instance shares one logger named after the class, and its lines cannot tell
    /// instances apart.
    /// </summary>
    private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasure_panelViewBase");

    /// <summary>
    /// The root node must already be loaded with its full subtree; the base is built from the
    /// root's Game and ContentManager, so the view shares that content context rather than creating
    /// its own.
    /// </summary>
    public RedBeardTreasure_panelViewBase(Node root)
      : base(root.Game, root.ContentManager)
    {
      // The lookups that follow can throw, so this trace line may be the last entry for a failed
      // construction.
      Log.Trace("Constructor");
      // Bounds are copied before the root is attached so the wrapper occupies exactly the area the
      // scene root declares.
      BoundingRect = root.BoundingRect;
      // The root is attached before element lookup; a failed lookup therefore throws with the root
      // already parented under this partially built view.
      AddChild(root);
      // Any missing element throws ViewVerificationException here, so a scene lacking one of the
      // expected names fails at construction instead of at first use.
      InitializeComponent(root);
    }

    /// <summary>
    /// Only logs before delegating; a subclass override that skips calling this loses the base
    /// initialisation as well.
    /// </summary>
    protected override void OnInitialize()
    {
      Log.Trace("OnInitialize");
      base.OnInitialize();
    }

    /// <summary>
    /// Logs and then defers to the base. The click handlers stay attached here and are removed only
    /// in Dispose.
    /// </summary>
    protected override void OnDeinitialize()
    {
      Log.Trace("OnDeinitialize");
      base.OnDeinitialize();
    }

    /// <summary>
    /// Each lookup searches breadth-first beneath the previously found element, not from the root,
    /// so the scene must keep this nesting: Modes holds the tooltip, button and fly target;
    /// featureBtn holds panelStates; panelStates holds timerStates, the texts and arrowBtn. Moving
    /// an element outside its parent makes its lookup fail even if the name still exists elsewhere.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _modes = _root.BfSearch<Node>("Modes");
      if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
      _tooltipPlaceholder = _modes.BfSearch<Node>("tooltipPlaceholder");
      if (_tooltipPlaceholder == null) throw new ViewVerificationException("Can not find field _tooltipPlaceholder");
      _tooltip = _modes.BfSearch<Node>("tooltip");
      if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");
      _tooltipTimer = _tooltip.BfSearch<BitmapTextNode>("TooltipTimer");
      if (_tooltipTimer == null) throw new ViewVerificationException("Can not find field _tooltipTimer");
      _flyDestination = _modes.BfSearch<Node>("flyDestination");
      if (_flyDestination == null) throw new ViewVerificationException("Can not find field _flyDestination");
      _btnAnim = _modes.BfSearch<Node>("btnAnim");
      if (_btnAnim == null) throw new ViewVerificationException("Can not find field _btnAnim");
      _featureBtn = _modes.BfSearch<ButtonNode>("featureBtn");
      if (_featureBtn == null) throw new ViewVerificationException("Can not find field _featureBtn");
      _panelStates = _featureBtn.BfSearch<Node>("panelStates");
      if (_panelStates == null) throw new ViewVerificationException("Can not find field _panelStates");
      _timerStates = _panelStates.BfSearch<Node>("timerStates");
      if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
      _panelTimer = _timerStates.BfSearch<BitmapTextNode>("panelTimer");
      if (_panelTimer == null) throw new ViewVerificationException("Can not find field _panelTimer");
      _cannonballTxt = _panelStates.BfSearch<BitmapTextNode>("cannonballTxt");
      if (_cannonballTxt == null) throw new ViewVerificationException("Can not find field _cannonballTxt");
      _hrsText = _panelStates.BfSearch<BitmapTextNode>("hrsText");
      if (_hrsText == null) throw new ViewVerificationException("Can not find field _hrsText");
      _minText = _panelStates.BfSearch<BitmapTextNode>("minText");
      if (_minText == null) throw new ViewVerificationException("Can not find field _minText");
      _secText = _panelStates.BfSearch<BitmapTextNode>("secText");
      if (_secText == null) throw new ViewVerificationException("Can not find field _secText");
      _prizeText = _panelStates.BfSearch<BitmapTextNode>("PrizeText");
      if (_prizeText == null) throw new ViewVerificationException("Can not find field _prizeText");
      _treasurePrizeText = _panelStates.BfSearch<BitmapTextNode>("TreasurePrizeText");
      if (_treasurePrizeText == null) throw new ViewVerificationException("Can not find field _treasurePrizeText");
      _arrowBtn = _panelStates.BfSearch<ButtonNode>("arrowBtn");
      if (_arrowBtn == null) throw new ViewVerificationException("Can not find field _arrowBtn");
      _featureBtn.Clicked += OnfeatureBtnClicked;
      _arrowBtn.Clicked += OnarrowBtnClicked;
    }

    /// <summary>
    /// Queues the "hide" event on the Modes state machine and returns at once; the transition
    /// happens later on the game context, so state read right after this call may not reflect it
    /// yet.
    /// </summary>
    public void Modes_hide()
    {
      Log.Info("Sending event Modes hide");
      // The lambda captures this, so _modes is read when the queued work runs, not at the moment
      // Modes_hide is called.
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }

    /// <summary>
    /// Blocking variant: with marshal true the event is sent through the game context and the call
    /// waits on it; with marshal false the event is sent directly on the calling thread, which is
    /// only valid when the caller is already on the game context. The direct path also writes no
    /// log line.
    /// </summary>
    public void Modes_hide_Sync(bool marshal = true)
    {
      // Each call builds a fresh ParamEvent whose string parameter is the event name, so no event
      // object is reused between sends.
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
    /// Same queued pattern as Modes_hide, sending "minimize_bonus" to Modes; all other event
    /// senders below follow this queued / synchronous pairing.
    /// </summary>
    public void Modes_minimize_bonus()
    {
      Log.Info("Sending event Modes minimize_bonus");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
    }

    /// <summary>
    /// Keep the default of true unless the caller already runs on the game context; the false path
    /// calls SendEvent directly on the current thread.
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
    /// Nothing here checks the current Modes state before sending; whether "minimize" applies is
    /// left to the state machine itself.
    /// </summary>
    public void Modes_minimize()
    {
      Log.Info("Sending event Modes minimize");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
    }

    /// <summary>
    /// Passing marshal false from another thread touches the state machine off the game context;
    /// keep the default unless already running there.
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
    /// The compound name is sent unchanged as one event string, so it must match an event defined
    /// on Modes in the scene.
    /// </summary>
    public void Modes_minimize_to_minimize_bonus()
    {
      Log.Info("Sending event Modes minimize_to_minimize_bonus");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
    }

    /// <summary>
    /// Synchronous partner of Modes_minimize_to_minimize_bonus, sending the same string by either
    /// path.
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
    /// Queues "maximize" on Modes and returns without waiting for the transition.
    /// </summary>
    public void Modes_maximize()
    {
      Log.Info("Sending event Modes maximize");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
    }

    /// <summary>
    /// With marshal true it logs and waits through Marshal; with false it sends at once with no log
    /// line.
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
    /// Queues "maximize_bonus"; the bonus and non-bonus maximize events are separate strings, so
    /// callers choose which one to send.
    /// </summary>
    public void Modes_maximize_bonus()
    {
      Log.Info("Sending event Modes maximize_bonus");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
    }

    /// <summary>
    /// Synchronous partner of Modes_maximize_bonus.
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
    /// Reverse of Modes_minimize_to_minimize_bonus, sent as its own event name rather than derived
    /// from that one.
    /// </summary>
    public void Modes_minimize_bonus_to_minimize()
    {
      Log.Info("Sending event Modes minimize_bonus_to_minimize");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
    }

    /// <summary>
    /// Synchronous partner of Modes_minimize_bonus_to_minimize.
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
    /// Sends the literal "default" to Modes. Any reset this causes is defined by the scene's state
    /// machine, not by this class.
    /// </summary>
    public void Modes_default()
    {
      Log.Info("Sending event Modes default");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
    }

    /// <summary>
    /// Synchronous partner of Modes_default.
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
    /// Tooltip events go to the state machine of the tooltip node, not the placeholder; the tooltip
    /// and its TooltipTimer text change state together.
    /// </summary>
    public void tooltip_tooltip_goodLuckHide()
    {
      Log.Info("Sending event tooltip tooltip_goodLuckHide");
      ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckHide")));
    }

    /// <summary>
    /// Synchronous counterpart to the goodLuck hide event. Like every tooltip sender, it targets
    /// the tooltip node found under Modes.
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
    /// Show and hide are separate events, and this class keeps no record of which tooltip is
    /// visible, so pairing a show with its hide is up to the caller.
    /// </summary>
    public void tooltip_tooltip_BlimeyShow()
    {
      Log.Info("Sending event tooltip tooltip_BlimeyShow");
      ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_BlimeyShow")));
    }

    /// <summary>
    /// Synchronous partner of tooltip_tooltip_BlimeyShow.
    /// </summary>
    public void tooltip_tooltip_BlimeyShow_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event tooltip tooltip_BlimeyShow");
        ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_BlimeyShow")));
      }
      else
      {
        _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_BlimeyShow"));
      }
    }

    /// <summary>
    /// Counterpart to tooltip_tooltip_goodLuckHide.
    /// </summary>
    public void tooltip_tooltip_goodLuckShow()
    {
      Log.Info("Sending event tooltip tooltip_goodLuckShow");
      ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckShow")));
    }

    /// <summary>
    /// Synchronous partner of tooltip_tooltip_goodLuckShow.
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
    /// Hide half of the keepEye pair; its show half is tooltip_tooltip_keepEyeShow.
    /// </summary>
    public void tooltip_tooltip_keepEyeHide()
    {
      Log.Info("Sending event tooltip tooltip_keepEyeHide");
      ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_keepEyeHide")));
    }

    /// <summary>
    /// Synchronous partner of tooltip_tooltip_keepEyeHide.
    /// </summary>
    public void tooltip_tooltip_keepEyeHide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event tooltip tooltip_keepEyeHide");
        ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_keepEyeHide")));
      }
      else
      {
        _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_keepEyeHide"));
      }
    }

    /// <summary>
    /// Show half of the treasureAppeared pair.
    /// </summary>
    public void tooltip_tooltip_treasureAppearedShow()
    {
      Log.Info("Sending event tooltip tooltip_treasureAppearedShow");
      ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_treasureAppearedShow")));
    }

    /// <summary>
    /// Synchronous partner of tooltip_tooltip_treasureAppearedShow.
    /// </summary>
    public void tooltip_tooltip_treasureAppearedShow_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event tooltip tooltip_treasureAppearedShow");
        ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_treasureAppearedShow")));
      }
      else
      {
        _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_treasureAppearedShow"));
      }
    }

    /// <summary>
    /// Hide half of the shipReady pair. Its show event is spelled "tooltip_shipReadytShow", so the
    /// two strings differ by more than the Show/Hide suffix.
    /// </summary>
    public void tooltip_tooltip_shipReadyHide()
    {
      Log.Info("Sending event tooltip tooltip_shipReadyHide");
      ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_shipReadyHide")));
    }

    /// <summary>
    /// Synchronous partner of tooltip_tooltip_shipReadyHide.
    /// </summary>
    public void tooltip_tooltip_shipReadyHide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event tooltip tooltip_shipReadyHide");
        ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_shipReadyHide")));
      }
      else
      {
        _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_shipReadyHide"));
      }
    }

    /// <summary>
    /// Hide half of the treasureAppeared pair.
    /// </summary>
    public void tooltip_tooltip_treasureAppearedHide()
    {
      Log.Info("Sending event tooltip tooltip_treasureAppearedHide");
      ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_treasureAppearedHide")));
    }

    /// <summary>
    /// Synchronous partner of tooltip_tooltip_treasureAppearedHide.
    /// </summary>
    public void tooltip_tooltip_treasureAppearedHide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event tooltip tooltip_treasureAppearedHide");
        ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_treasureAppearedHide")));
      }
      else
      {
        _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_treasureAppearedHide"));
      }
    }

    /// <summary>
    /// Show half of the keepEye pair.
    /// </summary>
    public void tooltip_tooltip_keepEyeShow()
    {
      Log.Info("Sending event tooltip tooltip_keepEyeShow");
      ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_keepEyeShow")));
    }

    /// <summary>
    /// Synchronous partner of tooltip_tooltip_keepEyeShow.
    /// </summary>
    public void tooltip_tooltip_keepEyeShow_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event tooltip tooltip_keepEyeShow");
        ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_keepEyeShow")));
      }
      else
      {
        _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_keepEyeShow"));
      }
    }

    /// <summary>
    /// Show half of the riseBet pair; its hide is tooltip_tooltip_riseBetHide.
    /// </summary>
    public void tooltip_tooltip_riseBetShow()
    {
      Log.Info("Sending event tooltip tooltip_riseBetShow");
      ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseBetShow")));
    }

    /// <summary>
    /// Synchronous partner of tooltip_tooltip_riseBetShow.
    /// </summary>
    public void tooltip_tooltip_riseBetShow_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event tooltip tooltip_riseBetShow");
        ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseBetShow")));
      }
      else
      {
        _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseBetShow"));
      }
    }

    /// <summary>
    /// Hide half of the betHigher pair.
    /// </summary>
    public void tooltip_tooltip_betHigherHide()
    {
      Log.Info("Sending event tooltip tooltip_betHigherHide");
      ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherHide")));
    }

    /// <summary>
    /// Synchronous partner of tooltip_tooltip_betHigherHide.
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
    /// Show half of the betHigher pair.
    /// </summary>
    public void tooltip_tooltip_betHigherShow()
    {
      Log.Info("Sending event tooltip tooltip_betHigherShow");
      ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherShow")));
    }

    /// <summary>
    /// Synchronous partner of tooltip_tooltip_betHigherShow.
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
    /// Hide half of the riseBet pair.
    /// </summary>
    public void tooltip_tooltip_riseBetHide()
    {
      Log.Info("Sending event tooltip tooltip_riseBetHide");
      ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseBetHide")));
    }

    /// <summary>
    /// Synchronous partner of tooltip_tooltip_riseBetHide.
    /// </summary>
    public void tooltip_tooltip_riseBetHide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event tooltip tooltip_riseBetHide");
        ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseBetHide")));
      }
      else
      {
        _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseBetHide"));
      }
    }

    /// <summary>
    /// The event name is sent exactly as spelled here, "tooltip_shipReadytShow"; it must match the
    /// state-machine event name in the scene, so renaming it on one side only leaves the event
    /// unhandled.
    /// </summary>
    public void tooltip_tooltip_shipReadytShow()
    {
      Log.Info("Sending event tooltip tooltip_shipReadytShow");
      ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_shipReadytShow")));
    }

    /// <summary>
    /// Sends the same spelling as the queued variant, so both paths stay matched to the single
    /// scene event.
    /// </summary>
    public void tooltip_tooltip_shipReadytShow_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event tooltip tooltip_shipReadytShow");
        ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_shipReadytShow")));
      }
      else
      {
        _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_shipReadytShow"));
      }
    }

    /// <summary>
    /// Hide half of the Blimey pair, whose show is tooltip_tooltip_BlimeyShow.
    /// </summary>
    public void tooltip_tooltip_BlimeyHide()
    {
      Log.Info("Sending event tooltip tooltip_BlimeyHide");
      ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_BlimeyHide")));
    }

    /// <summary>
    /// Synchronous partner of tooltip_tooltip_BlimeyHide.
    /// </summary>
    public void tooltip_tooltip_BlimeyHide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event tooltip tooltip_BlimeyHide");
        ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_BlimeyHide")));
      }
      else
      {
        _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_BlimeyHide"));
      }
    }

    /// <summary>
    /// Sends "tooltip_empty", which is a different string from btnAnim's "empty"; each node's state
    /// machine has its own event names.
    /// </summary>
    public void tooltip_tooltip_empty()
    {
      Log.Info("Sending event tooltip tooltip_empty");
      ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
    }

    /// <summary>
    /// Synchronous partner of tooltip_tooltip_empty.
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
    /// Events for btnAnim target a node separate from featureBtn, so button animation state and
    /// button sound state are driven independently.
    /// </summary>
    public void btnAnim_anim()
    {
      Log.Info("Sending event btnAnim anim");
      ContextMarshaller.MarshalAsync(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("anim")));
    }

    /// <summary>
    /// Synchronous partner of btnAnim_anim. The direct path touches _btnAnim's state machine on the
    /// calling thread.
    /// </summary>
    public void btnAnim_anim_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event btnAnim anim");
        ContextMarshaller.Marshal(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("anim")));
      }
      else
      {
        _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("anim"));
      }
    }

    /// <summary>
    /// Sends "empty" to btnAnim only; it does not affect the tooltip, which has its own empty
    /// event.
    /// </summary>
    public void btnAnim_empty()
    {
      Log.Info("Sending event btnAnim empty");
      ContextMarshaller.MarshalAsync(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("empty")));
    }

    /// <summary>
    /// Synchronous partner of btnAnim_empty.
    /// </summary>
    public void btnAnim_empty_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event btnAnim empty");
        ContextMarshaller.Marshal(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("empty")));
      }
      else
      {
        _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("empty"));
      }
    }

    /// <summary>
    /// Sound events go to the feature button's own state machine, the same node whose clicks raise
    /// featureBtnClicked.
    /// </summary>
    public void featureBtn_sound_play()
    {
      Log.Info("Sending event featureBtn sound_play");
      ContextMarshaller.MarshalAsync(Game, () => _featureBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
    }

    /// <summary>
    /// Synchronous partner of featureBtn_sound_play.
    /// </summary>
    public void featureBtn_sound_play_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event featureBtn sound_play");
        ContextMarshaller.Marshal(Game, () => _featureBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
      }
      else
      {
        _featureBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
      }
    }

    /// <summary>
    /// Paired with featureBtn_sound_play; nothing here tracks whether a sound is playing, so
    /// stopping twice simply sends the event twice.
    /// </summary>
    public void featureBtn_sound_stop()
    {
      Log.Info("Sending event featureBtn sound_stop");
      ContextMarshaller.MarshalAsync(Game, () => _featureBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
    }

    /// <summary>
    /// Synchronous partner of featureBtn_sound_stop.
    /// </summary>
    public void featureBtn_sound_stop_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event featureBtn sound_stop");
        ContextMarshaller.Marshal(Game, () => _featureBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
      }
      else
      {
        _featureBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
      }
    }

    /// <summary>
    /// panelStates sits inside featureBtn, so its transitions animate content of the clickable
    /// button; the arrow button and all counter texts live beneath it.
    /// </summary>
    public void panelStates_regular_anim()
    {
      Log.Info("Sending event panelStates regular_anim");
      ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_anim")));
    }

    /// <summary>
    /// Synchronous partner of panelStates_regular_anim.
    /// </summary>
    public void panelStates_regular_anim_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event panelStates regular_anim");
        ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_anim")));
      }
      else
      {
        _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_anim"));
      }
    }

    /// <summary>
    /// Sends the compound transition name as a single event string to panelStates.
    /// </summary>
    public void panelStates_treasure_regular_dis()
    {
      Log.Info("Sending event panelStates treasure_regular_dis");
      ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("treasure_regular_dis")));
    }

    /// <summary>
    /// Synchronous partner of panelStates_treasure_transition named treasure_regular_dis.
    /// </summary>
    public void panelStates_treasure_regular_dis_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event panelStates treasure_regular_dis");
        ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("treasure_regular_dis")));
      }
      else
      {
        _panelStates.StateMachine.SendEvent(new ParamEvent<string>("treasure_regular_dis"));
      }
    }

    /// <summary>
    /// Sends "treasure" to panelStates. The texts beneath it are not updated by this call; only the
    /// state event is sent.
    /// </summary>
    public void panelStates_treasure()
    {
      Log.Info("Sending event panelStates treasure");
      ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("treasure")));
    }

    /// <summary>
    /// Synchronous partner of panelStates_treasure.
    /// </summary>
    public void panelStates_treasure_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event panelStates treasure");
        ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("treasure")));
      }
      else
      {
        _panelStates.StateMachine.SendEvent(new ParamEvent<string>("treasure"));
      }
    }

    /// <summary>
    /// Reverse direction of treasure_regular_dis, sent as its own event name.
    /// </summary>
    public void panelStates_regular_dis_treasure()
    {
      Log.Info("Sending event panelStates regular_dis_treasure");
      ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_dis_treasure")));
    }

    /// <summary>
    /// Synchronous partner of panelStates_regular_dis_treasure.
    /// </summary>
    public void panelStates_regular_dis_treasure_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event panelStates regular_dis_treasure");
        ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_dis_treasure")));
      }
      else
      {
        _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_dis_treasure"));
      }
    }

    /// <summary>
    /// Sends "treasure_regular" to panelStates; which visuals change depends on the scene's
    /// transition for that name.
    /// </summary>
    public void panelStates_treasure_regular()
    {
      Log.Info("Sending event panelStates treasure_regular");
      ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("treasure_regular")));
    }

    /// <summary>
    /// Synchronous partner of panelStates_treasure_regular.
    /// </summary>
    public void panelStates_treasure_regular_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event panelStates treasure_regular");
        ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("treasure_regular")));
      }
      else
      {
        _panelStates.StateMachine.SendEvent(new ParamEvent<string>("treasure_regular"));
      }
    }

    /// <summary>
    /// Sends "regular_dis" to panelStates. It is independent of arrowBtn_dis, which targets a
    /// different node.
    /// </summary>
    public void panelStates_regular_dis()
    {
      Log.Info("Sending event panelStates regular_dis");
      ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_dis")));
    }

    /// <summary>
    /// Synchronous partner of panelStates_regular_dis.
    /// </summary>
    public void panelStates_regular_dis_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event panelStates regular_dis");
        ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_dis")));
      }
      else
      {
        _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_dis"));
      }
    }

    /// <summary>
    /// Sends "regular_treasure", the reverse of treasure_regular.
    /// </summary>
    public void panelStates_regular_treasure()
    {
      Log.Info("Sending event panelStates regular_treasure");
      ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_treasure")));
    }

    /// <summary>
    /// Synchronous partner of panelStates_regular_treasure.
    /// </summary>
    public void panelStates_regular_treasure_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event panelStates regular_treasure");
        ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_treasure")));
      }
      else
      {
        _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_treasure"));
      }
    }

    /// <summary>
    /// Sends "regular" to panelStates.
    /// </summary>
    public void panelStates_regular()
    {
      Log.Info("Sending event panelStates regular");
      ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular")));
    }

    /// <summary>
    /// Synchronous partner of panelStates_regular.
    /// </summary>
    public void panelStates_regular_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event panelStates regular");
        ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular")));
      }
      else
      {
        _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular"));
      }
    }

    /// <summary>
    /// timerStates is nested inside panelStates, so a panelStates transition that hides its subtree
    /// can also hide the timer regardless of the timer's own state.
    /// </summary>
    public void timerStates_timer_anim()
    {
      Log.Info("Sending event timerStates timer_anim");
      ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
    }

    /// <summary>
    /// Synchronous partner of timerStates_timer_anim.
    /// </summary>
    public void timerStates_timer_anim_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event timerStates timer_anim");
        ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
      }
      else
      {
        _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
      }
    }

    /// <summary>
    /// Sends "timer_hide"; timer_hide_static is a separate event, so callers pick between the two
    /// names.
    /// </summary>
    public void timerStates_timer_hide()
    {
      Log.Info("Sending event timerStates timer_hide");
      ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
    }

    /// <summary>
    /// Synchronous partner of timerStates_timer_hide.
    /// </summary>
    public void timerStates_timer_hide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event timerStates timer_hide");
        ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
      }
      else
      {
        _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
      }
    }

    /// <summary>
    /// Separate event from timer_hide; any difference between the two is defined only in the scene.
    /// </summary>
    public void timerStates_timer_hide_static()
    {
      Log.Info("Sending event timerStates timer_hide_static");
      ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide_static")));
    }

    /// <summary>
    /// Synchronous partner of timerStates_timer_hide_static.
    /// </summary>
    public void timerStates_timer_hide_static_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event timerStates timer_hide_static");
        ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide_static")));
      }
      else
      {
        _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide_static"));
      }
    }

    /// <summary>
    /// Sends "timer_show". The panelTimer text is not set here, so the shown value is whatever a
    /// caller last wrote through PanelTimer.
    /// </summary>
    public void timerStates_timer_show()
    {
      Log.Info("Sending event timerStates timer_show");
      ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
    }

    /// <summary>
    /// Synchronous partner of timerStates_timer_show.
    /// </summary>
    public void timerStates_timer_show_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event timerStates timer_show");
        ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
      }
      else
      {
        _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"));
      }
    }

    /// <summary>
    /// Sends "timer_default" to timerStates.
    /// </summary>
    public void timerStates_timer_default()
    {
      Log.Info("Sending event timerStates timer_default");
      ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_default")));
    }

    /// <summary>
    /// Synchronous partner of timerStates_timer_default.
    /// </summary>
    public void timerStates_timer_default_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event timerStates timer_default");
        ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_default")));
      }
      else
      {
        _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_default"));
      }
    }

    /// <summary>
    /// Arrow button events target arrowBtn's state machine; "dis" is sent like any other event
    /// name, and whether the button still raises clicks in that state is not decided here.
    /// </summary>
    public void arrowBtn_up2()
    {
      Log.Info("Sending event arrowBtn up2");
      ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
    }

    /// <summary>
    /// Synchronous partner of arrowBtn_up2.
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
    /// Sends "dis" to arrowBtn. The Clicked handler stays attached, so this class still forwards
    /// any click the button raises.
    /// </summary>
    public void arrowBtn_dis()
    {
      Log.Info("Sending event arrowBtn dis");
      ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    }

    /// <summary>
    /// Synchronous partner of arrowBtn_dis.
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
    /// Sends "up", which is a different string from "up2"; the two are separate events on arrowBtn.
    /// </summary>
    public void arrowBtn_up()
    {
      Log.Info("Sending event arrowBtn up");
      ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
    }

    /// <summary>
    /// Synchronous partner of arrowBtn_up.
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

    /// <summary>
    /// Raised from the feature button's Clicked handler. The field is checked for subscribers
    /// before invoking so a click with no listeners only logs; subclasses overriding this should
    /// call the base to keep the event firing.
    /// </summary>
    protected virtual void OnfeatureBtnClicked()
    {
      // Logged before the subscriber check, so every click is recorded even when no one listens.
      Log.Info("featureBtnClicked");
      if (featureBtnClicked != null)
      {
        // Subscribers run synchronously inside the button's Clicked dispatch, and an exception
        // from one propagates back through it.
        featureBtnClicked();
      }
    }

    /// <summary>
    /// Same pattern as OnfeatureBtnClicked for the arrow button; with no subscribers the click is
    /// only logged.
    /// </summary>
    protected virtual void OnarrowBtnClicked()
    {
      Log.Info("arrowBtnClicked");
      if (arrowBtnClicked != null)
      {
        // Invoked synchronously, in the same way as featureBtnClicked.
        arrowBtnClicked();
      }
    }

    /// <summary>
    /// Handlers are unhooked before base disposal so the buttons no longer call into this view
    /// after it is torn down. The null checks cover a constructor that threw before the buttons
    /// were found, leaving these fields unset.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The handlers below are removed whatever the value of disposing.
      Log.Trace("Dispose");
      if (_featureBtn != null) _featureBtn.Clicked -= OnfeatureBtnClicked;
      if (_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;
      base.Dispose(disposing);
    }
  }
}
