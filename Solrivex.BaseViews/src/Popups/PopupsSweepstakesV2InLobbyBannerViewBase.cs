/*
 * Wraps a prebuilt scene tree for a lobby banner and gives code typed access to its named nodes.
 * The constructor adopts the given root as its only child. InitializeComponent then looks up every
 * named node beneath its parent and throws ViewVerificationException if one is missing, so a fully
 * constructed instance holds non-null references to all of them. Each public sender method posts
 * one fixed string event to one node's StateMachine, either through ContextMarshaller with
 * this.Game or, for a _Sync call with marshal false, directly. Clicks on the three ButtonNodes are
 * forwarded to the public click events, and Dispose detaches those handlers before base disposal
 * runs.
 */
using System;
using Pulse.Scene;
using MetroLog;




namespace Solrivex.BaseViews.Popups
{
  
  /// <summary>
  /// Node subclass that owns references into a scene tree passed in from outside; it adds no layout
  /// or drawing of its own and only relays events into and out of that tree.
  /// </summary>
  public class PopupsSweepstakesV2InLobbyBannerViewBase : Node
  {
    
    /// <summary>
    /// One logger for all instances, created once by the static initializer; every instance writes
    /// under the same name string, so log lines from two live banners cannot be told apart by
    /// logger name.
    /// </summary>
    static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsSweepstakesV2InLobbyBannerViewBase", null);
  // Node Fields
    protected Pulse.Scene.Node _root;
    /// <summary>
    /// Found by name "Modes" directly under the root. It is the search scope for Panel, bannerBtn
    /// and infoBtn, so renaming it in the scene breaks all three lookups. Receives hide, show and
    /// show_marketing.
    /// </summary>
    protected Pulse.Scene.Node _modes;
    /// <summary>
    /// Found under Modes. It is the parent scope for the three taskDis nodes, panelBtn, prize, the
    /// holder and head title controllers and timerStates, and it receives dis and panel_default.
    /// </summary>
    protected Pulse.Scene.Node _panel;
    /// <summary>
    /// Searched under Panel by "taskDis_2"; it accepts taskDis_show and taskDis_empty, each through
    /// its own async and _Sync sender.
    /// </summary>
    protected Pulse.Scene.Node _taskDis_2;
    /// <summary>
    /// Same lookup scope and event pair as _taskDis_2, with the suffix 1.
    /// </summary>
    protected Pulse.Scene.Node _taskDis_1;
    /// <summary>
    /// Suffix-0 member of the taskDis trio, also searched directly under Panel and driven by its
    /// own show and empty senders.
    /// </summary>
    protected Pulse.Scene.Node _taskDis_0;
    /// <summary>
    /// ButtonNode under Panel; InitializeComponent attaches OnpanelBtnClicked to its Clicked event,
    /// and Dispose detaches it again. No sender method targets this button.
    /// </summary>
    protected Pulse.Scene.ButtonNode _panelBtn;
    /// <summary>
    /// Found under Panel; receives prize_show and prize_hide and nothing else from this class.
    /// </summary>
    protected Pulse.Scene.Node _prize;
    /// <summary>
    /// Searched under Panel. Its own subtree is the scope for the two numberHolder lookups stored
    /// in the next two fields, and it receives holderController_one and holderController_two.
    /// </summary>
    protected Pulse.Scene.Node _holderController_2;
    /// <summary>
    /// Node named "numberHolder_1" inside holderController_2. The same name exists under each
    /// holder controller, so only the parent searched, recorded in the field name, tells the three
    /// apart.
    /// </summary>
    protected Pulse.Scene.Node _holderController_2numberHolder_1;
    /// <summary>
    /// "numberHolder_0" from the holderController_2 subtree; like every numberHolder field it is
    /// looked up and exposed but has no sender methods here.
    /// </summary>
    protected Pulse.Scene.Node _holderController_2numberHolder_0;
    /// <summary>
    /// Second holder controller, found under Panel; scope for the numberHolder pair stored in the
    /// next two fields.
    /// </summary>
    protected Pulse.Scene.Node _holderController_1;
    /// <summary>
    /// "numberHolder_1" as found under holderController_1, not under the other controllers.
    /// </summary>
    protected Pulse.Scene.Node _holderController_1numberHolder_1;
    /// <summary>
    /// "numberHolder_0" from the holderController_1 subtree.
    /// </summary>
    protected Pulse.Scene.Node _holderController_1numberHolder_0;
    /// <summary>
    /// Holder controller with suffix 0; it has the same two events and the same child names as the
    /// other two controllers.
    /// </summary>
    protected Pulse.Scene.Node _holderController_0;
    /// <summary>
    /// "numberHolder_1" from the holderController_0 subtree.
    /// </summary>
    protected Pulse.Scene.Node _holderController_0numberHolder_1;
    /// <summary>
    /// "numberHolder_0" from the holderController_0 subtree.
    /// </summary>
    protected Pulse.Scene.Node _holderController_0numberHolder_0;
    /// <summary>
    /// Found under Panel; receives timer_blink, timer_hide and timer_regular, and its subtree is
    /// the scope for the TimerColors lookup.
    /// </summary>
    protected Pulse.Scene.Node _timerStates;
    /// <summary>
    /// Found under timerStates, not directly under Panel, so moving it out of timerStates in the
    /// scene makes construction throw. Receives green, red, yellow and white, and contains
    /// timerTxt.
    /// </summary>
    protected Pulse.Scene.Node _timerColors;
    /// <summary>
    /// The only BitmapTextNode the class looks up, found under TimerColors. No sender targets it,
    /// so code that changes the timer text does so through this field or the TimerTxt property.
    /// </summary>
    protected Pulse.Scene.BitmapTextNode _timerTxt;
    /// <summary>
    /// Head title controller 2, found under Panel; receives headTitleController_dis and
    /// headTitleController_default, and is the search scope for its own headTitle child.
    /// </summary>
    protected Pulse.Scene.Node _headTitleController_2;
    /// <summary>
    /// Node named "headTitle" inside headTitleController_2. All three controllers hold a child of
    /// that name; this one is the target of the eleven title events sent by the
    /// headTitleController_2headTitle senders.
    /// </summary>
    protected Pulse.Scene.Node _headTitleController_2headTitle;
    /// <summary>
    /// Head title controller 1, found under Panel, with the same two events as controller 2.
    /// </summary>
    protected Pulse.Scene.Node _headTitleController_1;
    /// <summary>
    /// The headTitle child of controller 1, targeted by the same eleven title events as the other
    /// two headTitle fields.
    /// </summary>
    protected Pulse.Scene.Node _headTitleController_1headTitle;
    /// <summary>
    /// Head title controller 0, found under Panel.
    /// </summary>
    protected Pulse.Scene.Node _headTitleController_0;
    /// <summary>
    /// The headTitle child of controller 0.
    /// </summary>
    protected Pulse.Scene.Node _headTitleController_0headTitle;
    /// <summary>
    /// ButtonNode found under Modes, outside Panel; its Clicked is routed to OnbannerBtnClicked. No
    /// sender method targets it.
    /// </summary>
    protected Pulse.Scene.ButtonNode _bannerBtn;
    /// <summary>
    /// ButtonNode under Modes. Besides click forwarding it is the only button that receives sender
    /// events, click_sound_play and click_sound_default.
    /// </summary>
    protected Pulse.Scene.ButtonNode _infoBtn;
    
  // Node Properties
    public Pulse.Scene.Node SceneRoot { get { return _root; } }
    /// <summary>
    /// Each property below only returns its field and has no setter, so outside code can read the
    /// looked-up nodes but not replace them; all are non-null once the constructor has returned.
    /// </summary>
    public Pulse.Scene.Node Modes { get { return _modes; } }
    public Pulse.Scene.Node Panel { get { return _panel; } }
    public Pulse.Scene.Node TaskDis_2 { get { return _taskDis_2; } }
    public Pulse.Scene.Node TaskDis_1 { get { return _taskDis_1; } }
    public Pulse.Scene.Node TaskDis_0 { get { return _taskDis_0; } }
    /// <summary>
    /// Returns the button whose Clicked is already wired to OnpanelBtnClicked.
    /// </summary>
    public Pulse.Scene.ButtonNode PanelBtn { get { return _panelBtn; } }
    public Pulse.Scene.Node Prize { get { return _prize; } }
    public Pulse.Scene.Node HolderController_2 { get { return _holderController_2; } }
    /// <summary>
    /// Returns the numberHolder_1 found under holderController_2; properties with other controller
    /// prefixes return different nodes of the same scene name.
    /// </summary>
    public Pulse.Scene.Node HolderController_2numberHolder_1 { get { return _holderController_2numberHolder_1; } }
    public Pulse.Scene.Node HolderController_2numberHolder_0 { get { return _holderController_2numberHolder_0; } }
    public Pulse.Scene.Node HolderController_1 { get { return _holderController_1; } }
    public Pulse.Scene.Node HolderController_1numberHolder_1 { get { return _holderController_1numberHolder_1; } }
    public Pulse.Scene.Node HolderController_1numberHolder_0 { get { return _holderController_1numberHolder_0; } }
    public Pulse.Scene.Node HolderController_0 { get { return _holderController_0; } }
    public Pulse.Scene.Node HolderController_0numberHolder_1 { get { return _holderController_0numberHolder_1; } }
    public Pulse.Scene.Node HolderController_0numberHolder_0 { get { return _holderController_0numberHolder_0; } }
    public Pulse.Scene.Node TimerStates { get { return _timerStates; } }
    public Pulse.Scene.Node TimerColors { get { return _timerColors; } }
    /// <summary>
    /// Typed as BitmapTextNode, unlike the plain Node properties around it.
    /// </summary>
    public Pulse.Scene.BitmapTextNode TimerTxt { get { return _timerTxt; } }
    public Pulse.Scene.Node HeadTitleController_2 { get { return _headTitleController_2; } }
    /// <summary>
    /// The headTitle under controller 2; the controller 1 and 0 properties below return their own
    /// headTitle nodes.
    /// </summary>
    public Pulse.Scene.Node HeadTitleController_2headTitle { get { return _headTitleController_2headTitle; } }
    public Pulse.Scene.Node HeadTitleController_1 { get { return _headTitleController_1; } }
    public Pulse.Scene.Node HeadTitleController_1headTitle { get { return _headTitleController_1headTitle; } }
    public Pulse.Scene.Node HeadTitleController_0 { get { return _headTitleController_0; } }
    public Pulse.Scene.Node HeadTitleController_0headTitle { get { return _headTitleController_0headTitle; } }
    /// <summary>
    /// Banner and info buttons sit under Modes rather than Panel, matching their lookup scope.
    /// </summary>
    public Pulse.Scene.ButtonNode BannerBtn { get { return _bannerBtn; } }
    public Pulse.Scene.ButtonNode InfoBtn { get { return _infoBtn; } }
    
