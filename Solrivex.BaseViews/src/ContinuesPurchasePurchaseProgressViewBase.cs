using System;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.BaseViews
{
  /// <summary>
  /// Class ContinuesPurchasePurchaseProgressViewBase representing view ContinuesPurchasePurchaseProgress
  /// </summary>
  public class ContinuesPurchasePurchaseProgressViewBase:Pulse.Scene.Node
  {
    /// <summary>
    /// One logger is shared by all instances of this view. Its name is the class name, so filtering
    /// logs by that name covers every popup of this kind.
    /// </summary>
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ContinuesPurchasePurchaseProgressViewBase");
    /// <summary>
    /// This is set only by InitializeComponent. The root is both the search base for the lookups
    /// and a child of this node.
    /// </summary>
    protected Pulse.Scene.Node _root = null;
    protected Pulse.Scene.ButtonNode _closeBtn = null;
    protected Pulse.Scene.Node _step0Btn = null;
    protected Pulse.Scene.Node _step4Btn = null;
    protected Pulse.Scene.Node _step3Btn = null;
    protected Pulse.Scene.Node _step2Btn = null;
    protected Pulse.Scene.Node _step1Btn = null;
    protected Pulse.Scene.Node _coins_0 = null;
    protected Pulse.Scene.Node _footerTxt = null;
    protected Pulse.Scene.MultilineBitmapTextNode _timerTxt = null;
    protected Pulse.Scene.Node _txtStates = null;
    /// <summary>
    /// The accessors expose the live scene nodes and not copies. Changes made through them act
    /// directly on the displayed popup.
    /// </summary>
    public Pulse.Scene.Node SceneRoot { get => _root; }
    public Pulse.Scene.ButtonNode CloseBtn { get => _closeBtn; }
    public Pulse.Scene.Node Step0Btn { get => _step0Btn; }
    public Pulse.Scene.Node Step4Btn { get => _step4Btn; }
    public Pulse.Scene.Node Step3Btn { get => _step3Btn; }
    public Pulse.Scene.Node Step2Btn { get => _step2Btn; }
    public Pulse.Scene.Node Step1Btn { get => _step1Btn; }
    public Pulse.Scene.Node Coins_0 { get => _coins_0; }
    public Pulse.Scene.Node FooterTxt { get => _footerTxt; }
    public Pulse.Scene.MultilineBitmapTextNode TimerTxt { get => _timerTxt; }
    public Pulse.Scene.Node TxtStates { get => _txtStates; }
    public ContinuesPurchasePurchaseProgressViewBase(Pulse.Scene.Node root):base(root.Game, root.ContentManager)
    {
      Log.Trace("Constructor");
      // The size is taken from the root before it is attached, so this view's bounds match the
      // root's layout and not whatever AddChild might do to it.
      BoundingRect = root.BoundingRect;
      // The root is attached before the lookups run. If InitializeComponent throws, the root is
      // already a child of this half-built node.
      AddChild(root);
      // This throws ViewVerificationException when any named node is missing or has the wrong
      // type. No instance is then returned, so after construction every field below is non-null.
      InitializeComponent(root);
    }
    protected override void OnInitialize()
    {
      // The override only adds a trace. The base call keeps the normal node initialisation.
      Log.Trace("OnInitialize");
      base.OnInitialize();
    }
    protected override void OnDeinitialize()
    {
      // The override only adds a trace. The base call keeps the normal node teardown.
      Log.Trace("OnDeinitialize");
      base.OnDeinitialize();
    }
    /// <summary>
    /// Initializes the component.
    /// </summary>
    /// <param name="root">The root of components tree.</param>
    private void InitializeComponent(Pulse.Scene.Node root)
    {
      _root = root;
      //Getting reference to widget named: CloseBtn
      _closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
      if (_closeBtn == null)
        throw new ViewVerificationException("Can not find field _closeBtn");
      //Getting reference to widget named: Step0Btn
      _step0Btn = _root.BfSearch<Pulse.Scene.Node>("Step0Btn");
      if (_step0Btn == null)
        throw new ViewVerificationException("Can not find field _step0Btn");
      //Getting reference to widget named: Step4Btn
      _step4Btn = _root.BfSearch<Pulse.Scene.Node>("Step4Btn");
      if (_step4Btn == null)
        throw new ViewVerificationException("Can not find field _step4Btn");
      //Getting reference to widget named: Step3Btn
      _step3Btn = _root.BfSearch<Pulse.Scene.Node>("Step3Btn");
      if (_step3Btn == null)
        throw new ViewVerificationException("Can not find field _step3Btn");
      //Getting reference to widget named: Step2Btn
      _step2Btn = _root.BfSearch<Pulse.Scene.Node>("Step2Btn");
      if (_step2Btn == null)
        throw new ViewVerificationException("Can not find field _step2Btn");
      //Getting reference to widget named: Step1Btn
      _step1Btn = _root.BfSearch<Pulse.Scene.Node>("Step1Btn");
      if (_step1Btn == null)
        throw new ViewVerificationException("Can not find field _step1Btn");
      //Getting reference to widget named: coins_0
      _coins_0 = _root.BfSearch<Pulse.Scene.Node>("coins_0");
      if (_coins_0 == null)
        throw new ViewVerificationException("Can not find field _coins_0");
      //Getting reference to widget named: footerTxt
      _footerTxt = _root.BfSearch<Pulse.Scene.Node>("footerTxt");
      if (_footerTxt == null)
        throw new ViewVerificationException("Can not find field _footerTxt");
      //Getting reference to widget named: timerTxt
      _timerTxt = _footerTxt.BfSearch<Pulse.Scene.MultilineBitmapTextNode>("timerTxt");
      if (_timerTxt == null)
        throw new ViewVerificationException("Can not find field _timerTxt");
      //Getting reference to widget named: txtStates
      _txtStates = _footerTxt.BfSearch<Pulse.Scene.Node>("txtStates");
      if (_txtStates == null)
        throw new ViewVerificationException("Can not find field _txtStates");
      //Subscribe to event Clicked for widget CloseBtn
      _closeBtn.Clicked += OnCloseBtnClicked;
     
    }
    /// <summary>
    /// Sending event CloseBtn_hide Gameloop
    /// </summary>
    public void CloseBtn_hide()
    {
      Log.Info("Sending event CloseBtn hide");
      // The send runs inside the lambda passed to MarshalAsync, so it happens when the game loop
      // runs it and not during this call. The log line is written at request time and can appear
      // before the state change. The event name must match a transition defined in the button's
      // state machine, because a misspelled string is not caught at compile time.
      this.Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }
    /// <summary>
    /// Sending event CloseBtn_hide
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void CloseBtn_hide_Sync(bool marshal=true)
    {
      // With marshal true, the send goes through Game.Marshal and is logged. With false, the
      // caller must already be where the state machine may be touched, and nothing is logged.
      if(marshal)
      {
        Log.Info("Sending event CloseBtn hide");
        // This uses Game.Marshal and not MarshalAsync, so the send is handed to the game loop
        // through the synchronous form. Use it where later code relies on the new state.
        this.Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
      }
      else
      {
        // This is the direct path. It runs on the calling thread with no marshalling and no log
        // entry.
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
      }
    }
    /// <summary>
    /// Sending event CloseBtn_up Gameloop
    /// </summary>
    public void CloseBtn_up()
    {
      Log.Info("Sending event CloseBtn up");
      // This sends "up" to the close button's state machine. The same rules as the other
      // asynchronous senders apply.
      this.Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
    }
    /// <summary>
    /// Sending event CloseBtn_up
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void CloseBtn_up_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event CloseBtn up");
        this.Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
      }
      else
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
      }
    }
    /// <summary>
    /// Sending event CloseBtn_click_sound_play Gameloop
    /// </summary>
    public void CloseBtn_click_sound_play()
    {
      Log.Info("Sending event CloseBtn click_sound_play");
      // This sends "click_sound_play". The sound choice lives in the button's state machine, so
      // this method only names the event.
      this.Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    }
    /// <summary>
    /// Sending event CloseBtn_click_sound_play
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void CloseBtn_click_sound_play_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event CloseBtn click_sound_play");
        this.Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
      }
      else
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
      }
    }
    /// <summary>
    /// Sending event CloseBtn_click_sound_default Gameloop
    /// </summary>
    public void CloseBtn_click_sound_default()
    {
      Log.Info("Sending event CloseBtn click_sound_default");
      // This sends "click_sound_default", the counterpart of click_sound_play. Which one is in
      // effect depends on the order in which the game loop runs the queued sends.
      this.Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    }
    /// <summary>
    /// Sending event CloseBtn_click_sound_default
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void CloseBtn_click_sound_default_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event CloseBtn click_sound_default");
        this.Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
      }
      else
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
      }
    }
    /// <summary>
    /// Sending event Step0Btn_gift_end Gameloop
    /// </summary>
    public void Step0Btn_gift_end()
    {
      Log.Info("Sending event Step0Btn gift_end");
      // All step nodes accept the same seven events: gift, gift_end, transition_to_gift,
      // collected, collected_end, transition_to_collected and hide. Each step has its own state
      // machine, so an event changes only the step it is sent to.
      this.Game.MarshalAsync(() => _step0Btn.StateMachine.SendEvent(new ParamEvent<string>("gift_end")));
    }
    /// <summary>
    /// Sending event Step0Btn_gift_end
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step0Btn_gift_end_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step0Btn gift_end");
        this.Game.Marshal(() => _step0Btn.StateMachine.SendEvent(new ParamEvent<string>("gift_end")));
      }
      else
      {
        _step0Btn.StateMachine.SendEvent(new ParamEvent<string>("gift_end"));
      }
    }
    /// <summary>
    /// Sending event Step0Btn_gift Gameloop
    /// </summary>
    public void Step0Btn_gift()
    {
      Log.Info("Sending event Step0Btn gift");
      // This sends "gift" to step 0. Whether it jumps straight to the state or needs
      // transition_to_gift first is decided by the step's state machine.
      this.Game.MarshalAsync(() => _step0Btn.StateMachine.SendEvent(new ParamEvent<string>("gift")));
    }
    /// <summary>
    /// Sending event Step0Btn_gift
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step0Btn_gift_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step0Btn gift");
        this.Game.Marshal(() => _step0Btn.StateMachine.SendEvent(new ParamEvent<string>("gift")));
      }
      else
      {
        _step0Btn.StateMachine.SendEvent(new ParamEvent<string>("gift"));
      }
    }
    /// <summary>
    /// Sending event Step0Btn_collected_end Gameloop
    /// </summary>
    public void Step0Btn_collected_end()
    {
      Log.Info("Sending event Step0Btn collected_end");
      // This sends "collected_end" to step 0. Sending an event that the current state does not
      // accept is left to the state machine to handle.
      this.Game.MarshalAsync(() => _step0Btn.StateMachine.SendEvent(new ParamEvent<string>("collected_end")));
    }
    /// <summary>
    /// Sending event Step0Btn_collected_end
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step0Btn_collected_end_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step0Btn collected_end");
        this.Game.Marshal(() => _step0Btn.StateMachine.SendEvent(new ParamEvent<string>("collected_end")));
      }
      else
      {
        _step0Btn.StateMachine.SendEvent(new ParamEvent<string>("collected_end"));
      }
    }
    /// <summary>
    /// Sending event Step0Btn_transition_to_collected Gameloop
    /// </summary>
    public void Step0Btn_transition_to_collected()
    {
      Log.Info("Sending event Step0Btn transition_to_collected");
      // This asks step 0 to animate toward the collected state. The plain "collected" event is the
      // separate name sent by Step0Btn_collected.
      this.Game.MarshalAsync(() => _step0Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_collected")));
    }
    /// <summary>
    /// Sending event Step0Btn_transition_to_collected
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step0Btn_transition_to_collected_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step0Btn transition_to_collected");
        this.Game.Marshal(() => _step0Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_collected")));
      }
      else
      {
        _step0Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_collected"));
      }
    }
    /// <summary>
    /// Sending event Step0Btn_collected Gameloop
    /// </summary>
    public void Step0Btn_collected()
    {
      Log.Info("Sending event Step0Btn collected");
      // This sends "collected" to step 0.
      this.Game.MarshalAsync(() => _step0Btn.StateMachine.SendEvent(new ParamEvent<string>("collected")));
    }
    /// <summary>
    /// Sending event Step0Btn_collected
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step0Btn_collected_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step0Btn collected");
        this.Game.Marshal(() => _step0Btn.StateMachine.SendEvent(new ParamEvent<string>("collected")));
      }
      else
      {
        _step0Btn.StateMachine.SendEvent(new ParamEvent<string>("collected"));
      }
    }
    /// <summary>
    /// Sending event Step0Btn_transition_to_gift Gameloop
    /// </summary>
    public void Step0Btn_transition_to_gift()
    {
      Log.Info("Sending event Step0Btn transition_to_gift");
      // This asks step 0 to animate toward the gift state.
      this.Game.MarshalAsync(() => _step0Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_gift")));
    }
    /// <summary>
    /// Sending event Step0Btn_transition_to_gift
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step0Btn_transition_to_gift_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step0Btn transition_to_gift");
        this.Game.Marshal(() => _step0Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_gift")));
      }
      else
      {
        _step0Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_gift"));
      }
    }
    /// <summary>
    /// Sending event Step0Btn_hide Gameloop
    /// </summary>
    public void Step0Btn_hide()
    {
      Log.Info("Sending event Step0Btn hide");
      // This hides step 0 only. The other steps, the close button and the footer each need their
      // own hide.
      this.Game.MarshalAsync(() => _step0Btn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }
    /// <summary>
    /// Sending event Step0Btn_hide
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step0Btn_hide_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step0Btn hide");
        this.Game.Marshal(() => _step0Btn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
      }
      else
      {
        _step0Btn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
      }
    }
    /// <summary>
    /// Sending event Step4Btn_gift_end Gameloop
    /// </summary>
    public void Step4Btn_gift_end()
    {
      Log.Info("Sending event Step4Btn gift_end");
      // Step 4 keeps the same event set as step 0. The declaration order of the step fields (0, 4,
      // 3, 2, 1) carries no meaning. Each method is tied to its node by name alone.
      this.Game.MarshalAsync(() => _step4Btn.StateMachine.SendEvent(new ParamEvent<string>("gift_end")));
    }
    /// <summary>
    /// Sending event Step4Btn_gift_end
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step4Btn_gift_end_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step4Btn gift_end");
        this.Game.Marshal(() => _step4Btn.StateMachine.SendEvent(new ParamEvent<string>("gift_end")));
      }
      else
      {
        _step4Btn.StateMachine.SendEvent(new ParamEvent<string>("gift_end"));
      }
    }
    /// <summary>
    /// Sending event Step4Btn_gift Gameloop
    /// </summary>
    public void Step4Btn_gift()
    {
      Log.Info("Sending event Step4Btn gift");
      this.Game.MarshalAsync(() => _step4Btn.StateMachine.SendEvent(new ParamEvent<string>("gift")));
    }
    /// <summary>
    /// Sending event Step4Btn_gift
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step4Btn_gift_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step4Btn gift");
        this.Game.Marshal(() => _step4Btn.StateMachine.SendEvent(new ParamEvent<string>("gift")));
      }
      else
      {
        _step4Btn.StateMachine.SendEvent(new ParamEvent<string>("gift"));
      }
    }
    /// <summary>
    /// Sending event Step4Btn_collected_end Gameloop
    /// </summary>
    public void Step4Btn_collected_end()
    {
      Log.Info("Sending event Step4Btn collected_end");
      this.Game.MarshalAsync(() => _step4Btn.StateMachine.SendEvent(new ParamEvent<string>("collected_end")));
    }
    /// <summary>
    /// Sending event Step4Btn_collected_end
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step4Btn_collected_end_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step4Btn collected_end");
        this.Game.Marshal(() => _step4Btn.StateMachine.SendEvent(new ParamEvent<string>("collected_end")));
      }
      else
      {
        _step4Btn.StateMachine.SendEvent(new ParamEvent<string>("collected_end"));
      }
    }
    /// <summary>
    /// Sending event Step4Btn_transition_to_collected Gameloop
    /// </summary>
    public void Step4Btn_transition_to_collected()
    {
      Log.Info("Sending event Step4Btn transition_to_collected");
      this.Game.MarshalAsync(() => _step4Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_collected")));
    }
    /// <summary>
    /// Sending event Step4Btn_transition_to_collected
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step4Btn_transition_to_collected_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step4Btn transition_to_collected");
        this.Game.Marshal(() => _step4Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_collected")));
      }
      else
      {
        _step4Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_collected"));
      }
    }
    /// <summary>
    /// Sending event Step4Btn_collected Gameloop
    /// </summary>
    public void Step4Btn_collected()
    {
      Log.Info("Sending event Step4Btn collected");
      this.Game.MarshalAsync(() => _step4Btn.StateMachine.SendEvent(new ParamEvent<string>("collected")));
    }
    /// <summary>
    /// Sending event Step4Btn_collected
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step4Btn_collected_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step4Btn collected");
        this.Game.Marshal(() => _step4Btn.StateMachine.SendEvent(new ParamEvent<string>("collected")));
      }
      else
      {
        _step4Btn.StateMachine.SendEvent(new ParamEvent<string>("collected"));
      }
    }
    /// <summary>
    /// Sending event Step4Btn_transition_to_gift Gameloop
    /// </summary>
    public void Step4Btn_transition_to_gift()
    {
      Log.Info("Sending event Step4Btn transition_to_gift");
      this.Game.MarshalAsync(() => _step4Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_gift")));
    }
    /// <summary>
    /// Sending event Step4Btn_transition_to_gift
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step4Btn_transition_to_gift_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step4Btn transition_to_gift");
        this.Game.Marshal(() => _step4Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_gift")));
      }
      else
      {
        _step4Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_gift"));
      }
    }
    /// <summary>
    /// Sending event Step4Btn_hide Gameloop
    /// </summary>
    public void Step4Btn_hide()
    {
      Log.Info("Sending event Step4Btn hide");
      this.Game.MarshalAsync(() => _step4Btn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }
    /// <summary>
    /// Sending event Step4Btn_hide
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step4Btn_hide_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step4Btn hide");
        this.Game.Marshal(() => _step4Btn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
      }
      else
      {
        _step4Btn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
      }
    }
    /// <summary>
    /// Sending event Step3Btn_gift_end Gameloop
    /// </summary>
    public void Step3Btn_gift_end()
    {
      Log.Info("Sending event Step3Btn gift_end");
      // This is the same as the other steps but targets step 3's state machine.
      this.Game.MarshalAsync(() => _step3Btn.StateMachine.SendEvent(new ParamEvent<string>("gift_end")));
    }
    /// <summary>
    /// Sending event Step3Btn_gift_end
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step3Btn_gift_end_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step3Btn gift_end");
        this.Game.Marshal(() => _step3Btn.StateMachine.SendEvent(new ParamEvent<string>("gift_end")));
      }
      else
      {
        _step3Btn.StateMachine.SendEvent(new ParamEvent<string>("gift_end"));
      }
    }
    /// <summary>
    /// Sending event Step3Btn_gift Gameloop
    /// </summary>
    public void Step3Btn_gift()
    {
      Log.Info("Sending event Step3Btn gift");
      this.Game.MarshalAsync(() => _step3Btn.StateMachine.SendEvent(new ParamEvent<string>("gift")));
    }
    /// <summary>
    /// Sending event Step3Btn_gift
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step3Btn_gift_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step3Btn gift");
        this.Game.Marshal(() => _step3Btn.StateMachine.SendEvent(new ParamEvent<string>("gift")));
      }
      else
      {
        _step3Btn.StateMachine.SendEvent(new ParamEvent<string>("gift"));
      }
    }
    /// <summary>
    /// Sending event Step3Btn_collected_end Gameloop
    /// </summary>
    public void Step3Btn_collected_end()
    {
      Log.Info("Sending event Step3Btn collected_end");
      this.Game.MarshalAsync(() => _step3Btn.StateMachine.SendEvent(new ParamEvent<string>("collected_end")));
    }
    /// <summary>
    /// Sending event Step3Btn_collected_end
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step3Btn_collected_end_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step3Btn collected_end");
        this.Game.Marshal(() => _step3Btn.StateMachine.SendEvent(new ParamEvent<string>("collected_end")));
      }
      else
      {
        _step3Btn.StateMachine.SendEvent(new ParamEvent<string>("collected_end"));
      }
    }
    /// <summary>
    /// Sending event Step3Btn_transition_to_collected Gameloop
    /// </summary>
    public void Step3Btn_transition_to_collected()
    {
      Log.Info("Sending event Step3Btn transition_to_collected");
      this.Game.MarshalAsync(() => _step3Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_collected")));
    }
    /// <summary>
    /// Sending event Step3Btn_transition_to_collected
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step3Btn_transition_to_collected_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step3Btn transition_to_collected");
        this.Game.Marshal(() => _step3Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_collected")));
      }
      else
      {
        _step3Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_collected"));
      }
    }
    /// <summary>
    /// Sending event Step3Btn_collected Gameloop
    /// </summary>
    public void Step3Btn_collected()
    {
      Log.Info("Sending event Step3Btn collected");
      this.Game.MarshalAsync(() => _step3Btn.StateMachine.SendEvent(new ParamEvent<string>("collected")));
    }
    /// <summary>
    /// Sending event Step3Btn_collected
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step3Btn_collected_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step3Btn collected");
        this.Game.Marshal(() => _step3Btn.StateMachine.SendEvent(new ParamEvent<string>("collected")));
      }
      else
      {
        _step3Btn.StateMachine.SendEvent(new ParamEvent<string>("collected"));
      }
    }
    /// <summary>
    /// Sending event Step3Btn_transition_to_gift Gameloop
    /// </summary>
    public void Step3Btn_transition_to_gift()
    {
      Log.Info("Sending event Step3Btn transition_to_gift");
      this.Game.MarshalAsync(() => _step3Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_gift")));
    }
    /// <summary>
    /// Sending event Step3Btn_transition_to_gift
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step3Btn_transition_to_gift_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step3Btn transition_to_gift");
        this.Game.Marshal(() => _step3Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_gift")));
      }
      else
      {
        _step3Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_gift"));
      }
    }
    /// <summary>
    /// Sending event Step3Btn_hide Gameloop
    /// </summary>
    public void Step3Btn_hide()
    {
      Log.Info("Sending event Step3Btn hide");
      this.Game.MarshalAsync(() => _step3Btn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }
    /// <summary>
    /// Sending event Step3Btn_hide
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step3Btn_hide_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step3Btn hide");
        this.Game.Marshal(() => _step3Btn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
      }
      else
      {
        _step3Btn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
      }
    }
    /// <summary>
    /// Sending event Step2Btn_gift_end Gameloop
    /// </summary>
    public void Step2Btn_gift_end()
    {
      Log.Info("Sending event Step2Btn gift_end");
      // This is the same as the other steps but targets step 2's state machine.
      this.Game.MarshalAsync(() => _step2Btn.StateMachine.SendEvent(new ParamEvent<string>("gift_end")));
    }
    /// <summary>
    /// Sending event Step2Btn_gift_end
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step2Btn_gift_end_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step2Btn gift_end");
        this.Game.Marshal(() => _step2Btn.StateMachine.SendEvent(new ParamEvent<string>("gift_end")));
      }
      else
      {
        _step2Btn.StateMachine.SendEvent(new ParamEvent<string>("gift_end"));
      }
    }
    /// <summary>
    /// Sending event Step2Btn_gift Gameloop
    /// </summary>
    public void Step2Btn_gift()
    {
      Log.Info("Sending event Step2Btn gift");
      this.Game.MarshalAsync(() => _step2Btn.StateMachine.SendEvent(new ParamEvent<string>("gift")));
    }
    /// <summary>
    /// Sending event Step2Btn_gift
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step2Btn_gift_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step2Btn gift");
        this.Game.Marshal(() => _step2Btn.StateMachine.SendEvent(new ParamEvent<string>("gift")));
      }
      else
      {
        _step2Btn.StateMachine.SendEvent(new ParamEvent<string>("gift"));
      }
    }
    /// <summary>
    /// Sending event Step2Btn_collected_end Gameloop
    /// </summary>
    public void Step2Btn_collected_end()
    {
      Log.Info("Sending event Step2Btn collected_end");
      this.Game.MarshalAsync(() => _step2Btn.StateMachine.SendEvent(new ParamEvent<string>("collected_end")));
    }
    /// <summary>
    /// Sending event Step2Btn_collected_end
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step2Btn_collected_end_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step2Btn collected_end");
        this.Game.Marshal(() => _step2Btn.StateMachine.SendEvent(new ParamEvent<string>("collected_end")));
      }
      else
      {
        _step2Btn.StateMachine.SendEvent(new ParamEvent<string>("collected_end"));
      }
    }
    /// <summary>
    /// Sending event Step2Btn_transition_to_collected Gameloop
    /// </summary>
    public void Step2Btn_transition_to_collected()
    {
      Log.Info("Sending event Step2Btn transition_to_collected");
      this.Game.MarshalAsync(() => _step2Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_collected")));
    }
    /// <summary>
    /// Sending event Step2Btn_transition_to_collected
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step2Btn_transition_to_collected_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step2Btn transition_to_collected");
        this.Game.Marshal(() => _step2Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_collected")));
      }
      else
      {
        _step2Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_collected"));
      }
    }
    /// <summary>
    /// Sending event Step2Btn_collected Gameloop
    /// </summary>
    public void Step2Btn_collected()
    {
      Log.Info("Sending event Step2Btn collected");
      this.Game.MarshalAsync(() => _step2Btn.StateMachine.SendEvent(new ParamEvent<string>("collected")));
    }
    /// <summary>
    /// Sending event Step2Btn_collected
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step2Btn_collected_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step2Btn collected");
        this.Game.Marshal(() => _step2Btn.StateMachine.SendEvent(new ParamEvent<string>("collected")));
      }
      else
      {
        _step2Btn.StateMachine.SendEvent(new ParamEvent<string>("collected"));
      }
    }
    /// <summary>
    /// Sending event Step2Btn_transition_to_gift Gameloop
    /// </summary>
    public void Step2Btn_transition_to_gift()
    {
      Log.Info("Sending event Step2Btn transition_to_gift");
      this.Game.MarshalAsync(() => _step2Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_gift")));
    }
    /// <summary>
    /// Sending event Step2Btn_transition_to_gift
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step2Btn_transition_to_gift_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step2Btn transition_to_gift");
        this.Game.Marshal(() => _step2Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_gift")));
      }
      else
      {
        _step2Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_gift"));
      }
    }
    /// <summary>
    /// Sending event Step2Btn_hide Gameloop
    /// </summary>
    public void Step2Btn_hide()
    {
      Log.Info("Sending event Step2Btn hide");
      this.Game.MarshalAsync(() => _step2Btn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }
    /// <summary>
    /// Sending event Step2Btn_hide
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step2Btn_hide_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step2Btn hide");
        this.Game.Marshal(() => _step2Btn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
      }
      else
      {
        _step2Btn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
      }
    }
    /// <summary>
    /// Sending event Step1Btn_gift_end Gameloop
    /// </summary>
    public void Step1Btn_gift_end()
    {
      Log.Info("Sending event Step1Btn gift_end");
      // This is the same as the other steps but targets step 1's state machine.
      this.Game.MarshalAsync(() => _step1Btn.StateMachine.SendEvent(new ParamEvent<string>("gift_end")));
    }
    /// <summary>
    /// Sending event Step1Btn_gift_end
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step1Btn_gift_end_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step1Btn gift_end");
        this.Game.Marshal(() => _step1Btn.StateMachine.SendEvent(new ParamEvent<string>("gift_end")));
      }
      else
      {
        _step1Btn.StateMachine.SendEvent(new ParamEvent<string>("gift_end"));
      }
    }
    /// <summary>
    /// Sending event Step1Btn_gift Gameloop
    /// </summary>
    public void Step1Btn_gift()
    {
      Log.Info("Sending event Step1Btn gift");
      this.Game.MarshalAsync(() => _step1Btn.StateMachine.SendEvent(new ParamEvent<string>("gift")));
    }
    /// <summary>
    /// Sending event Step1Btn_gift
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step1Btn_gift_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step1Btn gift");
        this.Game.Marshal(() => _step1Btn.StateMachine.SendEvent(new ParamEvent<string>("gift")));
      }
      else
      {
        _step1Btn.StateMachine.SendEvent(new ParamEvent<string>("gift"));
      }
    }
    /// <summary>
    /// Sending event Step1Btn_collected_end Gameloop
    /// </summary>
    public void Step1Btn_collected_end()
    {
      Log.Info("Sending event Step1Btn collected_end");
      this.Game.MarshalAsync(() => _step1Btn.StateMachine.SendEvent(new ParamEvent<string>("collected_end")));
    }
    /// <summary>
    /// Sending event Step1Btn_collected_end
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step1Btn_collected_end_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step1Btn collected_end");
        this.Game.Marshal(() => _step1Btn.StateMachine.SendEvent(new ParamEvent<string>("collected_end")));
      }
      else
      {
        _step1Btn.StateMachine.SendEvent(new ParamEvent<string>("collected_end"));
      }
    }
    /// <summary>
    /// Sending event Step1Btn_transition_to_collected Gameloop
    /// </summary>
    public void Step1Btn_transition_to_collected()
    {
      Log.Info("Sending event Step1Btn transition_to_collected");
      this.Game.MarshalAsync(() => _step1Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_collected")));
    }
    /// <summary>
    /// Sending event Step1Btn_transition_to_collected
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step1Btn_transition_to_collected_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step1Btn transition_to_collected");
        this.Game.Marshal(() => _step1Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_collected")));
      }
      else
      {
        _step1Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_collected"));
      }
    }
    /// <summary>
    /// Sending event Step1Btn_collected Gameloop
    /// </summary>
    public void Step1Btn_collected()
    {
      Log.Info("Sending event Step1Btn collected");
      this.Game.MarshalAsync(() => _step1Btn.StateMachine.SendEvent(new ParamEvent<string>("collected")));
    }
    /// <summary>
    /// Sending event Step1Btn_collected
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step1Btn_collected_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step1Btn collected");
        this.Game.Marshal(() => _step1Btn.StateMachine.SendEvent(new ParamEvent<string>("collected")));
      }
      else
      {
        _step1Btn.StateMachine.SendEvent(new ParamEvent<string>("collected"));
      }
    }
    /// <summary>
    /// Sending event Step1Btn_transition_to_gift Gameloop
    /// </summary>
    public void Step1Btn_transition_to_gift()
    {
      Log.Info("Sending event Step1Btn transition_to_gift");
      this.Game.MarshalAsync(() => _step1Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_gift")));
    }
    /// <summary>
    /// Sending event Step1Btn_transition_to_gift
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step1Btn_transition_to_gift_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step1Btn transition_to_gift");
        this.Game.Marshal(() => _step1Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_gift")));
      }
      else
      {
        _step1Btn.StateMachine.SendEvent(new ParamEvent<string>("transition_to_gift"));
      }
    }
    /// <summary>
    /// Sending event Step1Btn_hide Gameloop
    /// </summary>
    public void Step1Btn_hide()
    {
      Log.Info("Sending event Step1Btn hide");
      this.Game.MarshalAsync(() => _step1Btn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }
    /// <summary>
    /// Sending event Step1Btn_hide
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void Step1Btn_hide_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Step1Btn hide");
        this.Game.Marshal(() => _step1Btn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
      }
      else
      {
        _step1Btn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
      }
    }
    /// <summary>
    /// Sending event coins_0_default Gameloop
    /// </summary>
    public void coins_0_default()
    {
      Log.Info("Sending event coins_0 default");
      // "default" is the only event this view sends to coins_0.
      this.Game.MarshalAsync(() => _coins_0.StateMachine.SendEvent(new ParamEvent<string>("default")));
    }
    /// <summary>
    /// Sending event coins_0_default
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void coins_0_default_Sync(bool marshal=true)
    {
      // This follows the same marshal rule as the other _Sync methods. With false, the send runs
      // inline and is not logged.
      if(marshal)
      {
        Log.Info("Sending event coins_0 default");
        this.Game.Marshal(() => _coins_0.StateMachine.SendEvent(new ParamEvent<string>("default")));
      }
      else
      {
        _coins_0.StateMachine.SendEvent(new ParamEvent<string>("default"));
      }
    }
    /// <summary>
    /// Sending event footerTxt_hide Gameloop
    /// </summary>
    public void footerTxt_hide()
    {
      Log.Info("Sending event footerTxt hide");
      // Hiding the footer goes through its state machine. timerTxt and txtStates are looked up
      // beneath footerTxt, so they follow whatever the footer's states do to its children.
      this.Game.MarshalAsync(() => _footerTxt.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }
    /// <summary>
    /// Sending event footerTxt_hide
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void footerTxt_hide_Sync(bool marshal=true)
    {
      // With marshal false, this runs inline on the caller's thread, so it must be called from the
      // game loop.
      if(marshal)
      {
        Log.Info("Sending event footerTxt hide");
        this.Game.Marshal(() => _footerTxt.StateMachine.SendEvent(new ParamEvent<string>("hide")));
      }
      else
      {
        _footerTxt.StateMachine.SendEvent(new ParamEvent<string>("hide"));
      }
    }
    /// <summary>
    /// Sending event footerTxt_show Gameloop
    /// </summary>
    public void footerTxt_show()
    {
      Log.Info("Sending event footerTxt show");
      // "show" is the counterpart of footerTxt_hide. The latest send that the game loop runs
      // decides the visible state.
      this.Game.MarshalAsync(() => _footerTxt.StateMachine.SendEvent(new ParamEvent<string>("show")));
    }
    /// <summary>
    /// Sending event footerTxt_show
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void footerTxt_show_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event footerTxt show");
        this.Game.Marshal(() => _footerTxt.StateMachine.SendEvent(new ParamEvent<string>("show")));
      }
      else
      {
        _footerTxt.StateMachine.SendEvent(new ParamEvent<string>("show"));
      }
    }
    /// <summary>
    /// Sending event txtStates_text_1 Gameloop
    /// </summary>
    public void txtStates_text_1()
    {
      Log.Info("Sending event txtStates text_1");
      // txtStates switches between text_1 and text_0. These names select states in its machine and
      // are not indexes into any list in this class.
      this.Game.MarshalAsync(() => _txtStates.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
    }
    /// <summary>
    /// Sending event txtStates_text_1
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void txtStates_text_1_Sync(bool marshal=true)
    {
      // With marshal true, the send is logged and marshalled. With false, it is sent directly and
      // left out of the log.
      if(marshal)
      {
        Log.Info("Sending event txtStates text_1");
        this.Game.Marshal(() => _txtStates.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
      }
      else
      {
        _txtStates.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
      }
    }
    /// <summary>
    /// Sending event txtStates_text_0 Gameloop
    /// </summary>
    public void txtStates_text_0()
    {
      Log.Info("Sending event txtStates text_0");
      // This sends "text_0", the other of the two text states of txtStates.
      this.Game.MarshalAsync(() => _txtStates.StateMachine.SendEvent(new ParamEvent<string>("text_0")));
    }
    /// <summary>
    /// Sending event txtStates_text_0
    /// </summary>
    /// <param name="marshal">If true -- method will call Game.Marshal before sending event.</param>
    public void txtStates_text_0_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event txtStates text_0");
        this.Game.Marshal(() => _txtStates.StateMachine.SendEvent(new ParamEvent<string>("text_0")));
      }
      else
      {
        _txtStates.StateMachine.SendEvent(new ParamEvent<string>("text_0"));
      }
    }
    /// <summary> 
    /// CloseBtnClicked event.
    /// </summary>
    public event System.Action CloseBtnClicked;
    /// <summary>
    /// This is raised from the close button's Clicked event, which InitializeComponent subscribes.
    /// Subclasses can override it to react before or instead of notifying listeners, and must call
    /// the base to keep CloseBtnClicked firing.
    /// </summary>
    protected virtual void OnCloseBtnClicked()
    {
      Log.Info("CloseBtnClicked");
      // With no listener attached, the click is only logged and nothing else happens.
      if(CloseBtnClicked!=null)
      {
        CloseBtnClicked();
      }
    }
    /// <summary>
    /// Dispose() method. 
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");
      // This is checked because Dispose can run on an instance whose constructor threw before the
      // close button was found. Unsubscribing stops a click on the node from calling back into
      // this disposed view.
      if(_closeBtn!=null)
        _closeBtn.Clicked-=OnCloseBtnClicked;
      // The base call comes last so the handler is removed while the button is still intact.
      base.Dispose(disposing);
    }
  }
}
