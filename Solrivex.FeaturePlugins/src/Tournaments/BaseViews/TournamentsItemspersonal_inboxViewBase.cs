/*
 * Binds a prebuilt scene subtree to typed fields, checks that every expected child node exists,
 * and exposes those nodes together with click events for three buttons. The constructor adopts the
 * given root as its own child, then InitializeComponent looks up each node by name and hooks the
 * button Clicked events to virtual handlers that re-raise public events. The remaining public
 * methods each send one fixed string event to one node's StateMachine, either through
 * ContextMarshaller with Game or directly when a _Sync variant is called with marshal set to
 * false. Dispose detaches the three click handlers before base disposal.
 */
using System;
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;


namespace Solrivex.FeaturePlugins.Tournaments.BaseViews
{
  /// <summary>
  /// Intended as a base: the protected fields and virtual click handlers let a derived view read
  /// the bound nodes and change click handling without repeating the lookups.
  /// </summary>
  public class TournamentsItemspersonal_inboxViewBase : Node
  {
    /// <summary>
    /// Set once in InitializeComponent and never reassigned afterwards; the same node is returned
    /// by SceneRoot.
    /// </summary>
    protected Node _root;
    protected ButtonNode _closeBtn;
    protected ButtonNode _okBtn;
    /// <summary>
    /// Parent of all four gift text nodes and all four gift holders, so those eight lookups search
    /// from here rather than from the root.
    /// </summary>
    protected Node _giftStates;
    /// <summary>
    /// Each of the four gift text nodes holds its own child named giftAmount, found by searching
    /// from that node alone.
    /// </summary>
    protected Node _giftTextStates_3;
    protected BitmapTextNode _giftTextStates_3giftAmount;
    protected Node _giftTextStates_2;
    protected BitmapTextNode _giftTextStates_2giftAmount;
    protected Node _giftTextStates_1;
    protected BitmapTextNode _giftTextStates_1giftAmount;
    protected Node _giftTextStates_0;
    protected BitmapTextNode _giftTextStates_0giftAmount;
    /// <summary>
    /// The holders are looked up and checked but receive no events or handlers in this class; they
    /// are only exposed through the read-only properties.
    /// </summary>
    protected Node _giftHolder_0;
    protected Node _giftHolder_1;
    protected Node _giftHolder_2;
    protected Node _giftHolder_3;
    protected ButtonNode _infoBtn;

    /// <summary>
    /// Read-only accessors; none of them can replace a node after construction.
    /// </summary>
    public Node SceneRoot { get { return _root; } }
    public ButtonNode CloseBtn { get { return _closeBtn; } }
    public ButtonNode OkBtn { get { return _okBtn; } }
    public Node GiftStates { get { return _giftStates; } }
    public Node GiftTextStates_3 { get { return _giftTextStates_3; } }
    public BitmapTextNode GiftTextStates_3giftAmount { get { return _giftTextStates_3giftAmount; } }
    public Node GiftTextStates_2 { get { return _giftTextStates_2; } }
    public BitmapTextNode GiftTextStates_2giftAmount { get { return _giftTextStates_2giftAmount; } }
    public Node GiftTextStates_1 { get { return _giftTextStates_1; } }
    public BitmapTextNode GiftTextStates_1giftAmount { get { return _giftTextStates_1giftAmount; } }
    public Node GiftTextStates_0 { get { return _giftTextStates_0; } }
    public BitmapTextNode GiftTextStates_0giftAmount { get { return _giftTextStates_0giftAmount; } }
    public Node GiftHolder_0 { get { return _giftHolder_0; } }
    public Node GiftHolder_1 { get { return _giftHolder_1; } }
    public Node GiftHolder_2 { get { return _giftHolder_2; } }
    public Node GiftHolder_3 { get { return _giftHolder_3; } }
    public ButtonNode InfoBtn { get { return _infoBtn; } }

    /// <summary>
    /// Raised by the matching protected On...Clicked method, which the button's Clicked event
    /// calls; both are wired in InitializeComponent.
    /// </summary>
    public event Action CloseBtnClicked;
    public event Action OkBtnClicked;
    public event Action InfoBtnClicked;

