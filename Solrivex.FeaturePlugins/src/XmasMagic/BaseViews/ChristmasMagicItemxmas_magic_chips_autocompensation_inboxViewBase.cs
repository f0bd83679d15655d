/*
 * Wraps an already-built scene subtree as a view node for a dialog with close, OK and info buttons
 * plus two text nodes, amount and promo. The constructor copies the root's bounds, adds the root
 * as a child and then resolves every named node, throwing ViewVerificationException at the first
 * one missing. Button Clicked events pass through virtual On...Clicked methods to the public
 * CloseBtnClicked, OkBtnClicked and InfoBtnClicked events, and Dispose detaches them again. The
 * CloseBtn_* methods drive the close button's state machine by sending it a named string event,
 * each in an async form and a _Sync form.
 */
using System;

using MetroLog;

using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;


using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
  public class ChristmasMagicItemxmas_magic_chips_autocompensation_inboxViewBase : Node
  {
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ChristmasMagicItemxmas_magic_chips_autocompensation_inboxViewBase>();

    /// <summary>
    /// _root is the subtree passed to the constructor; the other fields are found inside it and are
    /// all non-null once the constructor returns.
    /// </summary>
    protected Node _root;
    protected ButtonNode _closeBtn;
    protected BitmapTextNode _amount;
    protected ButtonNode _okBtn;
    protected ButtonNode _infoBtn;
    protected BitmapTextNode _promo;

    public Node SceneRoot
    {
      get { return _root; }
    }
    public ButtonNode CloseBtn
    {
      get { return _closeBtn; }
    }
    public BitmapTextNode Amount
    {
      get { return _amount; }
    }
    public ButtonNode OkBtn
    {
      get { return _okBtn; }
    }
    public ButtonNode InfoBtn
    {
      get { return _infoBtn; }
    }
    public BitmapTextNode Promo
    {
      get { return _promo; }
    }

    public event Action CloseBtnClicked;
    public event Action OkBtnClicked;
    public event Action InfoBtnClicked;

    public ChristmasMagicItemxmas_magic_chips_autocompensation_inboxViewBase(Node root)
      : base(root.Game, root.ContentManager)
    {
      Log.Trace("Constructor");

      // The view gets the same BoundingRect as the root it wraps.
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
    /// Nodes are looked up by name with BfSearch in a fixed order, so if both OkBtn and InfoBtn are
    /// missing the exception names _okBtn. Handlers are attached only after all five lookups
    /// succeed, so a throw leaves no Clicked subscription behind.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
      if (_closeBtn == null)
        throw new ViewVerificationException("Can not find field _closeBtn");
      _amount = _root.BfSearch<BitmapTextNode>("amount");
      if (_amount == null)
        throw new ViewVerificationException("Can not find field _amount");
      _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
      if (_okBtn == null)
        throw new ViewVerificationException("Can not find field _okBtn");
      _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
      if (_infoBtn == null)
        throw new ViewVerificationException("Can not find field _infoBtn");
      _promo = _root.BfSearch<BitmapTextNode>("promo");
      if (_promo == null)
        throw new ViewVerificationException("Can not find field _promo");

      _closeBtn.Clicked += OnCloseBtnClicked;
      _okBtn.Clicked += OnOkBtnClicked;
      _infoBtn.Clicked += OnInfoBtnClicked;
    }

    public void CloseBtn_hide()
    {
      Log.Info("Sending event CloseBtn hide");

      // The send runs inside a lambda handed to ContextMarshaller.MarshalAsync with Game rather
      // than inline in the caller.
      ContextMarshaller.MarshalAsync(Game, () =>
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
      });
    }

    /// <summary>
    /// With marshal true the send goes through ContextMarshaller.Marshal and is logged; with false
    /// it runs inline in the caller with no log entry, e.g. CloseBtn_hide_Sync(false) just sends
    /// "hide".
    /// </summary>
    public void CloseBtn_hide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event CloseBtn hide");

        ContextMarshaller.Marshal(Game, () =>
        {
          _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        });
      }
      else
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
      }
    }

    public void CloseBtn_up()
    {
      Log.Info("Sending event CloseBtn up");

      ContextMarshaller.MarshalAsync(Game, () =>
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
      });
    }

    public void CloseBtn_up_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event CloseBtn up");

        ContextMarshaller.Marshal(Game, () =>
        {
          _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        });
      }
      else
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
      }
    }

    public void CloseBtn_click_sound_play()
    {
      Log.Info("Sending event CloseBtn click_sound_play");

      ContextMarshaller.MarshalAsync(Game, () =>
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
      });
    }

    public void CloseBtn_click_sound_play_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event CloseBtn click_sound_play");

        ContextMarshaller.Marshal(Game, () =>
        {
          _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        });
      }
      else
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
      }
    }

    public void CloseBtn_click_sound_default()
    {
      Log.Info("Sending event CloseBtn click_sound_default");

      ContextMarshaller.MarshalAsync(Game, () =>
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
      });
    }

    public void CloseBtn_click_sound_default_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event CloseBtn click_sound_default");

        ContextMarshaller.Marshal(Game, () =>
        {
          _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        });
      }
      else
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
      }
    }

    /// <summary>
    /// The null check means a click with no subscribers is only logged; subclasses can override to
    /// act before or instead of raising the event.
    /// </summary>
    protected virtual void OnCloseBtnClicked()
    {
      Log.Info("CloseBtnClicked");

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
    /// The null checks cover fields never assigned because a lookup failed; the handlers are
    /// removed before base.Dispose so the buttons stop calling into this view.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");

      if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
      if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
      if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;

      base.Dispose(disposing);
    }
  }
}
