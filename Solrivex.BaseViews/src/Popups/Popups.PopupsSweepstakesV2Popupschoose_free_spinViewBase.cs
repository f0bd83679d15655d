/*
 * Wraps a loaded scene node as a view that exposes a single text node named "count". The
 * constructor attaches the root, copies its bounding rectangle and fails with
 * ViewVerificationException if that node is missing. The lifecycle overrides only add trace
 * logging.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups {
public class PopupsSweepstakesV2Popupschoose_free_spinViewBase : Node {    
    protected Node _root;
    protected BitmapTextNode _count;
    public Node SceneRoot { get { return _root;}}
    public BitmapTextNode Count { get { return _count;}}
    private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsSweepstakesV2Popupschoose_free_spinViewBase");

    public PopupsSweepstakesV2Popupschoose_free_spinViewBase(Node root) : base(root.Game, root.ContentManager) { 
        Log.Trace("Constructor");
        BoundingRect = root.BoundingRect;

        AddChild(root);

        InitializeComponent(root);
    }

    protected override void OnInitialize() { 
        Log.Trace("OnInitialize");

        base.OnInitialize();
    }

    protected override void OnDeinitialize() { 
        Log.Trace("OnDeinitialize");

        base.OnDeinitialize();
    }

    /// <summary>
    /// The lookup is typed as BitmapTextNode. A null result throws, so Count is never null once
    /// construction succeeds.
    /// </summary>
    private void InitializeComponent(Node root) {
        _root = root;
        _count = _root.BfSearch<BitmapTextNode>("count");
        if(null == _count) throw new ViewVerificationException("Can not find field _count");
    }

}
}
