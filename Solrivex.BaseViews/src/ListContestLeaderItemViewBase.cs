/*
 * Wraps a prebuilt contest leaderboard row: the given root is attached as a child, its bounds are
 * copied, and named nodes are resolved into protected fields for subclasses.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.BaseViews {
  public class ListContestLeaderItemViewBase : Node {

    protected Node _root;
    protected TtfTextNode _infoText;
    protected TtfTextNode _placeText;
    protected Node _boosterStates;
    protected TtfTextNode _nameText;
    protected TtfTextNode _boosterText;
    protected Node _userAva;

    public ListContestLeaderItemViewBase(Node root)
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
    /// Resolves each field by name and type and fails fast with ViewVerificationException; NameText
    /// and boosterText are searched under BoosterStates rather than the root, so that node must be
    /// found first.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _infoText = _root.BfSearch<TtfTextNode>("InfoText");
      if (_infoText == null) throw new ViewVerificationException("Can not find field _infoText");
      _placeText = _root.BfSearch<TtfTextNode>("PlaceText");
      if (_placeText == null) throw new ViewVerificationException("Can not find field _placeText");
      _boosterStates = _root.BfSearch<Node>("BoosterStates");
      if (_boosterStates == null) throw new ViewVerificationException("Can not find field _boosterStates");
      _nameText = _boosterStates.BfSearch<TtfTextNode>("NameText");
      if (_nameText == null) throw new ViewVerificationException("Can not find field _nameText");
      _boosterText = _boosterStates.BfSearch<TtfTextNode>("boosterText");
      if (_boosterText == null) throw new ViewVerificationException("Can not find field _boosterText");
      _userAva = _root.BfSearch<Node>("UserAva");
      if (_userAva == null) throw new ViewVerificationException("Can not find field _userAva");
    }
    private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ListContestLeaderItemViewBase");
  }


}