  // Events
    /// <summary>occurs when ButtonNode panelBtn has been pressed and released</summary>
    public event System.Action panelBtnClicked;
    
    /// <summary>occurs when ButtonNode bannerBtn has been pressed and released</summary>
    public event System.Action bannerBtnClicked;
    
    /// <summary>occurs when ButtonNode infoBtn has been pressed and released</summary>
    public event System.Action infoBtnClicked;
    
    /// <summary>
    /// Requires a non-null root: root.Game and root.ContentManager are read in the base call, so a
    /// null root throws before the body runs. The new node shares the game and content manager of
    /// the tree it wraps.
    /// </summary>
    public PopupsSweepstakesV2InLobbyBannerViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
    {
      // Written before any tree work, so a failing lookup still leaves this line in the log.
      Log.Trace("Constructor");
      // We make sure the root scene has the same size as the generated scene.
      this.BoundingRect = root.BoundingRect;
      // We add the root node as the first and only child node.
      this.AddChild(root);
      // Runs after AddChild, so the tree is already attached when lookups run. A missing node
      // throws ViewVerificationException out of the constructor, and in that case no click
      // handlers have been attached yet.
      InitializeComponent(root);
      
    }
    
     
    
    /// <summary>
    /// Adds only a trace line and then defers all set-up to base.OnInitialize.
    /// </summary>
    protected override void OnInitialize()
    {
      Log.Trace("OnInitialize");
      base.OnInitialize();
    }
    
    /// <summary>
    /// Mirror of OnInitialize: traces, then defers to base.OnDeinitialize. Click handlers stay
    /// attached here; only Dispose removes them.
    /// </summary>
    protected override void OnDeinitialize()
    {
      Log.Trace("OnDeinitialize");
      base.OnDeinitialize();
    }

    /// <summary>
    /// Stores root, then resolves each field with BfSearch on the nearest already-found parent
    /// rather than on root, so a name only has to be unique within that parent's subtree;
    /// numberHolder_0, numberHolder_1 and headTitle occur under several parents and are told apart
    /// this way. Lookups run in field order and the first null throws ViewVerificationException
    /// naming the field, leaving later fields null. The three Clicked subscriptions come last, so
    /// they are made only once every lookup has succeeded.
    /// </summary>
    private void InitializeComponent(Pulse.Scene.Node root)
    {
      _root = root;
      _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
      if(_modes == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
      _panel = _modes.BfSearch<Pulse.Scene.Node>("Panel");
      if(_panel == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _panel");
      _taskDis_2 = _panel.BfSearch<Pulse.Scene.Node>("taskDis_2");
      if(_taskDis_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _taskDis_2");
      _taskDis_1 = _panel.BfSearch<Pulse.Scene.Node>("taskDis_1");
      if(_taskDis_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _taskDis_1");
      _taskDis_0 = _panel.BfSearch<Pulse.Scene.Node>("taskDis_0");
      if(_taskDis_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _taskDis_0");
      _panelBtn = _panel.BfSearch<Pulse.Scene.ButtonNode>("panelBtn");
      if(_panelBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _panelBtn");
      _prize = _panel.BfSearch<Pulse.Scene.Node>("prize");
      if(_prize == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prize");
      _holderController_2 = _panel.BfSearch<Pulse.Scene.Node>("holderController_2");
      if(_holderController_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _holderController_2");
      _holderController_2numberHolder_1 = _holderController_2.BfSearch<Pulse.Scene.Node>("numberHolder_1");
      if(_holderController_2numberHolder_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _holderController_2numberHolder_1");
      _holderController_2numberHolder_0 = _holderController_2.BfSearch<Pulse.Scene.Node>("numberHolder_0");
      if(_holderController_2numberHolder_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _holderController_2numberHolder_0");
      _holderController_1 = _panel.BfSearch<Pulse.Scene.Node>("holderController_1");
      if(_holderController_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _holderController_1");
      _holderController_1numberHolder_1 = _holderController_1.BfSearch<Pulse.Scene.Node>("numberHolder_1");
      if(_holderController_1numberHolder_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _holderController_1numberHolder_1");
      _holderController_1numberHolder_0 = _holderController_1.BfSearch<Pulse.Scene.Node>("numberHolder_0");
      if(_holderController_1numberHolder_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _holderController_1numberHolder_0");
      _holderController_0 = _panel.BfSearch<Pulse.Scene.Node>("holderController_0");
      if(_holderController_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _holderController_0");
      _holderController_0numberHolder_1 = _holderController_0.BfSearch<Pulse.Scene.Node>("numberHolder_1");
      if(_holderController_0numberHolder_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _holderController_0numberHolder_1");
      _holderController_0numberHolder_0 = _holderController_0.BfSearch<Pulse.Scene.Node>("numberHolder_0");
      if(_holderController_0numberHolder_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _holderController_0numberHolder_0");
      _timerStates = _panel.BfSearch<Pulse.Scene.Node>("timerStates");
      if(_timerStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerStates");
      _timerColors = _timerStates.BfSearch<Pulse.Scene.Node>("TimerColors");
      if(_timerColors == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerColors");
      _timerTxt = _timerColors.BfSearch<Pulse.Scene.BitmapTextNode>("timerTxt");
      if(_timerTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerTxt");
      _headTitleController_2 = _panel.BfSearch<Pulse.Scene.Node>("headTitleController_2");
      if(_headTitleController_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _headTitleController_2");
      _headTitleController_2headTitle = _headTitleController_2.BfSearch<Pulse.Scene.Node>("headTitle");
      if(_headTitleController_2headTitle == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _headTitleController_2headTitle");
      _headTitleController_1 = _panel.BfSearch<Pulse.Scene.Node>("headTitleController_1");
      if(_headTitleController_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _headTitleController_1");
      _headTitleController_1headTitle = _headTitleController_1.BfSearch<Pulse.Scene.Node>("headTitle");
      if(_headTitleController_1headTitle == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _headTitleController_1headTitle");
      _headTitleController_0 = _panel.BfSearch<Pulse.Scene.Node>("headTitleController_0");
      if(_headTitleController_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _headTitleController_0");
      _headTitleController_0headTitle = _headTitleController_0.BfSearch<Pulse.Scene.Node>("headTitle");
      if(_headTitleController_0headTitle == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _headTitleController_0headTitle");
      _bannerBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("bannerBtn");
      if(_bannerBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bannerBtn");
      _infoBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("infoBtn");
      if(_infoBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _infoBtn");
      _panelBtn.Clicked += OnpanelBtnClicked;
      _bannerBtn.Clicked += OnbannerBtnClicked;
      _infoBtn.Clicked += OninfoBtnClicked;
    }

    /// <summary>sends event hide to _modes</summary>
    public void Modes_hide()
    {
      Log.Info("Sending event Modes hide");
      // The lambda reads _modes when it runs, not when Modes_hide is called, and builds a fresh
      // ParamEvent<string> carrying "hide". MarshalAsync receives this.Game as the context. Every
      // async sender below has this same shape with a different node and event name.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("hide")));
    }
    /// <summary>Synchronous variant of event sender Modes_hide</summary>
    public void Modes_hide_Sync(bool marshal = true)
    {
      // With marshal true, the default, this logs and hands the same lambda to Marshal instead of
      // MarshalAsync. With false it skips both the log line and the marshaller and sends "hide" on
      // the calling thread.
      if (marshal) {
        Log.Info("Sending event Modes hide");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("hide")));
      } else {
        // Direct path: no log entry is written here, so the log shows only marshalled sends of
        // this event.
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("hide"));
      }
    }

    /// <summary>sends event show_marketing to _modes</summary>
    public void Modes_show_marketing()
    {
      Log.Info("Sending event Modes show_marketing");
      // Posts "show_marketing" to the Modes state machine; what it does differently from "show" is
      // decided by that state machine, not by this class.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("show_marketing")));
    }
    /// <summary>Synchronous variant of event sender Modes_show_marketing</summary>
    public void Modes_show_marketing_Sync(bool marshal = true)
    {
      // True routes "show_marketing" through Marshal with a log line; false sends it to Modes
      // immediately, unlogged.
      if (marshal) {
        Log.Info("Sending event Modes show_marketing");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("show_marketing")));
      } else {
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("show_marketing"));
      }
    }

    /// <summary>sends event show to _modes</summary>
    public void Modes_show()
    {
      Log.Info("Sending event Modes show");
      // Posts "show" to Modes. The class stores no record of which Modes event was sent last, so
      // callers that need that must track it themselves.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("show")));
    }
    /// <summary>Synchronous variant of event sender Modes_show</summary>
    public void Modes_show_Sync(bool marshal = true)
    {
      // Same two paths as the other _Sync senders, here for "show" on Modes.
      if (marshal) {
        Log.Info("Sending event Modes show");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("show")));
      } else {
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("show"));
      }
    }

    /// <summary>sends event dis to _panel</summary>
    public void Panel_dis()
    {
      Log.Info("Sending event Panel dis");
      // Posts "dis" to the Panel state machine, one level below Modes; Modes receives nothing from
      // this call.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _panel.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("dis")));
    }
    /// <summary>Synchronous variant of event sender Panel_dis</summary>
    public void Panel_dis_Sync(bool marshal = true)
    {
      // Marshalled and logged when marshal is true; otherwise "dis" goes straight to Panel.
      if (marshal) {
        Log.Info("Sending event Panel dis");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _panel.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("dis")));
      } else {
        _panel.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("dis"));
      }
    }

    /// <summary>sends event panel_default to _panel</summary>
    public void Panel_panel_default()
    {
      Log.Info("Sending event Panel panel_default");
      // Posts "panel_default" to Panel, the other of its two events.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _panel.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("panel_default")));
    }
    /// <summary>Synchronous variant of event sender Panel_panel_default</summary>
    public void Panel_panel_default_Sync(bool marshal = true)
    {
      // Chooses between Marshal with logging and a direct, unlogged send of "panel_default".
      if (marshal) {
        Log.Info("Sending event Panel panel_default");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _panel.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("panel_default")));
      } else {
        _panel.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("panel_default"));
      }
    }

    /// <summary>sends event taskDis_show to _taskDis_2</summary>
    public void taskDis_2_taskDis_show()
    {
      Log.Info("Sending event taskDis_2 taskDis_show");
      // Posts "taskDis_show" to taskDis_2 only; taskDis_1 and taskDis_0 each have their own
      // senders for the same event name.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _taskDis_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("taskDis_show")));
    }
    /// <summary>Synchronous variant of event sender taskDis_2_taskDis_show</summary>
    public void taskDis_2_taskDis_show_Sync(bool marshal = true)
    {
      // "taskDis_show" for taskDis_2, marshalled and logged, or sent directly when marshal is
      // false.
      if (marshal) {
        Log.Info("Sending event taskDis_2 taskDis_show");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _taskDis_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("taskDis_show")));
      } else {
        _taskDis_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("taskDis_show"));
      }
    }

    /// <summary>sends event taskDis_empty to _taskDis_2</summary>
    public void taskDis_2_taskDis_empty()
    {
      Log.Info("Sending event taskDis_2 taskDis_empty");
      // Posts "taskDis_empty" to taskDis_2.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _taskDis_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("taskDis_empty")));
    }
    /// <summary>Synchronous variant of event sender taskDis_2_taskDis_empty</summary>
    public void taskDis_2_taskDis_empty_Sync(bool marshal = true)
    {
      // Marshal-or-direct choice for taskDis_2's "taskDis_empty"; only the marshalled path logs.
      if (marshal) {
        Log.Info("Sending event taskDis_2 taskDis_empty");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _taskDis_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("taskDis_empty")));
      } else {
        _taskDis_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("taskDis_empty"));
      }
    }

    /// <summary>sends event taskDis_show to _taskDis_1</summary>
    public void taskDis_1_taskDis_show()
    {
      Log.Info("Sending event taskDis_1 taskDis_show");
      // Posts "taskDis_show" to taskDis_1; to update all three taskDis nodes a caller must call
      // three senders.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _taskDis_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("taskDis_show")));
    }
    /// <summary>Synchronous variant of event sender taskDis_1_taskDis_show</summary>
    public void taskDis_1_taskDis_show_Sync(bool marshal = true)
    {
      // Synchronous path for taskDis_1's "taskDis_show"; false bypasses ContextMarshaller.
      if (marshal) {
        Log.Info("Sending event taskDis_1 taskDis_show");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _taskDis_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("taskDis_show")));
      } else {
        _taskDis_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("taskDis_show"));
      }
    }

    /// <summary>sends event taskDis_empty to _taskDis_1</summary>
    public void taskDis_1_taskDis_empty()
    {
      Log.Info("Sending event taskDis_1 taskDis_empty");
      // Posts "taskDis_empty" to taskDis_1.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _taskDis_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("taskDis_empty")));
    }
    /// <summary>Synchronous variant of event sender taskDis_1_taskDis_empty</summary>
    public void taskDis_1_taskDis_empty_Sync(bool marshal = true)
    {
      // Marshal with log when true, direct send when false, for taskDis_1's "taskDis_empty".
      if (marshal) {
        Log.Info("Sending event taskDis_1 taskDis_empty");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _taskDis_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("taskDis_empty")));
      } else {
        _taskDis_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("taskDis_empty"));
      }
    }

