/*
 * Wraps a scene subtree as a view exposing an itemTextStates node and the amount text inside it.
 * The constructor copies the root's bounds, adds the root as a child and resolves both nodes,
 * throwing ViewVerificationException if either is missing. The itemTextStates_* methods send
 * "hide_anim", "hide" or "show" as string events to that node's state machine, each in an async
 * form and a _Sync form with an optional marshal flag. There are no button events and no Dispose
 * override.
 */
using MetroLog;

using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;


using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
  public class ChristmasMagicItemxmas_magic_chips_battle_passViewBase : Node
  {
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ChristmasMagicItemxmas_magic_chips_battle_passViewBase>();

    protected Node _root;
    /// <summary>
    /// _itemTextStates is the parent that _amount is searched in; both are non-null after
    /// construction.
    /// </summary>
    protected Node _itemTextStates;
    protected BitmapTextNode _amount;

    public Node SceneRoot
    {
      get { return _root; }
    }
    public Node ItemTextStates
    {
      get { return _itemTextStates; }
    }
    public BitmapTextNode Amount
    {
      get { return _amount; }
    }

    /// <summary>
    /// The root is attached as a child before the lookups, which may throw.
    /// </summary>
    public ChristmasMagicItemxmas_magic_chips_battle_passViewBase(Node root)
      : base(root.Game, root.ContentManager)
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
    /// amount is searched under itemTextStates rather than the root, so an amount node elsewhere in
    /// the tree does not satisfy it, and itemTextStates must be found first or the second lookup
    /// would run on null.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _itemTextStates = _root.BfSearch<Node>("itemTextStates");
      if (_itemTextStates == null)
        throw new ViewVerificationException("Can not find field _itemTextStates");
      _amount = _itemTextStates.BfSearch<BitmapTextNode>("amount");
      if (_amount == null)
        throw new ViewVerificationException("Can not find field _amount");
    }

    public void itemTextStates_hide_anim()
    {
      Log.Info("Sending event itemTextStates hide_anim");

      ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
    }

    /// <summary>
    /// Passing marshal false sends the event inline in the caller without ContextMarshaller and
    /// without logging, e.g. itemTextStates_show_Sync(false) sends "show" at once.
    /// </summary>
    public void itemTextStates_hide_anim_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event itemTextStates hide_anim");

        ContextMarshaller.Marshal(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
      }
      else
      {
        _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
      }
    }

    public void itemTextStates_hide()
    {
      Log.Info("Sending event itemTextStates hide");

      ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }

    public void itemTextStates_hide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event itemTextStates hide");

        ContextMarshaller.Marshal(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
      }
      else
      {
        _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
      }
    }

    public void itemTextStates_show()
    {
      Log.Info("Sending event itemTextStates show");

      ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
    }

    public void itemTextStates_show_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event itemTextStates show");

        ContextMarshaller.Marshal(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
      }
      else
      {
        _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
      }
    }
  }
}
