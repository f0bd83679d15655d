/*
 * Wraps a scene subtree as a dialog view with amount text, a close button and an OK button. The
 * constructor copies the root's bounds, attaches the root and resolves the three nodes in the
 * order amount, CloseBtn, OkBtn, throwing ViewVerificationException at the first missing one.
 * Button clicks pass through virtual OnCloseBtnClicked and OnOkBtnClicked to the public
 * CloseBtnClicked and OkBtnClicked events, and Dispose unhooks both. The CloseBtn_* and OkBtn_*
 * methods send named string events to each button's state machine; close supports hide, up and two
 * click-sound events, OK only the click-sound events, each in async and _Sync form.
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
  public class ChristmasMagicItemxmas_magic_chips_compensationViewBase : Node
  {
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ChristmasMagicItemxmas_magic_chips_compensationViewBase>();

    /// <summary>
    /// All four fields are non-null once the constructor returns; _root is the passed subtree and
    /// the rest are found inside it.
    /// </summary>
    protected Node _root;
    protected BitmapTextNode _amount;
    protected ButtonNode _closeBtn;
    protected ButtonNode _okBtn;

    public Node SceneRoot
    {
      get { return _root; }
    }
    public BitmapTextNode Amount
    {
      get { return _amount; }
    }
    public ButtonNode CloseBtn
    {
      get { return _closeBtn; }
    }
    public ButtonNode OkBtn
    {
      get { return _okBtn; }
    }

    public event Action CloseBtnClicked;
    public event Action OkBtnClicked;

    /// <summary>
    /// The root is attached before the lookups, so a missing node leaves it parented to an
    /// unreturned view.
    /// </summary>
    public ChristmasMagicItemxmas_magic_chips_compensationViewBase(Node root)
      : base(root.Game, root.ContentManager)
    {
      Log.Trace("Constructor");

      // The view and the root report the same BoundingRect.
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
    /// Checks run before any subscription, so if OkBtn is missing the exception is thrown with
    /// _closeBtn already found but not yet hooked to OnCloseBtnClicked.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _amount = _root.BfSearch<BitmapTextNode>("amount");
      if (_amount == null)
        throw new ViewVerificationException("Can not find field _amount");
      _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
      if (_closeBtn == null)
        throw new ViewVerificationException("Can not find field _closeBtn");
      _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
      if (_okBtn == null)
        throw new ViewVerificationException("Can not find field _okBtn");

      _closeBtn.Clicked += OnCloseBtnClicked;
      _okBtn.Clicked += OnOkBtnClicked;
    }

    public void CloseBtn_hide()
    {
      Log.Info("Sending event CloseBtn hide");

      // The send runs inside a lambda given to ContextMarshaller.MarshalAsync with Game rather
      // than inline in the caller.
      ContextMarshaller.MarshalAsync(Game, () =>
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
      });
    }

    /// <summary>
    /// marshal true routes through ContextMarshaller.Marshal and logs; marshal false sends inline
    /// with no log entry, e.g. CloseBtn_hide_Sync(false) just sends "hide" to the close button.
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
    /// The OK button gets only the click-sound events; there is no hide or up sender for it.
    /// </summary>
    public void OkBtn_click_sound_play()
    {
      Log.Info("Sending event OkBtn click_sound_play");

      ContextMarshaller.MarshalAsync(Game, () =>
      {
        _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
      });
    }

    public void OkBtn_click_sound_play_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event OkBtn click_sound_play");

        ContextMarshaller.Marshal(Game, () =>
        {
          _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        });
      }
      else
      {
        _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
      }
    }

    public void OkBtn_click_sound_default()
    {
      Log.Info("Sending event OkBtn click_sound_default");

      ContextMarshaller.MarshalAsync(Game, () =>
      {
        _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
      });
    }

    public void OkBtn_click_sound_default_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event OkBtn click_sound_default");

        ContextMarshaller.Marshal(Game, () =>
        {
          _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        });
      }
      else
      {
        _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
      }
    }

    /// <summary>
    /// A click with no CloseBtnClicked subscriber is only logged; overriding lets a subclass act
    /// before or instead of raising the event.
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

    /// <summary>
    /// The null checks matter when a lookup failed before a field was set; unhooking before
    /// base.Dispose stops the buttons from calling back into this view afterwards.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");

      if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
      if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;

      base.Dispose(disposing);
    }
  }
}
