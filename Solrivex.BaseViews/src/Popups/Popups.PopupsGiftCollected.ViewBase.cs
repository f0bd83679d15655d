/*
 * Wraps a loaded scene subtree as a two-button popup view. The constructor adopts the given root
 * node, finds the OK button, its BtnName text and the close button by name, and wires their
 * Clicked events to this class's OkBtnClicked and CloseBtnClicked events. The public methods send
 * fixed string events such as "hide", "up" and "click_sound_play" to a button's StateMachine,
 * either through ContextMarshaller with the Game or directly. The node fields are set once in the
 * constructor and read by every other member.
 */
using System;

using Pulse.Scene;

using MetroLog;
using Solrivex.BaseViews;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
  
  public class PopupsPopupsGiftCollectedViewBase : Node
  {
    protected Node _root;
    protected ButtonNode _okBtn;
    protected BitmapTextNode _btnName;
    protected ButtonNode _closeBtn;
    
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsGiftCollectedViewBase", null);
public Node SceneRoot
    {
      get
      {
        return _root;
      }
    }

    public ButtonNode OkBtn
    {
      get
      {
        return _okBtn;
      }
    }

    public BitmapTextNode BtnName
    {
      get
      {
        return _btnName;
      }
    }

    public ButtonNode CloseBtn
    {
      get
      {
        return _closeBtn;
      }
    }

    

    /// <summary>
    /// Takes Game and ContentManager from root, copies root's BoundingRect so the wrapper covers
    /// the same area, and adds root as a child before resolving the named nodes; a failed lookup
    /// throws, so no half-built view is returned.
    /// </summary>
    public PopupsPopupsGiftCollectedViewBase(Node root)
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
    /// Each node is found by BfSearch with a name and type. BtnName is searched under _okBtn, not
    /// _root, so that text node must sit inside the OK button. Handlers are attached only after all
    /// three lookups succeed, so a throw leaves nothing subscribed.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
      if (_okBtn == null)
      {
        throw new ViewVerificationException("Can not find field _okBtn");
      }

      _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
      if (_btnName == null)
      {
        throw new ViewVerificationException("Can not find field _btnName");
      }

      _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
      if (_closeBtn == null)
      {
        throw new ViewVerificationException("Can not find field _closeBtn");
      }

      _okBtn.Clicked += new Action(OnOkBtnClicked);
      _closeBtn.Clicked += new Action(OnCloseBtnClicked);
    }
    
    /// <summary>
    /// Hands the send to ContextMarshaller.MarshalAsync with Game and returns nothing; the event
    /// name is not checked against the state machine here.
    /// </summary>
    public void OkBtn_click_sound_play()
    {
      Log.Info("Sending event OkBtn click_sound_play");
      ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    }

    /// <summary>
    /// With marshal true the send goes through ContextMarshaller.Marshal rather than MarshalAsync;
    /// with false, SendEvent runs on the calling thread and nothing is logged.
    /// </summary>
    public void OkBtn_click_sound_play_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event OkBtn click_sound_play");
	ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
      } 
      else
      {
        _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
      }
    }

    public void OkBtn_click_sound_default()
    {
      Log.Info("Sending event OkBtn click_sound_default");
      ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    }

    public void OkBtn_click_sound_default_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event OkBtn click_sound_default");
	ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
      } 
      else
      {
        _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
      }
    }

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

    public void CloseBtn_click_sound_play()
    {
      Log.Info("Sending event CloseBtn click_sound_play");
      ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    }

    public void CloseBtn_click_sound_play_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event CloseBtn click_sound_play");
	ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
      } 
      else
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
      }
    }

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

    
    public event Action OkBtnClicked;
    public event Action CloseBtnClicked;
    
    /// <summary>
    /// Virtual, so a subclass can react to the click; an override that skips the base call stops
    /// OkBtnClicked from being raised. The null check covers the case with no subscribers.
    /// </summary>
    protected virtual void OnOkBtnClicked()
    {
      Log.Info("OkBtnClicked");
      if (OkBtnClicked != null)
      {
        OkBtnClicked();
      }
    }

    protected virtual void OnCloseBtnClicked()
    {
      Log.Info("CloseBtnClicked");
      if (CloseBtnClicked != null)
      {
        CloseBtnClicked();
      }
    }

    /// <summary>
    /// Each new Action wraps the same method on this instance, so it equals the delegate added in
    /// InitializeComponent and removes that handler; the null checks skip buttons never assigned.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");
      if (_okBtn != null) _okBtn.Clicked -= new Action(OnOkBtnClicked);
      if (_closeBtn != null) _closeBtn.Clicked -= new Action(OnCloseBtnClicked);
      
      base.Dispose(disposing);
    }
  }
}
