/*
 * Wraps a prebuilt leaderboard row, attaching the given root as a child, copying its bounds and
 * resolving NameText, InfoText, PlaceText, Bg and UserAva from the root into protected fields for
 * subclasses.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.BaseViews {
  public class ListLeaderItemViewBase : Node {

    protected Node _root;
    protected TtfTextNode _nameText;
    protected TtfTextNode _infoText;
    protected TtfTextNode _placeText;
    protected Node _bg;
    protected Node _userAva;

    public ListLeaderItemViewBase(Node root)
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
    /// Runs last in the constructor, after root is attached, so a node that cannot be found throws
    /// ViewVerificationException out of the constructor.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _nameText = _root.BfSearch<TtfTextNode>("NameText");
      if (_nameText == null) throw new ViewVerificationException("Can not find field _nameText");
      _infoText = _root.BfSearch<TtfTextNode>("InfoText");
      if (_infoText == null) throw new ViewVerificationException("Can not find field _infoText");
      _placeText = _root.BfSearch<TtfTextNode>("PlaceText");
      if (_placeText == null) throw new ViewVerificationException("Can not find field _placeText");
      _bg = _root.BfSearch<Node>("Bg");
      if (_bg == null) throw new ViewVerificationException("Can not find field _bg");
      _userAva = _root.BfSearch<Node>("UserAva");
      if (_userAva == null) throw new ViewVerificationException("Can not find field _userAva");
    }
    private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ListLeaderItemViewBase");
  }


}
