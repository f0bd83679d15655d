/*
 * Wraps a loaded scene root in a node that copies its bounds, adopts it as a child and looks up
 * its buttons and texts by name during construction. Accept clicks pass through OnAcceptBtnClicked
 * to the public AcceptBtnClicked event, and delete clicks pass through OnDeleteBtnClicked to a
 * private delegate. Dispose detaches both click handlers before base disposal.
 */
using System;

using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews {
  /// <summary>
  /// Wraps a loaded scene node and binds its delete and accept buttons, name text and info text by
  /// name. Construction throws ViewVerificationException if any part is missing.
  /// </summary>
  public class GiftFeedGabyViewBase: Node {
    protected Node _root;

    protected ButtonNode _deleteBtn;
    protected ButtonNode _acceptBtn;
    protected BitmapTextNode _btnName;
    protected TtfTextNode _nameText;
    protected BitmapTextNode _infoText;
    /// <summary>
    /// Outside code gets the delete button itself here, since the DeleteBtnClicked delegate below
    /// is private and can only be assigned inside this class.
    /// </summary>
    public ButtonNode DeleteBtn {
       get { return _deleteBtn; } }
    private  System.Action DeleteBtnClicked;

    public event System.Action AcceptBtnClicked;
    
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<GiftFeedGabyViewBase>();

    public GiftFeedGabyViewBase(Node root)  
        : base(root.Game, root.ContentManager) {
      Log.Trace("Constructor");
      // InitializeComponent runs last, after root is already a child, and throws for the first
      // part it cannot find.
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
     
    private void InitializeComponent(Node root) {
      _root = root;
      _deleteBtn = _root.BfSearch<ButtonNode>("DeleteBtn");
      if (_deleteBtn == null) {
        throw new ViewVerificationException("Can not find field _deleteBtn");
      }
      _acceptBtn = _root.BfSearch<ButtonNode>("AcceptBtn");
      if (_acceptBtn == null) {
        throw new ViewVerificationException("Can not find field _acceptBtn");
      }
      _btnName = _acceptBtn.BfSearch<BitmapTextNode>("BtnName");
      if (_btnName == null) {
        throw new ViewVerificationException("Can not find field _btnName");
      }
      _nameText = _root.BfSearch<TtfTextNode>("NameText");
      if (_nameText == null) {
        throw new ViewVerificationException("Can not find field _nameText");
      }
      _infoText = _root.BfSearch<BitmapTextNode>("InfoText");
      if (_infoText == null) {
        throw new ViewVerificationException("Can not find field _infoText");
      }
      _deleteBtn.Clicked += OnDeleteBtnClicked;
      _acceptBtn.Clicked += OnAcceptBtnClicked;
    }

    protected virtual void OnDeleteBtnClicked() {
      Log.Info("DeleteBtnClicked");
      // Raising is skipped when nothing is assigned.
      if (DeleteBtnClicked != null) {
        DeleteBtnClicked();
      }
    }      
        
    protected virtual void OnAcceptBtnClicked() {
      Log.Info("AcceptBtnClicked");
      if (AcceptBtnClicked != null) {
        AcceptBtnClicked();
      }
    }      
        
    /// <summary>
    /// Unhooks the button handlers before base disposal so clicks stop reaching this view. The null
    /// checks allow for fields that were never bound.
    /// </summary>
    protected override void Dispose(bool disposing) {
      Log.Trace("Dispose");

      if (_deleteBtn != null) {
        _deleteBtn.Clicked -= OnDeleteBtnClicked;
      }
      if (_acceptBtn != null) {
        _acceptBtn.Clicked -= OnAcceptBtnClicked;
      }
      base.Dispose(disposing);
    }
  }
}
