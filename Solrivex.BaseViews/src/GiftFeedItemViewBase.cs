/*
 * Wraps a prebuilt root node and finds its named child nodes with BfSearch. Construction fails
 * with ViewVerificationException if any child is missing. Clicks on the delete and accept buttons
 * are raised again as this class's events. Three public methods send named events to the TextMode
 * node's state machine through the game's context. Dispose detaches the click handlers.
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
  public class GiftFeedItemViewBase: Node {
    protected Node _root;

    protected ButtonNode _deleteBtn;
    protected ButtonNode _acceptBtn;
    protected BitmapTextNode _btnName;
    protected Node _textMode;
    protected BitmapTextNode _infoText;
    protected TtfTextNode _nameText;
    protected TtfTextNode _requestText;
    protected TtfTextNode _sentText;
    protected TtfTextNode _t1;
    protected Node _userAva;

    public event System.Action DeleteBtnClicked;

    public event System.Action AcceptBtnClicked;
    
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<GiftFeedItemViewBase>();

    public GiftFeedItemViewBase(Node root)  
        : base(root.Game, root.ContentManager) {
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
    /// Order matters here: BtnName is searched under the accept button, and InfoText through
    /// UserAva are searched under TextMode. Those parent nodes must be found first, or the nested
    /// searches have nothing to search in.
    /// </summary>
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
      _textMode = _root.BfSearch<Node>("TextMode");
      if (_textMode == null) {
        throw new ViewVerificationException("Can not find field _textMode");
      }
      _infoText = _textMode.BfSearch<BitmapTextNode>("InfoText");
      if (_infoText == null) {
        throw new ViewVerificationException("Can not find field _infoText");
      }
      _nameText = _textMode.BfSearch<TtfTextNode>("NameText");
      if (_nameText == null) {
        throw new ViewVerificationException("Can not find field _nameText");
      }
      _requestText = _textMode.BfSearch<TtfTextNode>("RequestText");
      if (_requestText == null) {
        throw new ViewVerificationException("Can not find field _requestText");
      }
      _sentText = _textMode.BfSearch<TtfTextNode>("sentText");
      if (_sentText == null) {
        throw new ViewVerificationException("Can not find field _sentText");
      }
      _t1 = _textMode.BfSearch<TtfTextNode>("t1");
      if (_t1 == null) {
        throw new ViewVerificationException("Can not find field _t1");
      }
      _userAva = _textMode.BfSearch<Node>("UserAva");
      if (_userAva == null) {
        throw new ViewVerificationException("Can not find field _userAva");
      }
      _deleteBtn.Clicked += OnDeleteBtnClicked;
      _acceptBtn.Clicked += OnAcceptBtnClicked;
    }
        
    /// <summary>
    /// The send is passed to ContextMarshaller with the Game instead of run inline, so this method
    /// may return before the state machine receives the event.
    /// </summary>
    public void TextMode_sent() {
      Log.Info("Sending event TextMode sent");
      ContextMarshaller.MarshalAsync(Game, () => {
        _textMode.StateMachine.SendEvent(new ParamEvent<string>("sent"));
      });
    }

    public void TextMode_sent_no_avatar() {
      Log.Info("Sending event TextMode sent_no_avatar");
      ContextMarshaller.MarshalAsync(Game, () => {
        _textMode.StateMachine.SendEvent(new ParamEvent<string>("sent_no_avatar"));
      });
    }

    public void TextMode_requests() {
      Log.Info("Sending event TextMode requests");
      ContextMarshaller.MarshalAsync(Game, () => {
        _textMode.StateMachine.SendEvent(new ParamEvent<string>("requests"));
      });
    }

    protected virtual void OnDeleteBtnClicked() {
      Log.Info("DeleteBtnClicked");
      // Without the null check, a click with no subscribers would throw.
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
    /// Unsubscribing here stops the buttons from calling back into this node after disposal.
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
