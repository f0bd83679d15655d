/*
 * Wraps a loaded scene root in a node, copies the root's bounds, attaches the root as a child and
 * looks up the named tooltip nodes in its tree, throwing ViewVerificationException if any is
 * missing. It then provides two methods per tooltip state, each sending a string event to the
 * state machine of the tooltipStates node. The plain variant hands the send to
 * ContextMarshaller.MarshalAsync with the Game, and the _Sync variant uses
 * ContextMarshaller.Marshal or calls directly. Every event method uses _tooltipStates, which the
 * constructor fills through InitializeComponent before any of them can run.
 */
namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
  using System;
  using Solrivex.Common.View;
  using Pulse;
  using Pulse.Components;
  using Pulse.Scene;
  using Pulse.Events;
  using MetroLog;
  

  /// <summary>
  /// Base class for SceneView: Dice_panelIndicatorTooltipView.
  /// </summary>
  public class Dice_panelIndicatorTooltipViewBase : Node
  {
    /// <summary>
    /// Constructor. Constructs view instance.
    /// </summary>
    /// <param name="root">Root node.</param>
    public Dice_panelIndicatorTooltipViewBase(Node root) : base(root.Game, root.ContentManager)
    {
      // Log is a static field declared at the end of the class, so it is already set when this
      // instance constructor runs.
      Log.Trace("Constructor");
      
      // The bounds are copied from the root so that this wrapper covers the same area as the scene
      // it hosts.
      BoundingRect = root.BoundingRect;
      // Once the root is a child, every later lookup starts from it, and the wrapper's Game and
      // ContentManager come from the same root.
      AddChild(root);
      
      // InitializeComponent runs last and throws if a named node is missing, so a scene that does
      // not match this view fails here rather than on its first event.
      this.InitializeComponent(root);
    }
    
    /// <summary>
    /// InitializeComponent uses the root exactly as it was passed and never searches for this name.
    /// </summary>
    public readonly string SceneRootName = "Root";

    /// <summary>
    /// Set once in InitializeComponent to the constructor's root argument.
    /// </summary>
    protected Node _root;

    public Node SceneRoot => _root;

    /// <summary>
    /// InitializeComponent searches for this name breadth-first from the root, so the first node
    /// with this name that the search reaches is used.
    /// </summary>
    public readonly string TooltipPlaceholderName = "tooltipPlaceholder";

    protected Node _tooltipPlaceholder;

    public Node TooltipPlaceholder => _tooltipPlaceholder;

    /// <summary>
    /// The node found under this name owns the StateMachine that receives every event sent by the
    /// methods below.
    /// </summary>
    public readonly string TooltipStatesName = "tooltipStates";

    protected Node _tooltipStates;

    public Node TooltipStates => _tooltipStates;

    /// <summary>
    /// This name is searched only inside the tooltipStates subtree, not the whole root, so the text
    /// node must sit under that node.
    /// </summary>
    public readonly string TooltipTimerTextName = "tooltipTimerText";

    protected BitmapTextNode _tooltipTimerText;

    public BitmapTextNode TooltipTimerText => _tooltipTimerText;

    /// <summary>
    /// The multiline text node is also searched inside tooltipStates, so it must sit under that
    /// node.
    /// </summary>
    public readonly string MultilineTextName = "multilineText";

    protected MultilineBitmapTextNode _multilineText;

    public MultilineBitmapTextNode MultilineText => _multilineText;

    /// <summary>
    /// Kept equal to the length of ShowGame0Collection by hand; the count and the array are
    /// separate literals, so editing one means editing the other.
    /// </summary>
    public readonly int ShowGame0Count = 6;

    /// <summary>
    /// Each entry formatted with ShowGameFormat gives a show state name, for example
    /// "raiseBetTooltip" becomes "show_game_raiseBetTooltip", the value of
    /// ShowGameRaiseBetTooltipState. Entries must match the scene's state names exactly, including
    /// their spelling.
    /// </summary>
    public static readonly string[] ShowGame0Collection = new string[]{"raiseBetTooltip",
    "spinAndWinTooltip",
    "endingSoonTooltip",
    "boosterInactiveTooltip",
    "dounbleChargeTooltip",
    "multilineTooltip"};

    /// <summary>
    /// Used as string.Format(ShowGameFormat, entry), where {0} is replaced by one entry of
    /// ShowGame0Collection.
    /// </summary>
    public readonly string ShowGameFormat = "show_game_{0}";

    /// <summary>
    /// Kept equal to the length of HideGame0Collection by hand, like ShowGame0Count.
    /// </summary>
    public readonly int HideGame0Count = 6;

    /// <summary>
    /// Holds the same six names as ShowGame0Collection but in a different order, so index i does
    /// not name the same tooltip in both arrays: index 0 is "raiseBetTooltip" there and
    /// "spinAndWinTooltip" here.
    /// </summary>
    public static readonly string[] HideGame0Collection = new string[]{"spinAndWinTooltip",
    "multilineTooltip",
    "raiseBetTooltip",
    "dounbleChargeTooltip",
    "endingSoonTooltip",
    "boosterInactiveTooltip"};

    /// <summary>
    /// Formatting "multilineTooltip" with this pattern gives "hide_game_multilineTooltip", the
    /// value of HideGameMultilineTooltipState.
    /// </summary>
    public readonly string HideGameFormat = "hide_game_{0}";

    /// <summary>
    /// Each per-state constant equals one formatted collection entry. The event methods below send
    /// their own string literals instead of these fields, so a renamed state has to be changed in
    /// both places.
    /// </summary>
    public readonly String ShowGameRaiseBetTooltipState = "show_game_raiseBetTooltip";

    public readonly String HideGameSpinAndWinTooltipState = "hide_game_spinAndWinTooltip";

    public readonly String ShowGameSpinAndWinTooltipState = "show_game_spinAndWinTooltip";

    public readonly String HideGameMultilineTooltipState = "hide_game_multilineTooltip";

    public readonly String HideGameRaiseBetTooltipState = "hide_game_raiseBetTooltip";

    public readonly String HideGameDounbleChargeTooltipState = "hide_game_dounbleChargeTooltip";

    public readonly String ShowGameEndingSoonTooltipState = "show_game_endingSoonTooltip";

    public readonly String HideGameEndingSoonTooltipState = "hide_game_endingSoonTooltip";

    public readonly String ShowGameBoosterInactiveTooltipState = "show_game_boosterInactiveTooltip";

    public readonly String ShowGameDounbleChargeTooltipState = "show_game_dounbleChargeTooltip";

    public readonly String HideGameBoosterInactiveTooltipState = "hide_game_boosterInactiveTooltip";

    public readonly String ShowGameMultilineTooltipState = "show_game_multilineTooltip";

    /// <summary>
    /// This state fits neither format pattern and appears in neither collection;
    /// tooltipStates_hide_tooltip sends it.
    /// </summary>
    public readonly String HideTooltipState = "hide_tooltip";

    /// <summary>
    /// This method is called when a parent of this node is attached to a scene.
    /// </summary>
    protected override void OnInitialize()
    {
      Log.Trace("OnInitialize");
      // The base call comes after the trace so that base initialization still runs when a subclass
      // overrides this method and calls it.
      base.OnInitialize();
    }
    
    /// <summary>
    /// This method is called when a parent of this node is deattached from a scene.
    /// </summary>
    protected override void OnDeinitialize()
    {
      Log.Trace("OnDeinitialize");
      // Same pattern as OnInitialize: trace first, then base deinitialization.
      base.OnDeinitialize();
    }
    
    /// <summary>
    /// Method for fill view fields. For internal use.
    /// </summary>
    /// <param name="root">Root View node.</param>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _tooltipPlaceholder = _root.BfSearch<Node>(TooltipPlaceholderName);
      if (_tooltipPlaceholder == null) throw new ViewVerificationException("Can not find field _tooltipPlaceholder");
      _tooltipStates = _root.BfSearch<Node>(TooltipStatesName);
      if (_tooltipStates == null) throw new ViewVerificationException("Can not find field _tooltipStates");
      _tooltipTimerText = _tooltipStates.BfSearch<BitmapTextNode>(TooltipTimerTextName);
      if (_tooltipTimerText == null) throw new ViewVerificationException("Can not find field _tooltipTimerText");
      _multilineText = _tooltipStates.BfSearch<MultilineBitmapTextNode>(MultilineTextName);
      if (_multilineText == null) throw new ViewVerificationException("Can not find field _multilineText");
    }
    
    /// <summary>
    /// The send is wrapped in a lambda and passed to ContextMarshaller.MarshalAsync with the Game;
    /// the log line is written at once, before the event itself is sent.
    /// </summary>
    public void tooltipStates_show_game_raiseBetTooltip()
    {
      Log.Info("Sending event tooltipStates show_game_raiseBetTooltip");
      ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("show_game_raiseBetTooltip")));
    }
    
    /// <summary>
    /// With marshal true the send goes through ContextMarshaller.Marshal with the Game; with false
    /// it runs directly on the caller's thread without logging, so the caller must already be on
    /// the context the state machine expects.
    /// </summary>
    public void tooltipStates_show_game_raiseBetTooltip_Sync(bool marshal = true)
    {
      if(marshal) {
        Log.Info("Sending event tooltipStates show_game_raiseBetTooltip");
        ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("show_game_raiseBetTooltip")));
      } else {
        // A direct call: no marshalling and no log line.
        _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("show_game_raiseBetTooltip"));
      }
    }
    
    /// <summary>
    /// Same pattern as tooltipStates_show_game_raiseBetTooltip, sending
    /// "hide_game_spinAndWinTooltip".
    /// </summary>
    public void tooltipStates_hide_game_spinAndWinTooltip()
    {
      Log.Info("Sending event tooltipStates hide_game_spinAndWinTooltip");
      ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("hide_game_spinAndWinTooltip")));
    }
    
    /// <summary>
    /// The marshal flag works as in tooltipStates_show_game_raiseBetTooltip_Sync.
    /// </summary>
    public void tooltipStates_hide_game_spinAndWinTooltip_Sync(bool marshal = true)
    {
      if(marshal) {
        Log.Info("Sending event tooltipStates hide_game_spinAndWinTooltip");
        ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("hide_game_spinAndWinTooltip")));
      } else {
        _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("hide_game_spinAndWinTooltip"));
      }
    }
    
    /// <summary>
    /// Sends "show_game_spinAndWinTooltip" through MarshalAsync.
    /// </summary>
    public void tooltipStates_show_game_spinAndWinTooltip()
    {
      Log.Info("Sending event tooltipStates show_game_spinAndWinTooltip");
      ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("show_game_spinAndWinTooltip")));
    }
    
    public void tooltipStates_show_game_spinAndWinTooltip_Sync(bool marshal = true)
    {
      if(marshal) {
        Log.Info("Sending event tooltipStates show_game_spinAndWinTooltip");
        ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("show_game_spinAndWinTooltip")));
      } else {
        _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("show_game_spinAndWinTooltip"));
      }
    }
    
    /// <summary>
    /// Sends "hide_game_multilineTooltip" through MarshalAsync.
    /// </summary>
    public void tooltipStates_hide_game_multilineTooltip()
    {
      Log.Info("Sending event tooltipStates hide_game_multilineTooltip");
      ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("hide_game_multilineTooltip")));
    }
    
    public void tooltipStates_hide_game_multilineTooltip_Sync(bool marshal = true)
    {
      if(marshal) {
        Log.Info("Sending event tooltipStates hide_game_multilineTooltip");
        ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("hide_game_multilineTooltip")));
      } else {
        _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("hide_game_multilineTooltip"));
      }
    }
    
    /// <summary>
    /// Sends "hide_game_raiseBetTooltip" through MarshalAsync.
    /// </summary>
    public void tooltipStates_hide_game_raiseBetTooltip()
    {
      Log.Info("Sending event tooltipStates hide_game_raiseBetTooltip");
      ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("hide_game_raiseBetTooltip")));
    }
    
    public void tooltipStates_hide_game_raiseBetTooltip_Sync(bool marshal = true)
    {
      if(marshal) {
        Log.Info("Sending event tooltipStates hide_game_raiseBetTooltip");
        ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("hide_game_raiseBetTooltip")));
      } else {
        _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("hide_game_raiseBetTooltip"));
      }
    }
    
    /// <summary>
    /// The event string keeps the scene's spelling "dounbleCharge" and must match the state
    /// machine's event name.
    /// </summary>
    public void tooltipStates_hide_game_dounbleChargeTooltip()
    {
      Log.Info("Sending event tooltipStates hide_game_dounbleChargeTooltip");
      ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("hide_game_dounbleChargeTooltip")));
    }
    
    public void tooltipStates_hide_game_dounbleChargeTooltip_Sync(bool marshal = true)
    {
      if(marshal) {
        Log.Info("Sending event tooltipStates hide_game_dounbleChargeTooltip");
        ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("hide_game_dounbleChargeTooltip")));
      } else {
        _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("hide_game_dounbleChargeTooltip"));
      }
    }
    
    /// <summary>
    /// Sends "show_game_endingSoonTooltip" through MarshalAsync; the tooltipTimerText node sits in
    /// the same tooltipStates subtree.
    /// </summary>
    public void tooltipStates_show_game_endingSoonTooltip()
    {
      Log.Info("Sending event tooltipStates show_game_endingSoonTooltip");
      ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("show_game_endingSoonTooltip")));
    }
    
    public void tooltipStates_show_game_endingSoonTooltip_Sync(bool marshal = true)
    {
      if(marshal) {
        Log.Info("Sending event tooltipStates show_game_endingSoonTooltip");
        ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("show_game_endingSoonTooltip")));
      } else {
        _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("show_game_endingSoonTooltip"));
      }
    }
    
    /// <summary>
    /// Sends "hide_game_endingSoonTooltip" through MarshalAsync.
    /// </summary>
    public void tooltipStates_hide_game_endingSoonTooltip()
    {
      Log.Info("Sending event tooltipStates hide_game_endingSoonTooltip");
      ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("hide_game_endingSoonTooltip")));
    }
    
    public void tooltipStates_hide_game_endingSoonTooltip_Sync(bool marshal = true)
    {
      if(marshal) {
        Log.Info("Sending event tooltipStates hide_game_endingSoonTooltip");
        ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("hide_game_endingSoonTooltip")));
      } else {
        _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("hide_game_endingSoonTooltip"));
      }
    }
    
    /// <summary>
    /// Sends "show_game_boosterInactiveTooltip" through MarshalAsync.
    /// </summary>
    public void tooltipStates_show_game_boosterInactiveTooltip()
    {
      Log.Info("Sending event tooltipStates show_game_boosterInactiveTooltip");
      ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("show_game_boosterInactiveTooltip")));
    }
    
    public void tooltipStates_show_game_boosterInactiveTooltip_Sync(bool marshal = true)
    {
      if(marshal) {
        Log.Info("Sending event tooltipStates show_game_boosterInactiveTooltip");
        ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("show_game_boosterInactiveTooltip")));
      } else {
        _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("show_game_boosterInactiveTooltip"));
      }
    }
    
    /// <summary>
    /// Sends "show_game_dounbleChargeTooltip" through MarshalAsync, with the same spelling as the
    /// hide event.
    /// </summary>
    public void tooltipStates_show_game_dounbleChargeTooltip()
    {
      Log.Info("Sending event tooltipStates show_game_dounbleChargeTooltip");
      ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("show_game_dounbleChargeTooltip")));
    }
    
    public void tooltipStates_show_game_dounbleChargeTooltip_Sync(bool marshal = true)
    {
      if(marshal) {
        Log.Info("Sending event tooltipStates show_game_dounbleChargeTooltip");
        ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("show_game_dounbleChargeTooltip")));
      } else {
        _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("show_game_dounbleChargeTooltip"));
      }
    }
    
    /// <summary>
    /// Sends "hide_game_boosterInactiveTooltip" through MarshalAsync.
    /// </summary>
    public void tooltipStates_hide_game_boosterInactiveTooltip()
    {
      Log.Info("Sending event tooltipStates hide_game_boosterInactiveTooltip");
      ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("hide_game_boosterInactiveTooltip")));
    }
    
    public void tooltipStates_hide_game_boosterInactiveTooltip_Sync(bool marshal = true)
    {
      if(marshal) {
        Log.Info("Sending event tooltipStates hide_game_boosterInactiveTooltip");
        ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("hide_game_boosterInactiveTooltip")));
      } else {
        _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("hide_game_boosterInactiveTooltip"));
      }
    }
    
    /// <summary>
    /// Sends "show_game_multilineTooltip" through MarshalAsync; the multilineText node sits in the
    /// same tooltipStates subtree.
    /// </summary>
    public void tooltipStates_show_game_multilineTooltip()
    {
      Log.Info("Sending event tooltipStates show_game_multilineTooltip");
      ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("show_game_multilineTooltip")));
    }
    
    public void tooltipStates_show_game_multilineTooltip_Sync(bool marshal = true)
    {
      if(marshal) {
        Log.Info("Sending event tooltipStates show_game_multilineTooltip");
        ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("show_game_multilineTooltip")));
      } else {
        _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("show_game_multilineTooltip"));
      }
    }
    
    /// <summary>
    /// Sends the general "hide_tooltip" event, which names no tooltip, unlike the per-tooltip
    /// hide_game events.
    /// </summary>
    public void tooltipStates_hide_tooltip()
    {
      Log.Info("Sending event tooltipStates hide_tooltip");
      ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("hide_tooltip")));
    }
    
    /// <summary>
    /// The marshal flag works as in the other _Sync methods; with false the event is sent directly
    /// and nothing is logged.
    /// </summary>
    public void tooltipStates_hide_tooltip_Sync(bool marshal = true)
    {
      if(marshal) {
        Log.Info("Sending event tooltipStates hide_tooltip");
        ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("hide_tooltip")));
      } else {
        _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("hide_tooltip"));
      }
    }

    /// <summary>
    /// Static and named after the class, so every instance writes to one logger; it is set before
    /// any instance constructor runs.
    /// </summary>
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Dice_panelIndicatorTooltipViewBase");
  }
}
