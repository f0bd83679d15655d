/*
 * Wraps a coin item's main scene and exposes its holder node. Construction adds the root as a
 * child, copies its bounding rectangle and throws ViewVerificationException when no node named
 * holder is found.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Tournaments.BaseViews
{
public class TournamentsItemscoinsItem_mainViewBase : Node
{
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<TournamentsItemscoinsItem_mainViewBase>();

    protected Node _root;
    protected Node _holder;

    public Node SceneRoot
    {
        get { return _root; }
    }

    public Node Holder
    {
        get { return _holder; }
    }

    public TournamentsItemscoinsItem_mainViewBase(Node root)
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
    /// Stores root before the lookup, so _root is already set when a missing holder throws.
    /// </summary>
    private void InitializeComponent(Node root)
    {
        _root = root;
        _holder = _root.BfSearch<Node>("holder");
        if (_holder == null) throw new ViewVerificationException("Can not find field _holder");
    }

}
}
