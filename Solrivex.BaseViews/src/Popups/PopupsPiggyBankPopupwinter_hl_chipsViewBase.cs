/*
 * Wraps a loaded scene node in a view node and finds its "amount" text node. The constructor
 * copies the root's bounding rect, adds the root as a child, and then looks up "amount" with
 * BfSearch under it. The lifecycle overrides only log and call the base class.
 */
#pragma warning disable 649
using MetroLog;
using Pulse;
using Pulse.Scene;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
public class PopupsPiggyBankPopupwinter_hl_chipsViewBase : Node
{
    //statics
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPiggyBankPopupwinter_hl_chipsViewBase");

    //protecteds
    protected Node _root;
    protected BitmapTextNode _amount;

    //properties
    public Node SceneRoot
    {
        get { return _root; }
    }

    public BitmapTextNode Amount
    {
        get { return _amount; }
    }

    //constructor
    public PopupsPiggyBankPopupwinter_hl_chipsViewBase(Node root) : base(root.Game, root.ContentManager)
    {
        Log.Trace("Constructor");
        // need to wrap generated class with node
        BoundingRect = root.BoundingRect;
        AddChild(root);
        // The lookup throws ViewVerificationException when no BitmapTextNode named "amount" is
        // found, so construction fails instead of giving a view whose Amount is null.
        InitializeComponent(root);
    }

    //initialize
    protected override void OnInitialize()
    {
        Log.Trace( "OnInitialize");
        base.OnInitialize();
    }

    // dispose
    protected override void OnDeinitialize()
    {
        Log.Trace( "OnDeinitialize");
        base.OnDeinitialize();
    }

    //privates
    private void InitializeComponent(Node root)
    {
        _root = root;



        _amount = _root.BfSearch<BitmapTextNode>("amount");
    	if(_amount == null) throw new ViewVerificationException("Can not find field _amount");

    }
}
}
#pragma warning restore 649