    /// <summary>
    /// The root must already contain every named node that InitializeComponent looks up, or the
    /// constructor throws ViewVerificationException.
    /// </summary>
    public TournamentsItemspersonal_inboxViewBase(Node root)
      : base(root.Game, root.ContentManager)
    {
      Log.Trace("Constructor");

      // Copies the root's bounds so this wrapper reports the same area as the content it hosts.
      this.BoundingRect = root.BoundingRect;

      // The root becomes a child before binding, so a failed lookup throws after the subtree is
      // already attached.
      AddChild(root);
      // Must run in the constructor so every field is set, and the handlers attached, before any
      // public method or event can be used.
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
    /// Each node is found with BfSearch and checked for null at once, throwing
    /// ViewVerificationException naming the missing field, so lookups stop at the first failure.
    /// The four gift text nodes and four holders are searched under _giftStates, and each
    /// giftAmount under its own gift text node; searching from the parent keeps the four
    /// identically named giftAmount nodes apart. Click handlers are attached only after every
    /// lookup succeeds.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
      if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
      _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
      if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
      _giftStates = _root.BfSearch<Node>("giftStates");
      if (_giftStates == null) throw new ViewVerificationException("Can not find field _giftStates");
      _giftTextStates_3 = _giftStates.BfSearch<Node>("giftTextStates_3");
      if (_giftTextStates_3 == null) throw new ViewVerificationException("Can not find field _giftTextStates_3");
      _giftTextStates_3giftAmount = _giftTextStates_3.BfSearch<BitmapTextNode>("giftAmount");
      if (_giftTextStates_3giftAmount == null) throw new ViewVerificationException("Can not find field _giftTextStates_3giftAmount");
      _giftTextStates_2 = _giftStates.BfSearch<Node>("giftTextStates_2");
      if (_giftTextStates_2 == null) throw new ViewVerificationException("Can not find field _giftTextStates_2");
      _giftTextStates_2giftAmount = _giftTextStates_2.BfSearch<BitmapTextNode>("giftAmount");
      if (_giftTextStates_2giftAmount == null) throw new ViewVerificationException("Can not find field _giftTextStates_2giftAmount");
      _giftTextStates_1 = _giftStates.BfSearch<Node>("giftTextStates_1");
      if (_giftTextStates_1 == null) throw new ViewVerificationException("Can not find field _giftTextStates_1");
      _giftTextStates_1giftAmount = _giftTextStates_1.BfSearch<BitmapTextNode>("giftAmount");
      if (_giftTextStates_1giftAmount == null) throw new ViewVerificationException("Can not find field _giftTextStates_1giftAmount");
      _giftTextStates_0 = _giftStates.BfSearch<Node>("giftTextStates_0");
      if (_giftTextStates_0 == null) throw new ViewVerificationException("Can not find field _giftTextStates_0");
      _giftTextStates_0giftAmount = _giftTextStates_0.BfSearch<BitmapTextNode>("giftAmount");
      if (_giftTextStates_0giftAmount == null) throw new ViewVerificationException("Can not find field _giftTextStates_0giftAmount");
      _giftHolder_0 = _giftStates.BfSearch<Node>("giftHolder_0");
      if (_giftHolder_0 == null) throw new ViewVerificationException("Can not find field _giftHolder_0");
      _giftHolder_1 = _giftStates.BfSearch<Node>("giftHolder_1");
      if (_giftHolder_1 == null) throw new ViewVerificationException("Can not find field _giftHolder_1");
      _giftHolder_2 = _giftStates.BfSearch<Node>("giftHolder_2");
      if (_giftHolder_2 == null) throw new ViewVerificationException("Can not find field _giftHolder_2");
      _giftHolder_3 = _giftStates.BfSearch<Node>("giftHolder_3");
      if (_giftHolder_3 == null) throw new ViewVerificationException("Can not find field _giftHolder_3");
      _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
      if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");

      _closeBtn.Clicked += OnCloseBtnClicked;
      _okBtn.Clicked += OnOkBtnClicked;
      _infoBtn.Clicked += OnInfoBtnClicked;
    }

    /// <summary>
    /// Always logs, then passes Game and a lambda that sends the event to
    /// ContextMarshaller.MarshalAsync; the lambda reads _closeBtn when it runs, not when it is
    /// queued.
    /// </summary>
    public void CloseBtn_click_sound_play()
    {
      Log.Info("Sending event CloseBtn click_sound_play");
      ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    }

