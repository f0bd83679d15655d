/*
 * Wraps a loaded scene node as a popup view. The constructor adopts the given root as a child,
 * looks up its named sub-nodes, and fails fast if any of them is missing. It then hooks the click
 * events of one checkbox and three buttons, relaying each click through an overridable handler to
 * a public parameterless event. Paired methods push fixed string events into the state machines of
 * the root and of several sub-nodes, either through ContextMarshaller or directly. Dispose
 * detaches the click handlers and then defers to the base class.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Input;
using Pulse.Media;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
  /// <summary>
  /// A Node that holds the scene as its single added child and exposes typed references to the
  /// scene's parts, so that derived or outside code can drive states and react to clicks without
  /// searching the tree itself.
  /// </summary>
  public class PopupsVIPpopupVIPCongratsViewBase: Node
  {
    /// <summary>
    /// The scene node handed to the constructor. The top-level lookups search from it, and the
    /// tier_N events are sent to its state machine.
    /// </summary>
    protected Node _root;
    /// <summary>
    /// The checkbox found under the root by the name "ShareChb". Its Clicked event is relayed to
    /// ShareChbClicked, and it receives the "up" and "hide" events.
    /// </summary>
    protected CheckBoxNode _shareChb;
    /// <summary>
    /// Container node whose state machine takes the benefit_1 to benefit_8 events. It is also the
    /// search scope for the eight benefit holders below.
    /// </summary>
    protected Node _benefitCountStates;
    /// <summary>
    /// The benefit holders are looked up only beneath _benefitCountStates, not the whole root. The
    /// eight holders are indexed 0 to 7, while the event methods on their container use benefit_1
    /// to benefit_8.
    /// </summary>
    protected Node _benefit_holder_6;
    protected Node _benefit_holder_5;
    protected Node _benefit_holder_4;
    protected Node _benefit_holder_3;
    protected Node _benefit_holder_7;
    protected Node _benefit_holder_2;
    protected Node _benefit_holder_1;
    protected Node _benefit_holder_0;
    /// <summary>
    /// Container for the user name text. It is the search scope for _userName and the target of the
    /// name-related state events.
    /// </summary>
    protected Node _userNameStates;
    /// <summary>
    /// Text node named "UserName", found only inside _userNameStates. No method here sets its text,
    /// so filling it is left to callers or subclasses.
    /// </summary>
    protected TtfTextNode _userName;
    /// <summary>
    /// The three buttons share one pattern: Clicked is relayed to a public event, and two
    /// click_sound events can be sent to their state machines.
    /// </summary>
    protected ButtonNode _okBtn;
    protected ButtonNode _closeBtn;
    protected ButtonNode _viewBenefitsBtn;
    /// <summary>
    /// Read-only views of the protected fields. Each is non-null after a successful constructor,
    /// because InitializeComponent throws rather than leave a lookup unfilled.
    /// </summary>
    public Node SceneRoot { get { return _root; } }
    public CheckBoxNode ShareChb { get { return _shareChb; } }
    public Node BenefitCountStates { get { return _benefitCountStates; } }
    public Node Benefit_holder_6 { get { return _benefit_holder_6; } }
    public Node Benefit_holder_5 { get { return _benefit_holder_5; } }
    public Node Benefit_holder_4 { get { return _benefit_holder_4; } }
    public Node Benefit_holder_3 { get { return _benefit_holder_3; } }
    public Node Benefit_holder_7 { get { return _benefit_holder_7; } }
    public Node Benefit_holder_2 { get { return _benefit_holder_2; } }
    public Node Benefit_holder_1 { get { return _benefit_holder_1; } }
    public Node Benefit_holder_0 { get { return _benefit_holder_0; } }
    public Node UserNameStates { get { return _userNameStates; } }
    public TtfTextNode UserName { get { return _userName; } }
    public ButtonNode OkBtn { get { return _okBtn; } }
    public ButtonNode CloseBtn { get { return _closeBtn; } }
    public ButtonNode ViewBenefitsBtn { get { return _viewBenefitsBtn; } }

    /// <summary>
    /// These events take no arguments and are null until something subscribes. The matching
    /// On...Clicked methods check for that before invoking.
    /// </summary>
    public event System.Action ShareChbClicked;
    public event System.Action OkBtnClicked;
    public event System.Action CloseBtnClicked;
    public event System.Action ViewBenefitsBtnClicked;
    /// <summary>
    /// Builds the view around an already-loaded scene. The base Node takes the root's Game and
    /// ContentManager, so both must be set on the root before it is passed in.
    /// </summary>
    public PopupsVIPpopupVIPCongratsViewBase(Node root)
    : base(root.Game, root.ContentManager)
    {
      Log.Trace("Constructor");
      // Copies the root's bounds so this wrapper reports the same area as the scene it contains.
      BoundingRect = root.BoundingRect;
      // The root is attached before lookups start, so if InitializeComponent throws, the root has
      // already been added as this node's child.
      AddChild(root);
      InitializeComponent(root);
    }

    /// <summary>
    /// Adds only a trace log around the base initialization; no lookups or wiring happen here.
    /// </summary>
    protected override void OnInitialize()
    {
      Log.Trace("OnInitialize");
      base.OnInitialize();
    }

    /// <summary>
    /// Like OnInitialize, this only logs; the click handlers are detached in Dispose, not here.
    /// </summary>
    protected override void OnDeinitialize()
    {
      Log.Trace("OnDeinitialize");
      base.OnDeinitialize();
    }

    /// <summary>
    /// Fills every field by name with BfSearch and throws ViewVerificationException at the first
    /// name that isn't found, so the order of checks decides which error is reported. Holders and
    /// UserName are searched inside their container nodes, so those containers must resolve first.
    /// Click handlers are subscribed only after every lookup succeeds, so a failed lookup leaves no
    /// subscriptions behind.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _shareChb = _root.BfSearch<CheckBoxNode>("ShareChb"); 
      if (_shareChb == null)
        throw new ViewVerificationException("Can not find field _shareChb");
      _benefitCountStates = _root.BfSearch<Node>("BenefitCountStates"); 
      if (_benefitCountStates == null)
        throw new ViewVerificationException("Can not find field _benefitCountStates");
      _benefit_holder_6 = _benefitCountStates.BfSearch<Node>("benefit_holder_6"); 
      if (_benefit_holder_6 == null)
        throw new ViewVerificationException("Can not find field _benefit_holder_6");
      _benefit_holder_5 = _benefitCountStates.BfSearch<Node>("benefit_holder_5"); 
      if (_benefit_holder_5 == null)
        throw new ViewVerificationException("Can not find field _benefit_holder_5");
      _benefit_holder_4 = _benefitCountStates.BfSearch<Node>("benefit_holder_4"); 
      if (_benefit_holder_4 == null)
        throw new ViewVerificationException("Can not find field _benefit_holder_4");
      _benefit_holder_3 = _benefitCountStates.BfSearch<Node>("benefit_holder_3"); 
      if (_benefit_holder_3 == null)
        throw new ViewVerificationException("Can not find field _benefit_holder_3");
      _benefit_holder_7 = _benefitCountStates.BfSearch<Node>("benefit_holder_7"); 
      if (_benefit_holder_7 == null)
        throw new ViewVerificationException("Can not find field _benefit_holder_7");
      _benefit_holder_2 = _benefitCountStates.BfSearch<Node>("benefit_holder_2"); 
      if (_benefit_holder_2 == null)
        throw new ViewVerificationException("Can not find field _benefit_holder_2");
      _benefit_holder_1 = _benefitCountStates.BfSearch<Node>("benefit_holder_1"); 
      if (_benefit_holder_1 == null)
        throw new ViewVerificationException("Can not find field _benefit_holder_1");
      _benefit_holder_0 = _benefitCountStates.BfSearch<Node>("benefit_holder_0"); 
      if (_benefit_holder_0 == null)
        throw new ViewVerificationException("Can not find field _benefit_holder_0");
      _userNameStates = _root.BfSearch<Node>("UserNameStates"); 
      if (_userNameStates == null)
        throw new ViewVerificationException("Can not find field _userNameStates");
      _userName = _userNameStates.BfSearch<TtfTextNode>("UserName"); 
      if (_userName == null)
        throw new ViewVerificationException("Can not find field _userName");
      _okBtn = _root.BfSearch<ButtonNode>("OkBtn"); 
      if (_okBtn == null)
        throw new ViewVerificationException("Can not find field _okBtn");
      _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn"); 
      if (_closeBtn == null)
        throw new ViewVerificationException("Can not find field _closeBtn");
      _viewBenefitsBtn = _root.BfSearch<ButtonNode>("ViewBenefitsBtn"); 
      if (_viewBenefitsBtn == null)
        throw new ViewVerificationException("Can not find field _viewBenefitsBtn");
      _shareChb.Clicked += OnShareChbClicked;
      _okBtn.Clicked += OnOkBtnClicked;
      _closeBtn.Clicked += OnCloseBtnClicked;
      _viewBenefitsBtn.Clicked += OnViewBenefitsBtnClicked;
    }
    /// <summary>
    /// Hands the tier_7 event for the root's state machine to ContextMarshaller.MarshalAsync after
    /// logging. The string must match an event name defined in the scene's state machine. Every
    /// non-Sync sender below follows this same shape with its own target node and event name.
    /// </summary>
    public void Root_tier_7()
    {
      Log.Info("Sending event Root tier_7");
      ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_7")));
    }

    /// <summary>
    /// Same event as Root_tier_7, but through ContextMarshaller.Marshal when marshal is true, which
    /// is also the default. Every _Sync method below follows this shape.
    /// </summary>
    public void Root_tier_7_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Root tier_7");
        ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_7")));
      }
      else
      {
        // With marshal false the event is sent straight from the calling thread, with no
        // ContextMarshaller call and no log line.
        _root.StateMachine.SendEvent(new ParamEvent<string>("tier_7"));
      }
    }
    /// <summary>
    /// Root tier events run from tier_0 to tier_8, nine in all, each with an async and a Sync form.
    /// </summary>
    public void Root_tier_6()
    {
      Log.Info("Sending event Root tier_6");
      ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_6")));
    }

    public void Root_tier_6_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Root tier_6");
        ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_6")));
      }
      else
      {
        _root.StateMachine.SendEvent(new ParamEvent<string>("tier_6"));
      }
    }
    public void Root_tier_5()
    {
      Log.Info("Sending event Root tier_5");
      ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_5")));
    }

    public void Root_tier_5_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Root tier_5");
        ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_5")));
      }
      else
      {
        _root.StateMachine.SendEvent(new ParamEvent<string>("tier_5"));
      }
    }
    public void Root_tier_4()
    {
      Log.Info("Sending event Root tier_4");
      ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_4")));
    }

    public void Root_tier_4_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Root tier_4");
        ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_4")));
      }
      else
      {
        _root.StateMachine.SendEvent(new ParamEvent<string>("tier_4"));
      }
    }
    public void Root_tier_3()
    {
      Log.Info("Sending event Root tier_3");
      ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_3")));
    }

    public void Root_tier_3_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Root tier_3");
        ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_3")));
      }
      else
      {
        _root.StateMachine.SendEvent(new ParamEvent<string>("tier_3"));
      }
    }
    public void Root_tier_2()
    {
      Log.Info("Sending event Root tier_2");
      ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_2")));
    }

    public void Root_tier_2_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Root tier_2");
        ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_2")));
      }
      else
      {
        _root.StateMachine.SendEvent(new ParamEvent<string>("tier_2"));
      }
    }
    public void Root_tier_1()
    {
      Log.Info("Sending event Root tier_1");
      ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_1")));
    }

    public void Root_tier_1_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Root tier_1");
        ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_1")));
      }
      else
      {
        _root.StateMachine.SendEvent(new ParamEvent<string>("tier_1"));
      }
    }
    public void Root_tier_8()
    {
      Log.Info("Sending event Root tier_8");
      ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_8")));
    }

    public void Root_tier_8_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Root tier_8");
        ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_8")));
      }
      else
      {
        _root.StateMachine.SendEvent(new ParamEvent<string>("tier_8"));
      }
    }
    /// <summary>
    /// tier_0 completes the root tier set; it is separate from the UserNameStates default_tier_0
    /// event further down.
    /// </summary>
    public void Root_tier_0()
    {
      Log.Info("Sending event Root tier_0");
      ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_0")));
    }

    public void Root_tier_0_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Root tier_0");
        ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("tier_0")));
      }
      else
      {
        _root.StateMachine.SendEvent(new ParamEvent<string>("tier_0"));
      }
    }
    /// <summary>
    /// The "up" and "hide" events go to the checkbox's own state machine, not the root's.
    /// </summary>
    public void ShareChb_up()
    {
      Log.Info("Sending event ShareChb up");
      ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
    }

    public void ShareChb_up_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event ShareChb up");
        ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
      }
      else
      {
        _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
      }
    }
    /// <summary>
    /// Sends "hide" to the checkbox's state machine, with no effect on its Clicked subscription.
    /// </summary>
    public void ShareChb_hide()
    {
      Log.Info("Sending event ShareChb hide");
      ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }

    public void ShareChb_hide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event ShareChb hide");
        ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
      }
      else
      {
        _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
      }
    }
    /// <summary>
    /// Benefit events number 1 to 8 and go to _benefitCountStates. No benefit_0 sender exists,
    /// unlike the root's tier_0.
    /// </summary>
    public void BenefitCountStates_benefit_8()
    {
      Log.Info("Sending event BenefitCountStates benefit_8");
      ContextMarshaller.MarshalAsync(Game, () => _benefitCountStates.StateMachine.SendEvent(new ParamEvent<string>("benefit_8")));
    }

    public void BenefitCountStates_benefit_8_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BenefitCountStates benefit_8");
        ContextMarshaller.Marshal(Game, () => _benefitCountStates.StateMachine.SendEvent(new ParamEvent<string>("benefit_8")));
      }
      else
      {
        _benefitCountStates.StateMachine.SendEvent(new ParamEvent<string>("benefit_8"));
      }
    }
    public void BenefitCountStates_benefit_3()
    {
      Log.Info("Sending event BenefitCountStates benefit_3");
      ContextMarshaller.MarshalAsync(Game, () => _benefitCountStates.StateMachine.SendEvent(new ParamEvent<string>("benefit_3")));
    }

    public void BenefitCountStates_benefit_3_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BenefitCountStates benefit_3");
        ContextMarshaller.Marshal(Game, () => _benefitCountStates.StateMachine.SendEvent(new ParamEvent<string>("benefit_3")));
      }
      else
      {
        _benefitCountStates.StateMachine.SendEvent(new ParamEvent<string>("benefit_3"));
      }
    }
    public void BenefitCountStates_benefit_2()
    {
      Log.Info("Sending event BenefitCountStates benefit_2");
      ContextMarshaller.MarshalAsync(Game, () => _benefitCountStates.StateMachine.SendEvent(new ParamEvent<string>("benefit_2")));
    }

    public void BenefitCountStates_benefit_2_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BenefitCountStates benefit_2");
        ContextMarshaller.Marshal(Game, () => _benefitCountStates.StateMachine.SendEvent(new ParamEvent<string>("benefit_2")));
      }
      else
      {
        _benefitCountStates.StateMachine.SendEvent(new ParamEvent<string>("benefit_2"));
      }
    }
    public void BenefitCountStates_benefit_5()
    {
      Log.Info("Sending event BenefitCountStates benefit_5");
      ContextMarshaller.MarshalAsync(Game, () => _benefitCountStates.StateMachine.SendEvent(new ParamEvent<string>("benefit_5")));
    }

    public void BenefitCountStates_benefit_5_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BenefitCountStates benefit_5");
        ContextMarshaller.Marshal(Game, () => _benefitCountStates.StateMachine.SendEvent(new ParamEvent<string>("benefit_5")));
      }
      else
      {
        _benefitCountStates.StateMachine.SendEvent(new ParamEvent<string>("benefit_5"));
      }
    }
    public void BenefitCountStates_benefit_4()
    {
      Log.Info("Sending event BenefitCountStates benefit_4");
      ContextMarshaller.MarshalAsync(Game, () => _benefitCountStates.StateMachine.SendEvent(new ParamEvent<string>("benefit_4")));
    }

    public void BenefitCountStates_benefit_4_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BenefitCountStates benefit_4");
        ContextMarshaller.Marshal(Game, () => _benefitCountStates.StateMachine.SendEvent(new ParamEvent<string>("benefit_4")));
      }
      else
      {
        _benefitCountStates.StateMachine.SendEvent(new ParamEvent<string>("benefit_4"));
      }
    }
    public void BenefitCountStates_benefit_7()
    {
      Log.Info("Sending event BenefitCountStates benefit_7");
      ContextMarshaller.MarshalAsync(Game, () => _benefitCountStates.StateMachine.SendEvent(new ParamEvent<string>("benefit_7")));
    }

    public void BenefitCountStates_benefit_7_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BenefitCountStates benefit_7");
        ContextMarshaller.Marshal(Game, () => _benefitCountStates.StateMachine.SendEvent(new ParamEvent<string>("benefit_7")));
      }
      else
      {
        _benefitCountStates.StateMachine.SendEvent(new ParamEvent<string>("benefit_7"));
      }
    }
    public void BenefitCountStates_benefit_6()
    {
      Log.Info("Sending event BenefitCountStates benefit_6");
      ContextMarshaller.MarshalAsync(Game, () => _benefitCountStates.StateMachine.SendEvent(new ParamEvent<string>("benefit_6")));
    }

    public void BenefitCountStates_benefit_6_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BenefitCountStates benefit_6");
        ContextMarshaller.Marshal(Game, () => _benefitCountStates.StateMachine.SendEvent(new ParamEvent<string>("benefit_6")));
      }
      else
      {
        _benefitCountStates.StateMachine.SendEvent(new ParamEvent<string>("benefit_6"));
      }
    }
    /// <summary>
    /// benefit_1 is the lowest benefit event provided here.
    /// </summary>
    public void BenefitCountStates_benefit_1()
    {
      Log.Info("Sending event BenefitCountStates benefit_1");
      ContextMarshaller.MarshalAsync(Game, () => _benefitCountStates.StateMachine.SendEvent(new ParamEvent<string>("benefit_1")));
    }

    public void BenefitCountStates_benefit_1_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BenefitCountStates benefit_1");
        ContextMarshaller.Marshal(Game, () => _benefitCountStates.StateMachine.SendEvent(new ParamEvent<string>("benefit_1")));
      }
      else
      {
        _benefitCountStates.StateMachine.SendEvent(new ParamEvent<string>("benefit_1"));
      }
    }
    /// <summary>
    /// Six name-related events target _userNameStates: hide_name, congrats_without_name, with_name,
    /// congrats_with_name, without_name and default_tier_0.
    /// </summary>
    public void UserNameStates_hide_name()
    {
      Log.Info("Sending event UserNameStates hide_name");
      ContextMarshaller.MarshalAsync(Game, () => _userNameStates.StateMachine.SendEvent(new ParamEvent<string>("hide_name")));
    }

    public void UserNameStates_hide_name_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event UserNameStates hide_name");
        ContextMarshaller.Marshal(Game, () => _userNameStates.StateMachine.SendEvent(new ParamEvent<string>("hide_name")));
      }
      else
      {
        _userNameStates.StateMachine.SendEvent(new ParamEvent<string>("hide_name"));
      }
    }
    public void UserNameStates_congrats_without_name()
    {
      Log.Info("Sending event UserNameStates congrats_without_name");
      ContextMarshaller.MarshalAsync(Game, () => _userNameStates.StateMachine.SendEvent(new ParamEvent<string>("congrats_without_name")));
    }

    public void UserNameStates_congrats_without_name_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event UserNameStates congrats_without_name");
        ContextMarshaller.Marshal(Game, () => _userNameStates.StateMachine.SendEvent(new ParamEvent<string>("congrats_without_name")));
      }
      else
      {
        _userNameStates.StateMachine.SendEvent(new ParamEvent<string>("congrats_without_name"));
      }
    }
    public void UserNameStates_with_name()
    {
      Log.Info("Sending event UserNameStates with_name");
      ContextMarshaller.MarshalAsync(Game, () => _userNameStates.StateMachine.SendEvent(new ParamEvent<string>("with_name")));
    }

    public void UserNameStates_with_name_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event UserNameStates with_name");
        ContextMarshaller.Marshal(Game, () => _userNameStates.StateMachine.SendEvent(new ParamEvent<string>("with_name")));
      }
      else
      {
        _userNameStates.StateMachine.SendEvent(new ParamEvent<string>("with_name"));
      }
    }
    public void UserNameStates_congrats_with_name()
    {
      Log.Info("Sending event UserNameStates congrats_with_name");
      ContextMarshaller.MarshalAsync(Game, () => _userNameStates.StateMachine.SendEvent(new ParamEvent<string>("congrats_with_name")));
    }

    public void UserNameStates_congrats_with_name_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event UserNameStates congrats_with_name");
        ContextMarshaller.Marshal(Game, () => _userNameStates.StateMachine.SendEvent(new ParamEvent<string>("congrats_with_name")));
      }
      else
      {
        _userNameStates.StateMachine.SendEvent(new ParamEvent<string>("congrats_with_name"));
      }
    }
    public void UserNameStates_without_name()
    {
      Log.Info("Sending event UserNameStates without_name");
      ContextMarshaller.MarshalAsync(Game, () => _userNameStates.StateMachine.SendEvent(new ParamEvent<string>("without_name")));
    }

    public void UserNameStates_without_name_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event UserNameStates without_name");
        ContextMarshaller.Marshal(Game, () => _userNameStates.StateMachine.SendEvent(new ParamEvent<string>("without_name")));
      }
      else
      {
        _userNameStates.StateMachine.SendEvent(new ParamEvent<string>("without_name"));
      }
    }
    /// <summary>
    /// This event goes to _userNameStates, not to the root, even though it shares the tier naming.
    /// </summary>
    public void UserNameStates_default_tier_0()
    {
      Log.Info("Sending event UserNameStates default_tier_0");
      ContextMarshaller.MarshalAsync(Game, () => _userNameStates.StateMachine.SendEvent(new ParamEvent<string>("default_tier_0")));
    }

    public void UserNameStates_default_tier_0_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event UserNameStates default_tier_0");
        ContextMarshaller.Marshal(Game, () => _userNameStates.StateMachine.SendEvent(new ParamEvent<string>("default_tier_0")));
      }
      else
      {
        _userNameStates.StateMachine.SendEvent(new ParamEvent<string>("default_tier_0"));
      }
    }
    /// <summary>
    /// Each button has click_sound_play and click_sound_default events, sent to that button's own
    /// state machine. Sending them does not raise the button's Clicked event.
    /// </summary>
    public void OkBtn_click_sound_play()
    {
      Log.Info("Sending event OkBtn click_sound_play");
      ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    }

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
    /// <summary>
    /// Sends click_sound_default to the OK button's state machine.
    /// </summary>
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
    /// <summary>
    /// Same pair of sound events as the OK button, aimed at the close button.
    /// </summary>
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
    /// <summary>
    /// Sends click_sound_default to the close button's state machine.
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
    /// Same pair of sound events, aimed at the view-benefits button.
    /// </summary>
    public void ViewBenefitsBtn_click_sound_play()
    {
      Log.Info("Sending event ViewBenefitsBtn click_sound_play");
      ContextMarshaller.MarshalAsync(Game, () => _viewBenefitsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    }

    public void ViewBenefitsBtn_click_sound_play_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event ViewBenefitsBtn click_sound_play");
        ContextMarshaller.Marshal(Game, () => _viewBenefitsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
      }
      else
      {
        _viewBenefitsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
      }
    }
    /// <summary>
    /// Sends click_sound_default to the view-benefits button's state machine.
    /// </summary>
    public void ViewBenefitsBtn_click_sound_default()
    {
      Log.Info("Sending event ViewBenefitsBtn click_sound_default");
      ContextMarshaller.MarshalAsync(Game, () => _viewBenefitsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    }

    public void ViewBenefitsBtn_click_sound_default_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event ViewBenefitsBtn click_sound_default");
        ContextMarshaller.Marshal(Game, () => _viewBenefitsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
      }
      else
      {
        _viewBenefitsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
      }
    }
    /// <summary>
    /// Subscribed to _shareChb.Clicked in InitializeComponent. An override that does not call base
    /// stops ShareChbClicked from being raised.
    /// </summary>
    protected virtual void OnShareChbClicked()
    {
      Log.Info("ShareChbClicked");
      // Raising the event only when it is non-null avoids a NullReferenceException when no
      // listener is attached.
      if (ShareChbClicked != null)
        ShareChbClicked();
    }
    /// <summary>
    /// Subscribed to _okBtn.Clicked. It logs, then raises OkBtnClicked if it has subscribers;
    /// overrides must call base to keep that event firing.
    /// </summary>
    protected virtual void OnOkBtnClicked()
    {
      Log.Info("OkBtnClicked");
      if (OkBtnClicked != null)
        OkBtnClicked();
    }
    /// <summary>
    /// Subscribed to _closeBtn.Clicked and relayed the same way to CloseBtnClicked.
    /// </summary>
    protected virtual void OnCloseBtnClicked()
    {
      Log.Info("CloseBtnClicked");
      if (CloseBtnClicked != null)
        CloseBtnClicked();
    }
    /// <summary>
    /// Subscribed to _viewBenefitsBtn.Clicked and relayed the same way to ViewBenefitsBtnClicked.
    /// </summary>
    protected virtual void OnViewBenefitsBtnClicked()
    {
      Log.Info("ViewBenefitsBtnClicked");
      if (ViewBenefitsBtnClicked != null)
        ViewBenefitsBtnClicked();
    }
    /// <summary>
    /// Unsubscribes the four click handlers before base disposal, so the child nodes no longer hold
    /// references back to this view through their Clicked events.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");
      // Each field is null-checked before unsubscribing, so Dispose does not throw if a field was
      // never assigned.
      if (_shareChb != null)
        _shareChb.Clicked -= OnShareChbClicked;
      if (_okBtn != null)
        _okBtn.Clicked -= OnOkBtnClicked;
      if (_closeBtn != null)
        _closeBtn.Clicked -= OnCloseBtnClicked;
      if (_viewBenefitsBtn != null)
        _viewBenefitsBtn.Clicked -= OnViewBenefitsBtnClicked;
      // Base disposal runs last, after the handlers are detached.
      base.Dispose(disposing);
    }

    /// <summary>
    /// One logger shared by all instances, named after this class. Its trace and info lines mark
    /// construction, lifecycle steps, sent events and clicks.
    /// </summary>
    static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsVIPpopupVIPCongratsViewBase");
  }
}