    /// <summary>sends event taskDis_show to _taskDis_0</summary>
    public void taskDis_0_taskDis_show()
    {
      Log.Info("Sending event taskDis_0 taskDis_show");
      // Posts "taskDis_show" to taskDis_0.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _taskDis_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("taskDis_show")));
    }
    /// <summary>Synchronous variant of event sender taskDis_0_taskDis_show</summary>
    public void taskDis_0_taskDis_show_Sync(bool marshal = true)
    {
      // taskDis_0 "taskDis_show" through Marshal, or directly on the caller's thread.
      if (marshal) {
        Log.Info("Sending event taskDis_0 taskDis_show");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _taskDis_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("taskDis_show")));
      } else {
        _taskDis_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("taskDis_show"));
      }
    }

    /// <summary>sends event taskDis_empty to _taskDis_0</summary>
    public void taskDis_0_taskDis_empty()
    {
      Log.Info("Sending event taskDis_0 taskDis_empty");
      // Posts "taskDis_empty" to taskDis_0, the last of the six taskDis senders.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _taskDis_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("taskDis_empty")));
    }
    /// <summary>Synchronous variant of event sender taskDis_0_taskDis_empty</summary>
    public void taskDis_0_taskDis_empty_Sync(bool marshal = true)
    {
      // Same branch choice for taskDis_0's "taskDis_empty".
      if (marshal) {
        Log.Info("Sending event taskDis_0 taskDis_empty");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _taskDis_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("taskDis_empty")));
      } else {
        _taskDis_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("taskDis_empty"));
      }
    }

    /// <summary>sends event prize_show to _prize</summary>
    public void prize_prize_show()
    {
      Log.Info("Sending event prize prize_show");
      // Posts "prize_show" to the prize node under Panel.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _prize.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("prize_show")));
    }
    /// <summary>Synchronous variant of event sender prize_prize_show</summary>
    public void prize_prize_show_Sync(bool marshal = true)
    {
      // With marshal false "prize_show" reaches the state machine before this method returns and
      // is not logged.
      if (marshal) {
        Log.Info("Sending event prize prize_show");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _prize.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("prize_show")));
      } else {
        _prize.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("prize_show"));
      }
    }

    /// <summary>sends event prize_hide to _prize</summary>
    public void prize_prize_hide()
    {
      Log.Info("Sending event prize prize_hide");
      // Posts "prize_hide" to prize; paired with prize_show, and nothing here stops both from
      // being queued in either order.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _prize.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("prize_hide")));
    }
    /// <summary>Synchronous variant of event sender prize_prize_hide</summary>
    public void prize_prize_hide_Sync(bool marshal = true)
    {
      // Marshal-or-direct choice for "prize_hide".
      if (marshal) {
        Log.Info("Sending event prize prize_hide");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _prize.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("prize_hide")));
      } else {
        _prize.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("prize_hide"));
      }
    }

    /// <summary>sends event holderController_two to _holderController_2</summary>
    public void holderController_2_holderController_two()
    {
      Log.Info("Sending event holderController_2 holderController_two");
      // Posts "holderController_two" to holderController_2; its numberHolder children get no event
      // from this class.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _holderController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("holderController_two")));
    }
    /// <summary>Synchronous variant of event sender holderController_2_holderController_two</summary>
    public void holderController_2_holderController_two_Sync(bool marshal = true)
    {
      // "holderController_two" on controller 2 through Marshal when true, directly when false.
      if (marshal) {
        Log.Info("Sending event holderController_2 holderController_two");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _holderController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("holderController_two")));
      } else {
        _holderController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("holderController_two"));
      }
    }

    /// <summary>sends event holderController_one to _holderController_2</summary>
    public void holderController_2_holderController_one()
    {
      Log.Info("Sending event holderController_2 holderController_one");
      // Posts "holderController_one" to holderController_2.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _holderController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("holderController_one")));
    }
    /// <summary>Synchronous variant of event sender holderController_2_holderController_one</summary>
    public void holderController_2_holderController_one_Sync(bool marshal = true)
    {
      // Same logged-or-direct choice for controller 2's "holderController_one".
      if (marshal) {
        Log.Info("Sending event holderController_2 holderController_one");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _holderController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("holderController_one")));
      } else {
        _holderController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("holderController_one"));
      }
    }

    /// <summary>sends event holderController_two to _holderController_1</summary>
    public void holderController_1_holderController_two()
    {
      Log.Info("Sending event holderController_1 holderController_two");
      // Posts "holderController_two" to holderController_1; the controllers share event names, so
      // the method prefix picks the node.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _holderController_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("holderController_two")));
    }
    /// <summary>Synchronous variant of event sender holderController_1_holderController_two</summary>
    public void holderController_1_holderController_two_Sync(bool marshal = true)
    {
      // Marshal with log, or direct without, for controller 1's "holderController_two".
      if (marshal) {
        Log.Info("Sending event holderController_1 holderController_two");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _holderController_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("holderController_two")));
      } else {
        _holderController_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("holderController_two"));
      }
    }

    /// <summary>sends event holderController_one to _holderController_1</summary>
    public void holderController_1_holderController_one()
    {
      Log.Info("Sending event holderController_1 holderController_one");
      // Posts "holderController_one" to holderController_1.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _holderController_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("holderController_one")));
    }
    /// <summary>Synchronous variant of event sender holderController_1_holderController_one</summary>
    public void holderController_1_holderController_one_Sync(bool marshal = true)
    {
      // Branch choice for controller 1's "holderController_one".
      if (marshal) {
        Log.Info("Sending event holderController_1 holderController_one");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _holderController_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("holderController_one")));
      } else {
        _holderController_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("holderController_one"));
      }
    }

    /// <summary>sends event holderController_two to _holderController_0</summary>
    public void holderController_0_holderController_two()
    {
      Log.Info("Sending event holderController_0 holderController_two");
      // Posts "holderController_two" to holderController_0.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _holderController_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("holderController_two")));
    }
    /// <summary>Synchronous variant of event sender holderController_0_holderController_two</summary>
    public void holderController_0_holderController_two_Sync(bool marshal = true)
    {
      // Controller 0 "holderController_two": Marshal and log when true, direct send when false.
      if (marshal) {
        Log.Info("Sending event holderController_0 holderController_two");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _holderController_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("holderController_two")));
      } else {
        _holderController_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("holderController_two"));
      }
    }

    /// <summary>sends event holderController_one to _holderController_0</summary>
    public void holderController_0_holderController_one()
    {
      Log.Info("Sending event holderController_0 holderController_one");
      // Posts "holderController_one" to holderController_0.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _holderController_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("holderController_one")));
    }
    /// <summary>Synchronous variant of event sender holderController_0_holderController_one</summary>
    public void holderController_0_holderController_one_Sync(bool marshal = true)
    {
      // Last holder controller sender; the same two paths apply.
      if (marshal) {
        Log.Info("Sending event holderController_0 holderController_one");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _holderController_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("holderController_one")));
      } else {
        _holderController_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("holderController_one"));
      }
    }

    /// <summary>sends event timer_blink to _timerStates</summary>
    public void timerStates_timer_blink()
    {
      Log.Info("Sending event timerStates timer_blink");
      // Posts "timer_blink" to timerStates; TimerColors, its child, has a separate set of colour
      // events.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("timer_blink")));
    }
    /// <summary>Synchronous variant of event sender timerStates_timer_blink</summary>
    public void timerStates_timer_blink_Sync(bool marshal = true)
    {
      // "timer_blink" through Marshal with logging, or straight to timerStates when marshal is
      // false.
      if (marshal) {
        Log.Info("Sending event timerStates timer_blink");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("timer_blink")));
      } else {
        _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("timer_blink"));
      }
    }

    /// <summary>sends event timer_hide to _timerStates</summary>
    public void timerStates_timer_hide()
    {
      Log.Info("Sending event timerStates timer_hide");
      // Posts "timer_hide" to timerStates.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("timer_hide")));
    }
    /// <summary>Synchronous variant of event sender timerStates_timer_hide</summary>
    public void timerStates_timer_hide_Sync(bool marshal = true)
    {
      // Marshal-or-direct choice for "timer_hide".
      if (marshal) {
        Log.Info("Sending event timerStates timer_hide");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("timer_hide")));
      } else {
        _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("timer_hide"));
      }
    }

    /// <summary>sends event timer_regular to _timerStates</summary>
    public void timerStates_timer_regular()
    {
      Log.Info("Sending event timerStates timer_regular");
      // Posts "timer_regular" to timerStates, the third of its three events.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("timer_regular")));
    }
    /// <summary>Synchronous variant of event sender timerStates_timer_regular</summary>
    public void timerStates_timer_regular_Sync(bool marshal = true)
    {
      // Synchronous "timer_regular"; only the marshal path writes a log line.
      if (marshal) {
        Log.Info("Sending event timerStates timer_regular");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("timer_regular")));
      } else {
        _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("timer_regular"));
      }
    }

    /// <summary>sends event green to _timerColors</summary>
    public void TimerColors_green()
    {
      Log.Info("Sending event TimerColors green");
      // Posts "green" to TimerColors. Colour and timer state are separate state machines, so
      // setting one does not set the other.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _timerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("green")));
    }
    /// <summary>Synchronous variant of event sender TimerColors_green</summary>
    public void TimerColors_green_Sync(bool marshal = true)
    {
      // "green" for TimerColors through Marshal, or directly.
      if (marshal) {
        Log.Info("Sending event TimerColors green");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _timerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("green")));
      } else {
        _timerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("green"));
      }
    }

    /// <summary>sends event red to _timerColors</summary>
    public void TimerColors_red()
    {
      Log.Info("Sending event TimerColors red");
      // Posts "red" to TimerColors.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _timerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("red")));
    }
    /// <summary>Synchronous variant of event sender TimerColors_red</summary>
    public void TimerColors_red_Sync(bool marshal = true)
    {
      // Same two paths for "red".
      if (marshal) {
        Log.Info("Sending event TimerColors red");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _timerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("red")));
      } else {
        _timerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("red"));
      }
    }

    /// <summary>sends event yellow to _timerColors</summary>
    public void TimerColors_yellow()
    {
      Log.Info("Sending event TimerColors yellow");
      // Posts "yellow" to TimerColors.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _timerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("yellow")));
    }
    /// <summary>Synchronous variant of event sender TimerColors_yellow</summary>
    public void TimerColors_yellow_Sync(bool marshal = true)
    {
      // Marshal with log when true; direct, unlogged "yellow" when false.
      if (marshal) {
        Log.Info("Sending event TimerColors yellow");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _timerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("yellow")));
      } else {
        _timerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("yellow"));
      }
    }

    /// <summary>sends event white to _timerColors</summary>
    public void TimerColors_white()
    {
      Log.Info("Sending event TimerColors white");
      // Posts "white" to TimerColors, the fourth colour event.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _timerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("white")));
    }
    /// <summary>Synchronous variant of event sender TimerColors_white</summary>
    public void TimerColors_white_Sync(bool marshal = true)
    {
      // Branch choice for "white"; nothing here enforces that only one colour is active.
      if (marshal) {
        Log.Info("Sending event TimerColors white");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _timerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("white")));
      } else {
        _timerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("white"));
      }
    }

    /// <summary>sends event headTitleController_dis to _headTitleController_2</summary>
    public void headTitleController_2_headTitleController_dis()
    {
      Log.Info("Sending event headTitleController_2 headTitleController_dis");
      // Posts "headTitleController_dis" to head title controller 2, not to its headTitle child.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("headTitleController_dis")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_2_headTitleController_dis</summary>
    public void headTitleController_2_headTitleController_dis_Sync(bool marshal = true)
    {
      // Controller 2 "headTitleController_dis" through Marshal with logging, or directly.
      if (marshal) {
        Log.Info("Sending event headTitleController_2 headTitleController_dis");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("headTitleController_dis")));
      } else {
        _headTitleController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("headTitleController_dis"));
      }
    }

    /// <summary>sends event headTitleController_default to _headTitleController_2</summary>
    public void headTitleController_2_headTitleController_default()
    {
      Log.Info("Sending event headTitleController_2 headTitleController_default");
      // Posts "headTitleController_default" to head title controller 2.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("headTitleController_default")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_2_headTitleController_default</summary>
    public void headTitleController_2_headTitleController_default_Sync(bool marshal = true)
    {
      // Same logged-or-direct choice for controller 2's default event.
      if (marshal) {
        Log.Info("Sending event headTitleController_2 headTitleController_default");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("headTitleController_default")));
      } else {
        _headTitleController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("headTitleController_default"));
      }
    }

    /// <summary>sends event BIGWIN_X_TIMES_ON_MACHINE to _headTitleController_2headTitle</summary>
    public void headTitleController_2headTitle_BIGWIN_X_TIMES_ON_MACHINE()
    {
      Log.Info("Sending event headTitleController_2headTitle BIGWIN_X_TIMES_ON_MACHINE");
      // Posts "BIGWIN_X_TIMES_ON_MACHINE" to the headTitle under controller 2; the headTitle nodes
      // under controllers 1 and 0 are untouched.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("BIGWIN_X_TIMES_ON_MACHINE")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_2headTitle_BIGWIN_X_TIMES_ON_MACHINE</summary>
    public void headTitleController_2headTitle_BIGWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
    {
      // Marshal path logs; direct path sends "BIGWIN_X_TIMES_ON_MACHINE" to controller 2's
      // headTitle immediately.
      if (marshal) {
        Log.Info("Sending event headTitleController_2headTitle BIGWIN_X_TIMES_ON_MACHINE");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("BIGWIN_X_TIMES_ON_MACHINE")));
      } else {
        _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("BIGWIN_X_TIMES_ON_MACHINE"));
      }
    }

    /// <summary>sends event BIGWIN_X_TIMES to _headTitleController_2headTitle</summary>
    public void headTitleController_2headTitle_BIGWIN_X_TIMES()
    {
      Log.Info("Sending event headTitleController_2headTitle BIGWIN_X_TIMES");
      // Posts "BIGWIN_X_TIMES" to controller 2's headTitle, a separate event from the _ON_MACHINE
      // form above.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("BIGWIN_X_TIMES")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_2headTitle_BIGWIN_X_TIMES</summary>
    public void headTitleController_2headTitle_BIGWIN_X_TIMES_Sync(bool marshal = true)
    {
      // Same two paths for "BIGWIN_X_TIMES" on controller 2's headTitle.
      if (marshal) {
        Log.Info("Sending event headTitleController_2headTitle BIGWIN_X_TIMES");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("BIGWIN_X_TIMES")));
      } else {
        _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("BIGWIN_X_TIMES"));
      }
    }

    /// <summary>sends event HIT_X_FS_ROUNDS to _headTitleController_2headTitle</summary>
    public void headTitleController_2headTitle_HIT_X_FS_ROUNDS()
    {
      Log.Info("Sending event headTitleController_2headTitle HIT_X_FS_ROUNDS");
      // Posts "HIT_X_FS_ROUNDS" to controller 2's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("HIT_X_FS_ROUNDS")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_2headTitle_HIT_X_FS_ROUNDS</summary>
    public void headTitleController_2headTitle_HIT_X_FS_ROUNDS_Sync(bool marshal = true)
    {
      // "HIT_X_FS_ROUNDS" through Marshal when true, directly when false.
      if (marshal) {
        Log.Info("Sending event headTitleController_2headTitle HIT_X_FS_ROUNDS");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("HIT_X_FS_ROUNDS")));
      } else {
        _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("HIT_X_FS_ROUNDS"));
      }
    }

    /// <summary>sends event HIT_X_FS_ROUNDS_ON_MACHINE to _headTitleController_2headTitle</summary>
    public void headTitleController_2headTitle_HIT_X_FS_ROUNDS_ON_MACHINE()
    {
      Log.Info("Sending event headTitleController_2headTitle HIT_X_FS_ROUNDS_ON_MACHINE");
      // Posts "HIT_X_FS_ROUNDS_ON_MACHINE" to controller 2's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("HIT_X_FS_ROUNDS_ON_MACHINE")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_2headTitle_HIT_X_FS_ROUNDS_ON_MACHINE</summary>
    public void headTitleController_2headTitle_HIT_X_FS_ROUNDS_ON_MACHINE_Sync(bool marshal = true)
    {
      // Logged marshal or unlogged direct send of "HIT_X_FS_ROUNDS_ON_MACHINE".
      if (marshal) {
        Log.Info("Sending event headTitleController_2headTitle HIT_X_FS_ROUNDS_ON_MACHINE");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("HIT_X_FS_ROUNDS_ON_MACHINE")));
      } else {
        _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("HIT_X_FS_ROUNDS_ON_MACHINE"));
      }
    }

    /// <summary>sends event PLAY_X_SPINS_IN_MAX_BET to _headTitleController_2headTitle</summary>
    public void headTitleController_2headTitle_PLAY_X_SPINS_IN_MAX_BET()
    {
      Log.Info("Sending event headTitleController_2headTitle PLAY_X_SPINS_IN_MAX_BET");
      // Posts "PLAY_X_SPINS_IN_MAX_BET" to controller 2's headTitle; this event has no _ON_MACHINE
      // form here.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("PLAY_X_SPINS_IN_MAX_BET")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_2headTitle_PLAY_X_SPINS_IN_MAX_BET</summary>
    public void headTitleController_2headTitle_PLAY_X_SPINS_IN_MAX_BET_Sync(bool marshal = true)
    {
      // Same branch choice for "PLAY_X_SPINS_IN_MAX_BET".
      if (marshal) {
        Log.Info("Sending event headTitleController_2headTitle PLAY_X_SPINS_IN_MAX_BET");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("PLAY_X_SPINS_IN_MAX_BET")));
      } else {
        _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("PLAY_X_SPINS_IN_MAX_BET"));
      }
    }

    /// <summary>sends event MEGAWIN_X_TIMES to _headTitleController_2headTitle</summary>
    public void headTitleController_2headTitle_MEGAWIN_X_TIMES()
    {
      Log.Info("Sending event headTitleController_2headTitle MEGAWIN_X_TIMES");
      // Posts "MEGAWIN_X_TIMES" to controller 2's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("MEGAWIN_X_TIMES")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_2headTitle_MEGAWIN_X_TIMES</summary>
    public void headTitleController_2headTitle_MEGAWIN_X_TIMES_Sync(bool marshal = true)
    {
      // "MEGAWIN_X_TIMES" via Marshal with logging, or directly.
      if (marshal) {
        Log.Info("Sending event headTitleController_2headTitle MEGAWIN_X_TIMES");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("MEGAWIN_X_TIMES")));
      } else {
        _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("MEGAWIN_X_TIMES"));
      }
    }

    /// <summary>sends event WIN_X_RESPINS_ON_MACHINE to _headTitleController_2headTitle</summary>
    public void headTitleController_2headTitle_WIN_X_RESPINS_ON_MACHINE()
    {
      Log.Info("Sending event headTitleController_2headTitle WIN_X_RESPINS_ON_MACHINE");
      // Posts "WIN_X_RESPINS_ON_MACHINE" to controller 2's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("WIN_X_RESPINS_ON_MACHINE")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_2headTitle_WIN_X_RESPINS_ON_MACHINE</summary>
    public void headTitleController_2headTitle_WIN_X_RESPINS_ON_MACHINE_Sync(bool marshal = true)
    {
      // Marshal-or-direct choice for "WIN_X_RESPINS_ON_MACHINE".
      if (marshal) {
        Log.Info("Sending event headTitleController_2headTitle WIN_X_RESPINS_ON_MACHINE");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("WIN_X_RESPINS_ON_MACHINE")));
      } else {
        _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("WIN_X_RESPINS_ON_MACHINE"));
      }
    }

    /// <summary>sends event MEGAWIN_X_TIMES_ON_MACHINE to _headTitleController_2headTitle</summary>
    public void headTitleController_2headTitle_MEGAWIN_X_TIMES_ON_MACHINE()
    {
      Log.Info("Sending event headTitleController_2headTitle MEGAWIN_X_TIMES_ON_MACHINE");
      // Posts "MEGAWIN_X_TIMES_ON_MACHINE" to controller 2's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("MEGAWIN_X_TIMES_ON_MACHINE")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_2headTitle_MEGAWIN_X_TIMES_ON_MACHINE</summary>
    public void headTitleController_2headTitle_MEGAWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
    {
      // Same two paths for "MEGAWIN_X_TIMES_ON_MACHINE".
      if (marshal) {
        Log.Info("Sending event headTitleController_2headTitle MEGAWIN_X_TIMES_ON_MACHINE");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("MEGAWIN_X_TIMES_ON_MACHINE")));
      } else {
        _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("MEGAWIN_X_TIMES_ON_MACHINE"));
      }
    }

    /// <summary>sends event EPICWIN_X_TIMES to _headTitleController_2headTitle</summary>
    public void headTitleController_2headTitle_EPICWIN_X_TIMES()
    {
      Log.Info("Sending event headTitleController_2headTitle EPICWIN_X_TIMES");
      // Posts "EPICWIN_X_TIMES" to controller 2's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("EPICWIN_X_TIMES")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_2headTitle_EPICWIN_X_TIMES</summary>
    public void headTitleController_2headTitle_EPICWIN_X_TIMES_Sync(bool marshal = true)
    {
      // "EPICWIN_X_TIMES" through Marshal when true; direct and unlogged when false.
      if (marshal) {
        Log.Info("Sending event headTitleController_2headTitle EPICWIN_X_TIMES");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("EPICWIN_X_TIMES")));
      } else {
        _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("EPICWIN_X_TIMES"));
      }
    }

    /// <summary>sends event EPICWIN_X_TIMES_ON_MACHINE to _headTitleController_2headTitle</summary>
    public void headTitleController_2headTitle_EPICWIN_X_TIMES_ON_MACHINE()
    {
      Log.Info("Sending event headTitleController_2headTitle EPICWIN_X_TIMES_ON_MACHINE");
      // Posts "EPICWIN_X_TIMES_ON_MACHINE" to controller 2's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("EPICWIN_X_TIMES_ON_MACHINE")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_2headTitle_EPICWIN_X_TIMES_ON_MACHINE</summary>
    public void headTitleController_2headTitle_EPICWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
    {
      // Branch choice for "EPICWIN_X_TIMES_ON_MACHINE".
      if (marshal) {
        Log.Info("Sending event headTitleController_2headTitle EPICWIN_X_TIMES_ON_MACHINE");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("EPICWIN_X_TIMES_ON_MACHINE")));
      } else {
        _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("EPICWIN_X_TIMES_ON_MACHINE"));
      }
    }

    /// <summary>sends event WIN_X_RESPINS to _headTitleController_2headTitle</summary>
    public void headTitleController_2headTitle_WIN_X_RESPINS()
    {
      Log.Info("Sending event headTitleController_2headTitle WIN_X_RESPINS");
      // Posts "WIN_X_RESPINS" to controller 2's headTitle, the eleventh and last title event for
      // this controller.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("WIN_X_RESPINS")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_2headTitle_WIN_X_RESPINS</summary>
    public void headTitleController_2headTitle_WIN_X_RESPINS_Sync(bool marshal = true)
    {
      // Same logged-or-direct choice for "WIN_X_RESPINS".
      if (marshal) {
        Log.Info("Sending event headTitleController_2headTitle WIN_X_RESPINS");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("WIN_X_RESPINS")));
      } else {
        _headTitleController_2headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("WIN_X_RESPINS"));
      }
    }

    /// <summary>sends event headTitleController_dis to _headTitleController_1</summary>
    public void headTitleController_1_headTitleController_dis()
    {
      Log.Info("Sending event headTitleController_1 headTitleController_dis");
      // Posts "headTitleController_dis" to head title controller 1.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("headTitleController_dis")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_1_headTitleController_dis</summary>
    public void headTitleController_1_headTitleController_dis_Sync(bool marshal = true)
    {
      // Controller 1 "headTitleController_dis" through Marshal, or directly when marshal is false.
      if (marshal) {
        Log.Info("Sending event headTitleController_1 headTitleController_dis");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("headTitleController_dis")));
      } else {
        _headTitleController_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("headTitleController_dis"));
      }
    }

    /// <summary>sends event headTitleController_default to _headTitleController_1</summary>
    public void headTitleController_1_headTitleController_default()
    {
      Log.Info("Sending event headTitleController_1 headTitleController_default");
      // Posts "headTitleController_default" to head title controller 1.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("headTitleController_default")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_1_headTitleController_default</summary>
    public void headTitleController_1_headTitleController_default_Sync(bool marshal = true)
    {
      // Same two paths for controller 1's default event.
      if (marshal) {
        Log.Info("Sending event headTitleController_1 headTitleController_default");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("headTitleController_default")));
      } else {
        _headTitleController_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("headTitleController_default"));
      }
    }

    /// <summary>sends event BIGWIN_X_TIMES_ON_MACHINE to _headTitleController_1headTitle</summary>
    public void headTitleController_1headTitle_BIGWIN_X_TIMES_ON_MACHINE()
    {
      Log.Info("Sending event headTitleController_1headTitle BIGWIN_X_TIMES_ON_MACHINE");
      // Posts "BIGWIN_X_TIMES_ON_MACHINE" to the headTitle under controller 1; the eleven title
      // senders for this node match controller 2's set.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("BIGWIN_X_TIMES_ON_MACHINE")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_1headTitle_BIGWIN_X_TIMES_ON_MACHINE</summary>
    public void headTitleController_1headTitle_BIGWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
    {
      // Logged marshal or direct send for controller 1's "BIGWIN_X_TIMES_ON_MACHINE".
      if (marshal) {
        Log.Info("Sending event headTitleController_1headTitle BIGWIN_X_TIMES_ON_MACHINE");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("BIGWIN_X_TIMES_ON_MACHINE")));
      } else {
        _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("BIGWIN_X_TIMES_ON_MACHINE"));
      }
    }

    /// <summary>sends event BIGWIN_X_TIMES to _headTitleController_1headTitle</summary>
    public void headTitleController_1headTitle_BIGWIN_X_TIMES()
    {
      Log.Info("Sending event headTitleController_1headTitle BIGWIN_X_TIMES");
      // Posts "BIGWIN_X_TIMES" to controller 1's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("BIGWIN_X_TIMES")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_1headTitle_BIGWIN_X_TIMES</summary>
    public void headTitleController_1headTitle_BIGWIN_X_TIMES_Sync(bool marshal = true)
    {
      // "BIGWIN_X_TIMES" through Marshal or directly.
      if (marshal) {
        Log.Info("Sending event headTitleController_1headTitle BIGWIN_X_TIMES");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("BIGWIN_X_TIMES")));
      } else {
        _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("BIGWIN_X_TIMES"));
      }
    }

    /// <summary>sends event HIT_X_FS_ROUNDS to _headTitleController_1headTitle</summary>
    public void headTitleController_1headTitle_HIT_X_FS_ROUNDS()
    {
      Log.Info("Sending event headTitleController_1headTitle HIT_X_FS_ROUNDS");
      // Posts "HIT_X_FS_ROUNDS" to controller 1's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("HIT_X_FS_ROUNDS")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_1headTitle_HIT_X_FS_ROUNDS</summary>
    public void headTitleController_1headTitle_HIT_X_FS_ROUNDS_Sync(bool marshal = true)
    {
      // Same branch choice for controller 1's "HIT_X_FS_ROUNDS".
      if (marshal) {
        Log.Info("Sending event headTitleController_1headTitle HIT_X_FS_ROUNDS");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("HIT_X_FS_ROUNDS")));
      } else {
        _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("HIT_X_FS_ROUNDS"));
      }
    }

    /// <summary>sends event HIT_X_FS_ROUNDS_ON_MACHINE to _headTitleController_1headTitle</summary>
    public void headTitleController_1headTitle_HIT_X_FS_ROUNDS_ON_MACHINE()
    {
      Log.Info("Sending event headTitleController_1headTitle HIT_X_FS_ROUNDS_ON_MACHINE");
      // Posts "HIT_X_FS_ROUNDS_ON_MACHINE" to controller 1's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("HIT_X_FS_ROUNDS_ON_MACHINE")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_1headTitle_HIT_X_FS_ROUNDS_ON_MACHINE</summary>
    public void headTitleController_1headTitle_HIT_X_FS_ROUNDS_ON_MACHINE_Sync(bool marshal = true)
    {
      // Marshal with log, or direct without, for "HIT_X_FS_ROUNDS_ON_MACHINE".
      if (marshal) {
        Log.Info("Sending event headTitleController_1headTitle HIT_X_FS_ROUNDS_ON_MACHINE");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("HIT_X_FS_ROUNDS_ON_MACHINE")));
      } else {
        _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("HIT_X_FS_ROUNDS_ON_MACHINE"));
      }
    }

    /// <summary>sends event PLAY_X_SPINS_IN_MAX_BET to _headTitleController_1headTitle</summary>
    public void headTitleController_1headTitle_PLAY_X_SPINS_IN_MAX_BET()
    {
      Log.Info("Sending event headTitleController_1headTitle PLAY_X_SPINS_IN_MAX_BET");
      // Posts "PLAY_X_SPINS_IN_MAX_BET" to controller 1's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("PLAY_X_SPINS_IN_MAX_BET")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_1headTitle_PLAY_X_SPINS_IN_MAX_BET</summary>
    public void headTitleController_1headTitle_PLAY_X_SPINS_IN_MAX_BET_Sync(bool marshal = true)
    {
      // Same two paths for controller 1's "PLAY_X_SPINS_IN_MAX_BET".
      if (marshal) {
        Log.Info("Sending event headTitleController_1headTitle PLAY_X_SPINS_IN_MAX_BET");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("PLAY_X_SPINS_IN_MAX_BET")));
      } else {
        _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("PLAY_X_SPINS_IN_MAX_BET"));
      }
    }

    /// <summary>sends event MEGAWIN_X_TIMES to _headTitleController_1headTitle</summary>
    public void headTitleController_1headTitle_MEGAWIN_X_TIMES()
    {
      Log.Info("Sending event headTitleController_1headTitle MEGAWIN_X_TIMES");
      // Posts "MEGAWIN_X_TIMES" to controller 1's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("MEGAWIN_X_TIMES")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_1headTitle_MEGAWIN_X_TIMES</summary>
    public void headTitleController_1headTitle_MEGAWIN_X_TIMES_Sync(bool marshal = true)
    {
      // "MEGAWIN_X_TIMES" through Marshal or directly.
      if (marshal) {
        Log.Info("Sending event headTitleController_1headTitle MEGAWIN_X_TIMES");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("MEGAWIN_X_TIMES")));
      } else {
        _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("MEGAWIN_X_TIMES"));
      }
    }

    /// <summary>sends event WIN_X_RESPINS_ON_MACHINE to _headTitleController_1headTitle</summary>
    public void headTitleController_1headTitle_WIN_X_RESPINS_ON_MACHINE()
    {
      Log.Info("Sending event headTitleController_1headTitle WIN_X_RESPINS_ON_MACHINE");
      // Posts "WIN_X_RESPINS_ON_MACHINE" to controller 1's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("WIN_X_RESPINS_ON_MACHINE")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_1headTitle_WIN_X_RESPINS_ON_MACHINE</summary>
    public void headTitleController_1headTitle_WIN_X_RESPINS_ON_MACHINE_Sync(bool marshal = true)
    {
      // Branch choice for controller 1's "WIN_X_RESPINS_ON_MACHINE".
      if (marshal) {
        Log.Info("Sending event headTitleController_1headTitle WIN_X_RESPINS_ON_MACHINE");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("WIN_X_RESPINS_ON_MACHINE")));
      } else {
        _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("WIN_X_RESPINS_ON_MACHINE"));
      }
    }

    /// <summary>sends event MEGAWIN_X_TIMES_ON_MACHINE to _headTitleController_1headTitle</summary>
    public void headTitleController_1headTitle_MEGAWIN_X_TIMES_ON_MACHINE()
    {
      Log.Info("Sending event headTitleController_1headTitle MEGAWIN_X_TIMES_ON_MACHINE");
      // Posts "MEGAWIN_X_TIMES_ON_MACHINE" to controller 1's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("MEGAWIN_X_TIMES_ON_MACHINE")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_1headTitle_MEGAWIN_X_TIMES_ON_MACHINE</summary>
    public void headTitleController_1headTitle_MEGAWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
    {
      // Logged marshal or unlogged direct send of "MEGAWIN_X_TIMES_ON_MACHINE".
      if (marshal) {
        Log.Info("Sending event headTitleController_1headTitle MEGAWIN_X_TIMES_ON_MACHINE");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("MEGAWIN_X_TIMES_ON_MACHINE")));
      } else {
        _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("MEGAWIN_X_TIMES_ON_MACHINE"));
      }
    }

    /// <summary>sends event EPICWIN_X_TIMES to _headTitleController_1headTitle</summary>
    public void headTitleController_1headTitle_EPICWIN_X_TIMES()
    {
      Log.Info("Sending event headTitleController_1headTitle EPICWIN_X_TIMES");
      // Posts "EPICWIN_X_TIMES" to controller 1's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("EPICWIN_X_TIMES")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_1headTitle_EPICWIN_X_TIMES</summary>
    public void headTitleController_1headTitle_EPICWIN_X_TIMES_Sync(bool marshal = true)
    {
      // Same two paths for controller 1's "EPICWIN_X_TIMES".
      if (marshal) {
        Log.Info("Sending event headTitleController_1headTitle EPICWIN_X_TIMES");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("EPICWIN_X_TIMES")));
      } else {
        _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("EPICWIN_X_TIMES"));
      }
    }

    /// <summary>sends event EPICWIN_X_TIMES_ON_MACHINE to _headTitleController_1headTitle</summary>
    public void headTitleController_1headTitle_EPICWIN_X_TIMES_ON_MACHINE()
    {
      Log.Info("Sending event headTitleController_1headTitle EPICWIN_X_TIMES_ON_MACHINE");
      // Posts "EPICWIN_X_TIMES_ON_MACHINE" to controller 1's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("EPICWIN_X_TIMES_ON_MACHINE")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_1headTitle_EPICWIN_X_TIMES_ON_MACHINE</summary>
    public void headTitleController_1headTitle_EPICWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
    {
      // "EPICWIN_X_TIMES_ON_MACHINE" via Marshal when true, directly when false.
      if (marshal) {
        Log.Info("Sending event headTitleController_1headTitle EPICWIN_X_TIMES_ON_MACHINE");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("EPICWIN_X_TIMES_ON_MACHINE")));
      } else {
        _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("EPICWIN_X_TIMES_ON_MACHINE"));
      }
    }

    /// <summary>sends event WIN_X_RESPINS to _headTitleController_1headTitle</summary>
    public void headTitleController_1headTitle_WIN_X_RESPINS()
    {
      Log.Info("Sending event headTitleController_1headTitle WIN_X_RESPINS");
      // Posts "WIN_X_RESPINS" to controller 1's headTitle, the last title sender for this
      // controller.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("WIN_X_RESPINS")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_1headTitle_WIN_X_RESPINS</summary>
    public void headTitleController_1headTitle_WIN_X_RESPINS_Sync(bool marshal = true)
    {
      // Same branch choice for controller 1's "WIN_X_RESPINS".
      if (marshal) {
        Log.Info("Sending event headTitleController_1headTitle WIN_X_RESPINS");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("WIN_X_RESPINS")));
      } else {
        _headTitleController_1headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("WIN_X_RESPINS"));
      }
    }

    /// <summary>sends event headTitleController_dis to _headTitleController_0</summary>
    public void headTitleController_0_headTitleController_dis()
    {
      Log.Info("Sending event headTitleController_0 headTitleController_dis");
      // Posts "headTitleController_dis" to head title controller 0.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("headTitleController_dis")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_0_headTitleController_dis</summary>
    public void headTitleController_0_headTitleController_dis_Sync(bool marshal = true)
    {
      // Controller 0 "headTitleController_dis" through Marshal with logging, or directly.
      if (marshal) {
        Log.Info("Sending event headTitleController_0 headTitleController_dis");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("headTitleController_dis")));
      } else {
        _headTitleController_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("headTitleController_dis"));
      }
    }

    /// <summary>sends event headTitleController_default to _headTitleController_0</summary>
    public void headTitleController_0_headTitleController_default()
    {
      Log.Info("Sending event headTitleController_0 headTitleController_default");
      // Posts "headTitleController_default" to head title controller 0.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("headTitleController_default")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_0_headTitleController_default</summary>
    public void headTitleController_0_headTitleController_default_Sync(bool marshal = true)
    {
      // Same two paths for controller 0's default event.
      if (marshal) {
        Log.Info("Sending event headTitleController_0 headTitleController_default");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("headTitleController_default")));
      } else {
        _headTitleController_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("headTitleController_default"));
      }
    }

    /// <summary>sends event BIGWIN_X_TIMES_ON_MACHINE to _headTitleController_0headTitle</summary>
    public void headTitleController_0headTitle_BIGWIN_X_TIMES_ON_MACHINE()
    {
      Log.Info("Sending event headTitleController_0headTitle BIGWIN_X_TIMES_ON_MACHINE");
      // Posts "BIGWIN_X_TIMES_ON_MACHINE" to the headTitle under controller 0.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("BIGWIN_X_TIMES_ON_MACHINE")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_0headTitle_BIGWIN_X_TIMES_ON_MACHINE</summary>
    public void headTitleController_0headTitle_BIGWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
    {
      // Logged marshal or direct send for controller 0's "BIGWIN_X_TIMES_ON_MACHINE".
      if (marshal) {
        Log.Info("Sending event headTitleController_0headTitle BIGWIN_X_TIMES_ON_MACHINE");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("BIGWIN_X_TIMES_ON_MACHINE")));
      } else {
        _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("BIGWIN_X_TIMES_ON_MACHINE"));
      }
    }

    /// <summary>sends event BIGWIN_X_TIMES to _headTitleController_0headTitle</summary>
    public void headTitleController_0headTitle_BIGWIN_X_TIMES()
    {
      Log.Info("Sending event headTitleController_0headTitle BIGWIN_X_TIMES");
      // Posts "BIGWIN_X_TIMES" to controller 0's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("BIGWIN_X_TIMES")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_0headTitle_BIGWIN_X_TIMES</summary>
    public void headTitleController_0headTitle_BIGWIN_X_TIMES_Sync(bool marshal = true)
    {
      // "BIGWIN_X_TIMES" through Marshal or directly on the caller's thread.
      if (marshal) {
        Log.Info("Sending event headTitleController_0headTitle BIGWIN_X_TIMES");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("BIGWIN_X_TIMES")));
      } else {
        _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("BIGWIN_X_TIMES"));
      }
    }

    /// <summary>sends event HIT_X_FS_ROUNDS to _headTitleController_0headTitle</summary>
    public void headTitleController_0headTitle_HIT_X_FS_ROUNDS()
    {
      Log.Info("Sending event headTitleController_0headTitle HIT_X_FS_ROUNDS");
      // Posts "HIT_X_FS_ROUNDS" to controller 0's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("HIT_X_FS_ROUNDS")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_0headTitle_HIT_X_FS_ROUNDS</summary>
    public void headTitleController_0headTitle_HIT_X_FS_ROUNDS_Sync(bool marshal = true)
    {
      // Same branch choice for controller 0's "HIT_X_FS_ROUNDS".
      if (marshal) {
        Log.Info("Sending event headTitleController_0headTitle HIT_X_FS_ROUNDS");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("HIT_X_FS_ROUNDS")));
      } else {
        _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("HIT_X_FS_ROUNDS"));
      }
    }

    /// <summary>sends event HIT_X_FS_ROUNDS_ON_MACHINE to _headTitleController_0headTitle</summary>
    public void headTitleController_0headTitle_HIT_X_FS_ROUNDS_ON_MACHINE()
    {
      Log.Info("Sending event headTitleController_0headTitle HIT_X_FS_ROUNDS_ON_MACHINE");
      // Posts "HIT_X_FS_ROUNDS_ON_MACHINE" to controller 0's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("HIT_X_FS_ROUNDS_ON_MACHINE")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_0headTitle_HIT_X_FS_ROUNDS_ON_MACHINE</summary>
    public void headTitleController_0headTitle_HIT_X_FS_ROUNDS_ON_MACHINE_Sync(bool marshal = true)
    {
      // Marshal with log, or direct without, for "HIT_X_FS_ROUNDS_ON_MACHINE".
      if (marshal) {
        Log.Info("Sending event headTitleController_0headTitle HIT_X_FS_ROUNDS_ON_MACHINE");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("HIT_X_FS_ROUNDS_ON_MACHINE")));
      } else {
        _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("HIT_X_FS_ROUNDS_ON_MACHINE"));
      }
    }

    /// <summary>sends event PLAY_X_SPINS_IN_MAX_BET to _headTitleController_0headTitle</summary>
    public void headTitleController_0headTitle_PLAY_X_SPINS_IN_MAX_BET()
    {
      Log.Info("Sending event headTitleController_0headTitle PLAY_X_SPINS_IN_MAX_BET");
      // Posts "PLAY_X_SPINS_IN_MAX_BET" to controller 0's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("PLAY_X_SPINS_IN_MAX_BET")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_0headTitle_PLAY_X_SPINS_IN_MAX_BET</summary>
    public void headTitleController_0headTitle_PLAY_X_SPINS_IN_MAX_BET_Sync(bool marshal = true)
    {
      // Same two paths for controller 0's "PLAY_X_SPINS_IN_MAX_BET".
      if (marshal) {
        Log.Info("Sending event headTitleController_0headTitle PLAY_X_SPINS_IN_MAX_BET");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("PLAY_X_SPINS_IN_MAX_BET")));
      } else {
        _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("PLAY_X_SPINS_IN_MAX_BET"));
      }
    }

    /// <summary>sends event MEGAWIN_X_TIMES to _headTitleController_0headTitle</summary>
    public void headTitleController_0headTitle_MEGAWIN_X_TIMES()
    {
      Log.Info("Sending event headTitleController_0headTitle MEGAWIN_X_TIMES");
      // Posts "MEGAWIN_X_TIMES" to controller 0's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("MEGAWIN_X_TIMES")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_0headTitle_MEGAWIN_X_TIMES</summary>
    public void headTitleController_0headTitle_MEGAWIN_X_TIMES_Sync(bool marshal = true)
    {
      // "MEGAWIN_X_TIMES" through Marshal or directly.
      if (marshal) {
        Log.Info("Sending event headTitleController_0headTitle MEGAWIN_X_TIMES");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("MEGAWIN_X_TIMES")));
      } else {
        _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("MEGAWIN_X_TIMES"));
      }
    }

    /// <summary>sends event WIN_X_RESPINS_ON_MACHINE to _headTitleController_0headTitle</summary>
    public void headTitleController_0headTitle_WIN_X_RESPINS_ON_MACHINE()
    {
      Log.Info("Sending event headTitleController_0headTitle WIN_X_RESPINS_ON_MACHINE");
      // Posts "WIN_X_RESPINS_ON_MACHINE" to controller 0's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("WIN_X_RESPINS_ON_MACHINE")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_0headTitle_WIN_X_RESPINS_ON_MACHINE</summary>
    public void headTitleController_0headTitle_WIN_X_RESPINS_ON_MACHINE_Sync(bool marshal = true)
    {
      // Branch choice for controller 0's "WIN_X_RESPINS_ON_MACHINE".
      if (marshal) {
        Log.Info("Sending event headTitleController_0headTitle WIN_X_RESPINS_ON_MACHINE");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("WIN_X_RESPINS_ON_MACHINE")));
      } else {
        _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("WIN_X_RESPINS_ON_MACHINE"));
      }
    }

    /// <summary>sends event MEGAWIN_X_TIMES_ON_MACHINE to _headTitleController_0headTitle</summary>
    public void headTitleController_0headTitle_MEGAWIN_X_TIMES_ON_MACHINE()
    {
      Log.Info("Sending event headTitleController_0headTitle MEGAWIN_X_TIMES_ON_MACHINE");
      // Posts "MEGAWIN_X_TIMES_ON_MACHINE" to controller 0's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("MEGAWIN_X_TIMES_ON_MACHINE")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_0headTitle_MEGAWIN_X_TIMES_ON_MACHINE</summary>
    public void headTitleController_0headTitle_MEGAWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
    {
      // Logged marshal or unlogged direct send of "MEGAWIN_X_TIMES_ON_MACHINE".
      if (marshal) {
        Log.Info("Sending event headTitleController_0headTitle MEGAWIN_X_TIMES_ON_MACHINE");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("MEGAWIN_X_TIMES_ON_MACHINE")));
      } else {
        _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("MEGAWIN_X_TIMES_ON_MACHINE"));
      }
    }

    /// <summary>sends event EPICWIN_X_TIMES to _headTitleController_0headTitle</summary>
    public void headTitleController_0headTitle_EPICWIN_X_TIMES()
    {
      Log.Info("Sending event headTitleController_0headTitle EPICWIN_X_TIMES");
      // Posts "EPICWIN_X_TIMES" to controller 0's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("EPICWIN_X_TIMES")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_0headTitle_EPICWIN_X_TIMES</summary>
    public void headTitleController_0headTitle_EPICWIN_X_TIMES_Sync(bool marshal = true)
    {
      // Same two paths for controller 0's "EPICWIN_X_TIMES".
      if (marshal) {
        Log.Info("Sending event headTitleController_0headTitle EPICWIN_X_TIMES");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("EPICWIN_X_TIMES")));
      } else {
        _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("EPICWIN_X_TIMES"));
      }
    }

    /// <summary>sends event EPICWIN_X_TIMES_ON_MACHINE to _headTitleController_0headTitle</summary>
    public void headTitleController_0headTitle_EPICWIN_X_TIMES_ON_MACHINE()
    {
      Log.Info("Sending event headTitleController_0headTitle EPICWIN_X_TIMES_ON_MACHINE");
      // Posts "EPICWIN_X_TIMES_ON_MACHINE" to controller 0's headTitle.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("EPICWIN_X_TIMES_ON_MACHINE")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_0headTitle_EPICWIN_X_TIMES_ON_MACHINE</summary>
    public void headTitleController_0headTitle_EPICWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
    {
      // "EPICWIN_X_TIMES_ON_MACHINE" via Marshal when true, directly when false.
      if (marshal) {
        Log.Info("Sending event headTitleController_0headTitle EPICWIN_X_TIMES_ON_MACHINE");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("EPICWIN_X_TIMES_ON_MACHINE")));
      } else {
        _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("EPICWIN_X_TIMES_ON_MACHINE"));
      }
    }

    /// <summary>sends event WIN_X_RESPINS to _headTitleController_0headTitle</summary>
    public void headTitleController_0headTitle_WIN_X_RESPINS()
    {
      Log.Info("Sending event headTitleController_0headTitle WIN_X_RESPINS");
      // Posts "WIN_X_RESPINS" to controller 0's headTitle, the last of the head title senders.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("WIN_X_RESPINS")));
    }
    /// <summary>Synchronous variant of event sender headTitleController_0headTitle_WIN_X_RESPINS</summary>
    public void headTitleController_0headTitle_WIN_X_RESPINS_Sync(bool marshal = true)
    {
      // Same branch choice for controller 0's "WIN_X_RESPINS".
      if (marshal) {
        Log.Info("Sending event headTitleController_0headTitle WIN_X_RESPINS");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("WIN_X_RESPINS")));
      } else {
        _headTitleController_0headTitle.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("WIN_X_RESPINS"));
      }
    }

    /// <summary>sends event click_sound_play to _infoBtn</summary>
    public void infoBtn_click_sound_play()
    {
      Log.Info("Sending event infoBtn click_sound_play");
      // Posts "click_sound_play" to the info button's own state machine. This is separate from the
      // Clicked forwarding, which sends no event to the button.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("click_sound_play")));
    }
    /// <summary>Synchronous variant of event sender infoBtn_click_sound_play</summary>
    public void infoBtn_click_sound_play_Sync(bool marshal = true)
    {
      // "click_sound_play" through Marshal with logging, or straight to infoBtn when marshal is
      // false.
      if (marshal) {
        Log.Info("Sending event infoBtn click_sound_play");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("click_sound_play")));
      } else {
        _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("click_sound_play"));
      }
    }

    /// <summary>sends event click_sound_default to _infoBtn</summary>
    public void infoBtn_click_sound_default()
    {
      Log.Info("Sending event infoBtn click_sound_default");
      // Posts "click_sound_default" to infoBtn, the other of its two events.
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("click_sound_default")));
    }
    /// <summary>Synchronous variant of event sender infoBtn_click_sound_default</summary>
    public void infoBtn_click_sound_default_Sync(bool marshal = true)
    {
      // Same logged-or-direct choice for "click_sound_default".
      if (marshal) {
        Log.Info("Sending event infoBtn click_sound_default");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("click_sound_default")));
      } else {
        _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent < string >("click_sound_default"));
      }
    }

    /// <summary>
    /// Attached to _panelBtn.Clicked in InitializeComponent; it logs, then raises panelBtnClicked.
    /// Because it is virtual, a subclass override that does not call this version keeps the public
    /// event from firing.
    /// </summary>
    protected virtual void OnpanelBtnClicked()
    {
      Log.Info("panelBtnClicked");
      // With no subscribers the click is only logged; the null check keeps the code from invoking
      // a null delegate.
      if(panelBtnClicked != null) {
        panelBtnClicked();
      }
    }

    /// <summary>
    /// Handler for _bannerBtn.Clicked, with the same log-then-raise steps and the same override
    /// caveat as OnpanelBtnClicked.
    /// </summary>
    protected virtual void OnbannerBtnClicked()
    {
      Log.Info("bannerBtnClicked");
      // Skips the raise when bannerBtnClicked has no subscribers.
      if(bannerBtnClicked != null) {
        bannerBtnClicked();
      }
    }

    /// <summary>
    /// Handler for _infoBtn.Clicked. It raises infoBtnClicked but sends no click_sound event;
    /// callers that want one call the infoBtn senders themselves.
    /// </summary>
    protected virtual void OninfoBtnClicked()
    {
      Log.Info("infoBtnClicked");
      // Skips the raise when infoBtnClicked has no subscribers.
      if(infoBtnClicked != null) {
        infoBtnClicked();
      }
    }

    /// <summary>
    /// Detaches the three click handlers, then calls base.Dispose. The null checks cover a button
    /// field left null because an earlier lookup threw.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");
      // The handlers are removed whether disposing is true or false.
      if(_panelBtn != null)
        _panelBtn.Clicked -= OnpanelBtnClicked;
      if(_bannerBtn != null)
        _bannerBtn.Clicked -= OnbannerBtnClicked;
      if(_infoBtn != null)
        _infoBtn.Clicked -= OninfoBtnClicked;
      // Base disposal comes last, after the handlers are gone, so a click during or after it no
      // longer reaches this instance's handlers.
      base.Dispose(disposing);
    }
  }
}