    /// <summary>
    /// With marshal true (the default) this logs and hands the send to ContextMarshaller.Marshal;
    /// with false it sends on the calling thread.
    /// </summary>
    public void CloseBtn_click_sound_play_Sync(bool marshal = true)
    {
      // The caller picks the path; passing false is meant for code already running where the state
      // machine may be touched directly.
      if (marshal)
      {
        Log.Info("Sending event CloseBtn click_sound_play");
        ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
      }
      else
      {
        // This branch writes no log entry, unlike the marshalled branch above.
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
      }
    }

    /// <summary>
    /// Same shape as CloseBtn_click_sound_play, differing only in the event string sent to the
    /// close button's state machine.
    /// </summary>
    public void CloseBtn_click_sound_default()
    {
      Log.Info("Sending event CloseBtn click_sound_default");
      ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    }

    public void CloseBtn_click_sound_default_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event CloseBtn click_sound_default");
        ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
      }
      else
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
      }
    }

    /// <summary>
    /// The event name is passed as a literal, so it must match a transition the close button's
    /// state machine defines; this class does not check that.
    /// </summary>
    public void CloseBtn_hide()
    {
      Log.Info("Sending event CloseBtn hide");
      ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }

    public void CloseBtn_hide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event CloseBtn hide");
        ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
      }
      else
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
      }
    }

    /// <summary>
    /// Every CloseBtn method targets _closeBtn.StateMachine; the okay and info buttons have no
    /// event-sending methods here.
    /// </summary>
    public void CloseBtn_up()
    {
      Log.Info("Sending event CloseBtn up");
      ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
    }

    public void CloseBtn_up_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event CloseBtn up");
        ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
      }
      else
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
      }
    }

    /// <summary>
    /// The five giftStates methods all send to the same _giftStates state machine, differing only
    /// in the string: gifts_4, gifts_3, gifts_2, gifts_1 and gifts_empty.
    /// </summary>
    public void giftStates_gifts_4()
    {
      Log.Info("Sending event giftStates gifts_4");
      ContextMarshaller.MarshalAsync(Game, () => _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_4")));
    }

    public void giftStates_gifts_4_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftStates gifts_4");
        ContextMarshaller.Marshal(Game, () => _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_4")));
      }
      else
      {
        _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_4"));
      }
    }

    public void giftStates_gifts_3()
    {
      Log.Info("Sending event giftStates gifts_3");
      ContextMarshaller.MarshalAsync(Game, () => _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_3")));
    }

    public void giftStates_gifts_3_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftStates gifts_3");
        ContextMarshaller.Marshal(Game, () => _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_3")));
      }
      else
      {
        _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_3"));
      }
    }

    public void giftStates_gifts_2()
    {
      Log.Info("Sending event giftStates gifts_2");
      ContextMarshaller.MarshalAsync(Game, () => _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_2")));
    }

    public void giftStates_gifts_2_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftStates gifts_2");
        ContextMarshaller.Marshal(Game, () => _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_2")));
      }
      else
      {
        _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_2"));
      }
    }

    public void giftStates_gifts_1()
    {
      Log.Info("Sending event giftStates gifts_1");
      ContextMarshaller.MarshalAsync(Game, () => _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
    }

    public void giftStates_gifts_1_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftStates gifts_1");
        ContextMarshaller.Marshal(Game, () => _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
      }
      else
      {
        _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_1"));
      }
    }

    /// <summary>
    /// The empty case has its own event string rather than a numeric suffix, so a caller mapping a
    /// count to an event must treat zero separately.
    /// </summary>
    public void giftStates_gifts_empty()
    {
      Log.Info("Sending event giftStates gifts_empty");
      ContextMarshaller.MarshalAsync(Game, () => _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_empty")));
    }

    public void giftStates_gifts_empty_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftStates gifts_empty");
        ContextMarshaller.Marshal(Game, () => _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_empty")));
      }
      else
      {
        _giftStates.StateMachine.SendEvent(new ParamEvent<string>("gifts_empty"));
      }
    }

    /// <summary>
    /// Each gift text node has a pair of events, text_itemGift and text_coins; these methods send
    /// to node 3, and the same pair follows for nodes 2, 1 and 0.
    /// </summary>
    public void giftTextStates_3_text_itemGift()
    {
      Log.Info("Sending event giftTextStates_3 text_itemGift");
      ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
    }

    public void giftTextStates_3_text_itemGift_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftTextStates_3 text_itemGift");
        ContextMarshaller.Marshal(Game, () => _giftTextStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
      }
      else
      {
        _giftTextStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift"));
      }
    }

    /// <summary>
    /// Only the state machine of _giftTextStates_3 receives this; its giftAmount child is exposed
    /// but no method here sets its text.
    /// </summary>
    public void giftTextStates_3_text_coins()
    {
      Log.Info("Sending event giftTextStates_3 text_coins");
      ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
    }

    public void giftTextStates_3_text_coins_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftTextStates_3 text_coins");
        ContextMarshaller.Marshal(Game, () => _giftTextStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
      }
      else
      {
        _giftTextStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_coins"));
      }
    }

    public void giftTextStates_2_text_itemGift()
    {
      Log.Info("Sending event giftTextStates_2 text_itemGift");
      ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
    }

    public void giftTextStates_2_text_itemGift_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftTextStates_2 text_itemGift");
        ContextMarshaller.Marshal(Game, () => _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
      }
      else
      {
        _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift"));
      }
    }

    public void giftTextStates_2_text_coins()
    {
      Log.Info("Sending event giftTextStates_2 text_coins");
      ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
    }

    public void giftTextStates_2_text_coins_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftTextStates_2 text_coins");
        ContextMarshaller.Marshal(Game, () => _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
      }
      else
      {
        _giftTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_coins"));
      }
    }

    public void giftTextStates_1_text_itemGift()
    {
      Log.Info("Sending event giftTextStates_1 text_itemGift");
      ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
    }

    public void giftTextStates_1_text_itemGift_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftTextStates_1 text_itemGift");
        ContextMarshaller.Marshal(Game, () => _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
      }
      else
      {
        _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift"));
      }
    }

    public void giftTextStates_1_text_coins()
    {
      Log.Info("Sending event giftTextStates_1 text_coins");
      ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
    }

    public void giftTextStates_1_text_coins_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftTextStates_1 text_coins");
        ContextMarshaller.Marshal(Game, () => _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
      }
      else
      {
        _giftTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_coins"));
      }
    }

    public void giftTextStates_0_text_itemGift()
    {
      Log.Info("Sending event giftTextStates_0 text_itemGift");
      ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
    }

    public void giftTextStates_0_text_itemGift_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftTextStates_0 text_itemGift");
        ContextMarshaller.Marshal(Game, () => _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift")));
      }
      else
      {
        _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_itemGift"));
      }
    }

    public void giftTextStates_0_text_coins()
    {
      Log.Info("Sending event giftTextStates_0 text_coins");
      ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
    }

    public void giftTextStates_0_text_coins_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event giftTextStates_0 text_coins");
        ContextMarshaller.Marshal(Game, () => _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_coins")));
      }
      else
      {
        _giftTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_coins"));
      }
    }

    /// <summary>
    /// Protected and virtual, so a derived view can override it; an override that skips the base
    /// call stops CloseBtnClicked from being raised.
    /// </summary>
    protected virtual void OnCloseBtnClicked()
    {
      Log.Info("CloseBtnClicked");
      // With no subscribers the event is null, so the check avoids a NullReferenceException and
      // the click only produces the log entry.
      if (CloseBtnClicked != null)
      {
        CloseBtnClicked();
      }
    }

    protected virtual void OnOkBtnClicked()
    {
      Log.Info("OkBtnClicked");
      if (OkBtnClicked != null)
      {
        OkBtnClicked();
      }
    }

    protected virtual void OnInfoBtnClicked()
    {
      Log.Info("InfoBtnClicked");
      if (InfoBtnClicked != null)
      {
        InfoBtnClicked();
      }
    }

    /// <summary>
    /// Undoes the three subscriptions made in InitializeComponent so the buttons no longer
    /// reference this view's handlers after disposal.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");
      // The null checks let Dispose run even when a field was never assigned.
      if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
      if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
      if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
      // Base disposal runs last, after the handlers are detached from the buttons.
      base.Dispose(disposing);
    }
    /// <summary>
    /// Static and readonly, so it is created with the type and ready before the constructor's first
    /// Trace call; every instance shares this one logger.
    /// </summary>
    private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("TournamentsItemspersonal_inboxViewBase");
  }
}
