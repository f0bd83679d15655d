/*
 * Wraps a loaded scene subtree as a view and drives its state machines by named events. Each
 * constructor copies the root node's bounds, adds the root as a child, and then finds named
 * descendants by breadth-first search. If any of them is missing, it throws
 * ViewVerificationException. Each event has three forms. A private worker sends a
 * ParamEvent<string> to one node's state machine. A public method logs the event and queues the
 * worker on the Game's context through ContextMarshaller.MarshalAsync. A _Sync method either logs
 * and goes through ContextMarshaller.Marshal, or, when marshal is false, calls the worker
 * directly. The age view also forwards two buttons' Clicked events as its own events and detaches
 * them on Dispose.
 */
using System;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Action = System.Action;
using Solrivex.Common.View;

namespace Solrivex.BaseViews
{
 /// <summary>
 /// View over an age-entry scene. Two events go to Modes, three go to Popups and two go to
 /// VerifyBtn, and AgainBtn and VerifyBtn clicks are re-raised as events of this class.
 /// </summary>
 public class AgeVerificationViewBase : Node
 {
  private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AgeVerificationViewBase");
  protected Node _root;
  public Node SceneRoot { get { return _root; } }
  protected Node _modes;
  public Node Modes { get { return _modes; } }
  /// <summary>
  /// Uses _modes, which InitializeComponent assigns during construction, so the worker can rely on
  /// it once the constructor has returned.
  /// </summary>
  void Modes_show_Sync_1() { _modes.StateMachine.SendEvent(new ParamEvent<string>("show")); }
  public void Modes_show()
  {
   Log.Info("Sending event Modes show");
   ContextMarshaller.MarshalAsync(Game, Modes_show_Sync_1);
  }
  /// <summary>
  /// Passing marshal as false skips both the log line and the marshaller, so the worker runs on
  /// whatever thread calls this method.
  /// </summary>
  public void Modes_show_Sync(bool marshal = true)
  {
   if (marshal)
   {
    Log.Info("Sending event Modes show");
    ContextMarshaller.Marshal(Game, Modes_show_Sync_1);
   }
   else Modes_show_Sync_1();
  }
  void Modes_default_Sync_1() { _modes.StateMachine.SendEvent(new ParamEvent<string>("default")); }
  public void Modes_default()
  {
   Log.Info("Sending event Modes default");
   ContextMarshaller.MarshalAsync(Game, Modes_default_Sync_1);
  }
  public void Modes_default_Sync(bool marshal = true)
  {
   if (marshal)
   {
    Log.Info("Sending event Modes default");
    ContextMarshaller.Marshal(Game, Modes_default_Sync_1);
   }
   else Modes_default_Sync_1();
  }
  protected Node _popups;
  public Node Popups { get { return _popups; } }
  /// <summary>
  /// Popups events go to the Popups node's own state machine, which is separate from the one on
  /// Modes.
  /// </summary>
  void Popups_again_Sync_1() { _popups.StateMachine.SendEvent(new ParamEvent<string>("again")); }
  public void Popups_again()
  {
   Log.Info("Sending event Popups again");
   ContextMarshaller.MarshalAsync(Game, Popups_again_Sync_1);
  }
  public void Popups_again_Sync(bool marshal = true)
  {
   if (marshal)
   {
    Log.Info("Sending event Popups again");
    ContextMarshaller.Marshal(Game, Popups_again_Sync_1);
   }
   else Popups_again_Sync_1();
  }
  void Popups_again_timer_Sync_1() { _popups.StateMachine.SendEvent(new ParamEvent<string>("again_timer")); }
  public void Popups_again_timer()
  {
   Log.Info("Sending event Popups again_timer");
   ContextMarshaller.MarshalAsync(Game, Popups_again_timer_Sync_1);
  }
  public void Popups_again_timer_Sync(bool marshal = true)
  {
   if (marshal)
   {
    Log.Info("Sending event Popups again_timer");
    ContextMarshaller.Marshal(Game, Popups_again_timer_Sync_1);
   }
   else Popups_again_timer_Sync_1();
  }
  void Popups_enter_age_Sync_1() { _popups.StateMachine.SendEvent(new ParamEvent<string>("enter_age")); }
  public void Popups_enter_age()
  {
   Log.Info("Sending event Popups enter_age");
   ContextMarshaller.MarshalAsync(Game, Popups_enter_age_Sync_1);
  }
  public void Popups_enter_age_Sync(bool marshal = true)
  {
   if (marshal)
   {
    Log.Info("Sending event Popups enter_age");
    ContextMarshaller.Marshal(Game, Popups_enter_age_Sync_1);
   }
   else Popups_enter_age_Sync_1();
  }
/// <summary>
/// These four nodes are looked up beneath _popups, not beneath the scene root, so their names must
/// be unique enough for a search that starts there.
/// </summary>
protected BitmapTextEditNode _age;
public BitmapTextEditNode Age { get { return _age; } }
protected ButtonNode _againBtn;
public ButtonNode AgainBtn { get { return _againBtn; } }
protected BitmapTextNode _timerTxt;
public BitmapTextNode TimerTxt { get { return _timerTxt; } }
protected ButtonNode _verifyBtn;
public ButtonNode VerifyBtn { get { return _verifyBtn; } }
/// <summary>
/// "up" and "dis" go to the VerifyBtn node's state machine. They change nothing in this class.
/// </summary>
void VerifyBtn_up_Sync_1() { _verifyBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); }
public void VerifyBtn_up()
{
   Log.Info("Sending event VerifyBtn up");
   ContextMarshaller.MarshalAsync(Game, VerifyBtn_up_Sync_1);
}
public void VerifyBtn_up_Sync(bool marshal = true)
{
   if (marshal)
   {
    Log.Info("Sending event VerifyBtn up");
    ContextMarshaller.Marshal(Game, VerifyBtn_up_Sync_1);
   }
   else VerifyBtn_up_Sync_1();
}
void VerifyBtn_dis_Sync_1() { _verifyBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); }
public void VerifyBtn_dis()
{
   Log.Info("Sending event VerifyBtn dis");
   ContextMarshaller.MarshalAsync(Game, VerifyBtn_dis_Sync_1);
}
public void VerifyBtn_dis_Sync(bool marshal = true)
{
   if (marshal)
   {
    Log.Info("Sending event VerifyBtn dis");
    ContextMarshaller.Marshal(Game, VerifyBtn_dis_Sync_1);
   }
   else VerifyBtn_dis_Sync_1();
}
/// <summary>
/// Raised from OnAgainBtnClicked and OnVerifyBtnClicked. Both of those check for null, so a click
/// with no subscriber only logs.
/// </summary>
public event Action AgainBtnClicked;
public event Action VerifyBtnClicked;
/// <summary>
/// The root's bounds are copied before it is attached. InitializeComponent runs last, so a failed
/// lookup throws after the root is already a child of this node.
/// </summary>
public AgeVerificationViewBase(Node root)
  : base(root.Game, root.ContentManager)
 {
  Log.Trace("Constructor");
  this.BoundingRect = root.BoundingRect;
  this.AddChild(root);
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
 /// The lookups chain: Modes is searched under the root, Popups under Modes, and the rest under
 /// Popups. A failed step throws at once, so the later fields stay null and no Clicked handlers are
 /// attached. Handlers are subscribed only after every lookup has succeeded.
 /// </summary>
 private void InitializeComponent(Node root)
 {
  _root = root;
  _modes = _root.BfSearch<Node> ("Modes");
  if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
  _popups = _modes.BfSearch<Node> ("Popups");
  if (_popups == null) throw new ViewVerificationException("Can not find field _popups");
  _age = _popups.BfSearch<BitmapTextEditNode> ("Age");
  if (_age == null) throw new ViewVerificationException("Can not find field _age");
  _againBtn = _popups.BfSearch<ButtonNode> ("AgainBtn");
  if (_againBtn == null) throw new ViewVerificationException("Can not find field _againBtn");
  _timerTxt = _popups.BfSearch<BitmapTextNode> ("TimerTxt");
  if (_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");
  _verifyBtn = _popups.BfSearch<ButtonNode> ("VerifyBtn");
  if (_verifyBtn == null) throw new ViewVerificationException("Can not find field _verifyBtn");
  _againBtn.Clicked += OnAgainBtnClicked;
  _verifyBtn.Clicked += OnVerifyBtnClicked;
 }
/// <summary>
/// Virtual, so a subclass can replace the forwarding. An override that does not call the base
/// method stops AgainBtnClicked from being raised.
/// </summary>
protected virtual void OnAgainBtnClicked()
{
 Log.Info("AgainBtnClicked");
 if (AgainBtnClicked != null) AgainBtnClicked();
}
protected virtual void OnVerifyBtnClicked()
{
 Log.Info("VerifyBtnClicked");
 if (VerifyBtnClicked != null) VerifyBtnClicked();
}
/// <summary>
/// Removes the handlers added in InitializeComponent before base disposal. The null checks skip
/// buttons that were never assigned.
/// </summary>
protected override void Dispose(bool disposing)
{
 Log.Trace("Dispose");
 if (_againBtn != null) _againBtn.Clicked -= OnAgainBtnClicked;
 if (_verifyBtn != null) _verifyBtn.Clicked -= OnVerifyBtnClicked;
 base.Dispose(disposing);
}
}
 /// <summary>
 /// View over an avatar picker. Seven avatar events all go to the root node's state machine, and
 /// the only child it looks up is AvatarFB.
 /// </summary>
 public class AvatarsAvatarsViewBase : Node
 {
  private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AvatarsAvatarsViewBase");
  protected Node _root;
  public Node SceneRoot { get { return _root; } }
  /// <summary>
  /// Sends "avatar_2" to the state machine of _root itself, the node passed to the constructor. No
  /// child node is involved.
  /// </summary>
  void Root_avatar_2_Sync_1() { _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_2")); }
  public void Root_avatar_2()
  {
   Log.Info("Sending event Root avatar_2");
   ContextMarshaller.MarshalAsync(Game, Root_avatar_2_Sync_1);
  }
  public void Root_avatar_2_Sync(bool marshal = true)
  {
   if (marshal)
   {
    Log.Info("Sending event Root avatar_2");
    ContextMarshaller.Marshal(Game, Root_avatar_2_Sync_1);
   }
   else Root_avatar_2_Sync_1();
  }
  void Root_avatar_3_Sync_1() { _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_3")); }
  public void Root_avatar_3()
  {
   Log.Info("Sending event Root avatar_3");
   ContextMarshaller.MarshalAsync(Game, Root_avatar_3_Sync_1);
  }
  public void Root_avatar_3_Sync(bool marshal = true)
  {
   if (marshal)
   {
    Log.Info("Sending event Root avatar_3");
    ContextMarshaller.Marshal(Game, Root_avatar_3_Sync_1);
   }
   else Root_avatar_3_Sync_1();
  }
  void Root_avatar_1_Sync_1() { _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_1")); }
  public void Root_avatar_1()
  {
   Log.Info("Sending event Root avatar_1");
   ContextMarshaller.MarshalAsync(Game, Root_avatar_1_Sync_1);
  }
  public void Root_avatar_1_Sync(bool marshal = true)
  {
   if (marshal)
   {
    Log.Info("Sending event Root avatar_1");
    ContextMarshaller.Marshal(Game, Root_avatar_1_Sync_1);
   }
   else Root_avatar_1_Sync_1();
  }
  void Root_avatar_4_Sync_1() { _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_4")); }
  public void Root_avatar_4()
  {
   Log.Info("Sending event Root avatar_4");
   ContextMarshaller.MarshalAsync(Game, Root_avatar_4_Sync_1);
  }
  public void Root_avatar_4_Sync(bool marshal = true)
  {
   if (marshal)
   {
    Log.Info("Sending event Root avatar_4");
    ContextMarshaller.Marshal(Game, Root_avatar_4_Sync_1);
   }
   else Root_avatar_4_Sync_1();
  }
  void Root_avatar_5_Sync_1() { _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_5")); }
  public void Root_avatar_5()
  {
   Log.Info("Sending event Root avatar_5");
   ContextMarshaller.MarshalAsync(Game, Root_avatar_5_Sync_1);
  }
  public void Root_avatar_5_Sync(bool marshal = true)
  {
   if (marshal)
   {
    Log.Info("Sending event Root avatar_5");
    ContextMarshaller.Marshal(Game, Root_avatar_5_Sync_1);
   }
   else Root_avatar_5_Sync_1();
  }
  /// <summary>
  /// Same pattern, with the event name "avatar_fb". It still targets _root and not the AvatarFB
  /// node.
  /// </summary>
  void Root_avatar_fb_Sync_1() { _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_fb")); }
  public void Root_avatar_fb()
  {
   Log.Info("Sending event Root avatar_fb");
   ContextMarshaller.MarshalAsync(Game, Root_avatar_fb_Sync_1);
  }
  public void Root_avatar_fb_Sync(bool marshal = true)
  {
   if (marshal)
   {
    Log.Info("Sending event Root avatar_fb");
    ContextMarshaller.Marshal(Game, Root_avatar_fb_Sync_1);
   }
   else Root_avatar_fb_Sync_1();
  }
  void Root_avatar_0_Sync_1() { _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_0")); }
  public void Root_avatar_0()
  {
   Log.Info("Sending event Root avatar_0");
   ContextMarshaller.MarshalAsync(Game, Root_avatar_0_Sync_1);
  }
  public void Root_avatar_0_Sync(bool marshal = true)
  {
   if (marshal)
   {
    Log.Info("Sending event Root avatar_0");
    ContextMarshaller.Marshal(Game, Root_avatar_0_Sync_1);
   }
   else Root_avatar_0_Sync_1();
  }
  /// <summary>
  /// Exposed only as a node. No event method in this class sends anything to its state machine.
  /// </summary>
  protected Node _avatarFB;
  public Node AvatarFB { get { return _avatarFB; } }
 /// <summary>
 /// Same construction order as the age view: bounds are copied, the root is added as a child, then
 /// the lookup runs.
 /// </summary>
 public AvatarsAvatarsViewBase(Node root)
  : base(root.Game, root.ContentManager)
 {
  Log.Trace("Constructor");
  this.BoundingRect = root.BoundingRect;
  this.AddChild(root);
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
 /// Only one lookup, searched from the root. A missing AvatarFB throws, and the view then has no
 /// reference to it. This view subscribes no handlers and overrides no Dispose.
 /// </summary>
 private void InitializeComponent(Node root)
 {
  _root = root;
  _avatarFB = _root.BfSearch<Node> ("AvatarFB");
  if (_avatarFB == null) throw new ViewVerificationException("Can not find field _avatarFB");
 }
 }
}
