/*
 * Wraps a scene subtree as a view whose only looked-up part is the amount text node, exposed
 * through Amount alongside SceneRoot. The constructor gives the view the root's BoundingRect, adds
 * the root as a child and resolves amount with BfSearch. It has no events, state-machine senders
 * or Dispose override.
 */
using MetroLog;

using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;


using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
  public class ChristmasMagicItemxmas_magic_chips_booster_pageViewBase : Node
  {
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ChristmasMagicItemxmas_magic_chips_booster_pageViewBase>();

    protected Node _root;
    protected BitmapTextNode _amount;

    public Node SceneRoot
    {
      get { return _root; }
    }
    public BitmapTextNode Amount
    {
      get { return _amount; }
    }

    /// <summary>
    /// The constructor throws ViewVerificationException if "amount" is missing, and by that
    /// point the root has already been added as a child.
    /// </summary>
    public ChristmasMagicItemxmas_magic_chips_booster_pageViewBase(Node root)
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
    /// The search starts at the root, so amount may sit anywhere BfSearch reaches beneath it.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _amount = _root.BfSearch<BitmapTextNode>("amount");
      if (_amount == null)
        throw new ViewVerificationException("Can not find field _amount");
    }
  }
}
