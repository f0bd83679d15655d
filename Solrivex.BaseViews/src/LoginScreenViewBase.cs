/*
 * Wraps the login screen's node tree: the constructor attaches the root, copies its bounds and
 * resolves the loader, preloader, button and text nodes, failing with ViewVerificationException if
 * any is missing. Clicks on the connect and later buttons pass through overridable handlers to the
 * public ConnectBtnClicked and LaterBtnClicked events, and Dispose detaches those handlers. Other
 * methods send named events to the state machines of the connect button and iOS10Label, and
 * FbConnectBonus exposes the bonus text node.
 */
using System;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.BaseViews {
  public class LoginScreenViewBase : Node {

    protected Node _root;
    protected Node _loaderStates;
    protected ProgressBarNode _preloader;
    protected Node _end_holder;
    protected Node _start_holder;
    protected ButtonNode _connectBtn;
    protected Node _iOS10Label;
    protected BitmapTextNode _fbConnectBonus;
    protected BitmapTextNode _coinsLoginText;
    protected ButtonNode _laterBtn;
    protected MultilineBitmapTextNode _coinCount;

    public LoginScreenViewBase(Node root)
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
    /// Parents are resolved before children: end_holder and start_holder are searched inside the
    /// preloader, FbConnectBonus inside iOS10Label, and the buttons and coinsLoginText inside
    /// LoaderStates. Click handlers are attached only after every lookup succeeds.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _loaderStates = _root.BfSearch<Node>("LoaderStates");
      if (_loaderStates == null) throw new ViewVerificationException("Can not find field _loaderStates");
      _preloader = _loaderStates.BfSearch<ProgressBarNode>("Preloader");
      if (_preloader == null) throw new ViewVerificationException("Can not find field _preloader");
      _end_holder = _preloader.BfSearch<Node>("end_holder");
      if (_end_holder == null) throw new ViewVerificationException("Can not find field _end_holder");
      _start_holder = _preloader.BfSearch<Node>("start_holder");
      if (_start_holder == null) throw new ViewVerificationException("Can not find field _start_holder");
      _connectBtn = _loaderStates.BfSearch<ButtonNode>("ConnectBtn");
      if (_connectBtn == null) throw new ViewVerificationException("Can not find field _connectBtn");
      _iOS10Label = _loaderStates.BfSearch<Node>("iOS10Label");
      if (_iOS10Label == null) throw new ViewVerificationException("Can not find field _iOS10Label");
      _fbConnectBonus = _iOS10Label.BfSearch<BitmapTextNode>("FbConnectBonus");
      if (_fbConnectBonus == null) throw new ViewVerificationException("Can not find field _fbConnectBonus");
      _coinsLoginText = _loaderStates.BfSearch<BitmapTextNode>("coinsLoginText");
      if (_coinsLoginText == null) throw new ViewVerificationException("Can not find field _coinsLoginText");
      _laterBtn = _loaderStates.BfSearch<ButtonNode>("LaterBtn");
      if (_laterBtn == null) throw new ViewVerificationException("Can not find field _laterBtn");
      _coinCount = _root.BfSearch<MultilineBitmapTextNode>("CoinCount");
      if (_coinCount == null) throw new ViewVerificationException("Can not find field _coinCount");
      _connectBtn.Clicked += OnConnectBtnClicked;
      _laterBtn.Clicked += OnLaterBtnClicked;
    }

    #region PUBLIC EVENTS
    public event Action ConnectBtnClicked;
    public event Action LaterBtnClicked;
    #endregion

    #region SEND EVENTS
    public void ConnectBtn_up2()
    {
      Log.Info("Sending event ConnectBtn up2");
      ContextMarshaller.MarshalAsync(Game, () => {
        _connectBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
      });
    }

    public void ConnectBtn_up()
    {
      Log.Info("Sending event ConnectBtn up");
      ContextMarshaller.MarshalAsync(Game, () => {
        _connectBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
      });
    }

    public void iOS10Label_show_Sync(bool marshal = true)
    {
      if (marshal) {
        Log.Info("Sending event iOS10Label show");
        ContextMarshaller.Marshal(Game, () => {
          _iOS10Label.StateMachine.SendEvent(new ParamEvent<string>("show"));
        });
        return;
      }
      _iOS10Label.StateMachine.SendEvent(new ParamEvent<string>("show"));
    }
    #endregion

    #region PUBLIC PROPERTIES
    public BitmapTextNode FbConnectBonus { get { return _fbConnectBonus; } }
    #endregion




    protected virtual void OnConnectBtnClicked()
    {
      Log.Info("ConnectBtnClicked");
      // With no subscriber, the null-conditional invoke makes a click do nothing beyond the log
      // line.
      ConnectBtnClicked?.Invoke();
    }

    protected virtual void OnLaterBtnClicked()
    {
      Log.Info("LaterBtnClicked");
      LaterBtnClicked?.Invoke();
    }

    protected override void Dispose(Boolean disposing)
    {
      Log.Trace("Dispose");
      // The null checks cover a view whose InitializeComponent threw before the buttons were
      // assigned.
      if (_connectBtn != null) {
        _connectBtn.Clicked -= OnConnectBtnClicked;
      }
      if (_laterBtn != null) {
        _laterBtn.Clicked -= OnLaterBtnClicked;
      }
      base.Dispose(disposing);
    }
    private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LoginScreenViewBase");
  }


}
