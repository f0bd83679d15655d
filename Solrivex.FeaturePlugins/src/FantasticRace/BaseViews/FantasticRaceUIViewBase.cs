/*
 * Binds a prebuilt scene tree to typed fields, forwards button clicks to C# events, and offers one
 * call per scene state-machine event. The constructor copies the root's bounds, attaches the root,
 * and binds all 38 looked-up fields. Only after every lookup succeeds does it hook the ten
 * buttons' Clicked events. Clicks pass from a ButtonNode through a protected virtual On...Clicked
 * method to the matching public event, with no marshalling. Commands go the other way: a send
 * method logs, hands a lambda to ContextMarshaller with the inherited Game, and the lambda sends a
 * fresh ParamEvent<string> to one bound node's StateMachine. Dispose unhooks the ten handlers
 * before the base dispose runs.
 */
using System;


using Solrivex.Common.View;
using Solrivex.Common;
using Solrivex.Common.Util;

using Pulse;
using Pulse.Scene;
using Pulse.Audio;
using static Pulse.Graphics.Effect;
using Pulse.Events;
using Pulse.Components;
using Pulse.Input;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
	/// <summary>
	/// Base view for the event screen. It binds fields to named nodes in a prebuilt scene tree,
	/// turns button clicks into C# events, and wraps each named state-machine event the scene
	/// defines in a pair of send methods. The node names and event strings must match the scene
	/// asset exactly.
	/// </summary>
	public class FantasticRaceUIViewBase : Pulse.Scene.Node
	{
		
		/// <summary>
		/// One logger is shared by every instance and named by a fixed string, so calls made on
		/// subclass instances also log under this name. Lifecycle steps log at Trace level, while
		/// sent events and clicks log at Info level, so the Info lines alone show the traffic
		/// between the screen and its callers.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceUIViewBase");
		
		/// <summary>
		/// Holds the scene root passed to the constructor, which is the same node attached as a
		/// child there. InitializeComponent sets it before any search runs. Ten of the lookups and
		/// both Root_* events start from it.
		/// </summary>
		protected Pulse.Scene.Node _root;
		/// <summary>
		/// Target of every soundsController_* method. It is found by a breadth-first search from
		/// the root, so if another node with the same name sat nearer the root, that node would be
		/// bound instead.
		/// </summary>
		protected Pulse.Scene.Node _soundsController;
		/// <summary>
		/// This holder and _piggyFeatureHolder below are only located and exposed through their
		/// properties. No send method in this class targets either of them, but a missing node
		/// still fails construction.
		/// </summary>
		protected Pulse.Scene.Node _tutorialHolder;
		protected Pulse.Scene.Node _piggyFeatureHolder;
		/// <summary>
		/// 25 of the 38 looked-up fields live beneath this node: eight are searched directly from
		/// it and the other seventeen from nodes found under it. If salePanel is renamed in the
		/// scene, the constructor fails at this check before any of those 25 lookups run.
		/// </summary>
		protected Pulse.Scene.Node _salePanel;
		/// <summary>
		/// Parent of the five colored buttons. Each button is searched from here rather than from
		/// _salePanel, which narrows where a same-named node could be picked up.
		/// </summary>
		protected Pulse.Scene.Node _envelopesBtnStates;
		/// <summary>
		/// Each color has three fields in a chain: the button, its btnStates child and the amount
		/// text inside that child. The field name joins the path, so _redBtnbtnStatesamount is the
		/// node named amount under btnStates under redBtn. A ViewVerificationException message
		/// names the field, not the scene node.
		/// </summary>
		protected Pulse.Scene.ButtonNode _redBtn;
		/// <summary>
		/// Receives the visual-state events for the red button, while the red ButtonNode itself
		/// only gets dis and up. The search is scoped to _redBtn because every color's child has
		/// the same name, btnStates.
		/// </summary>
		protected Pulse.Scene.Node _redBtnbtnStates;
		/// <summary>
		/// Amount label on the red button. No event method changes its text, so callers set it
		/// through RedBtnbtnStatesamount. Searching from _redBtnbtnStates keeps it from resolving
		/// to the amount under another button or under _envelope.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _redBtnbtnStatesamount;
		/// <summary>
		/// Same three-field chain as red. Blue is bound after all three red lookups have passed, so
		/// a report naming _blueBtn means the red chain was found.
		/// </summary>
		protected Pulse.Scene.ButtonNode _blueBtn;
		protected Pulse.Scene.Node _blueBtnbtnStates;
		protected Pulse.Scene.BitmapTextNode _blueBtnbtnStatesamount;
		/// <summary>
		/// Green chain, bound after blue. The five colors share every event name, so only the node
		/// field used inside a send method decides which button reacts.
		/// </summary>
		protected Pulse.Scene.ButtonNode _greenBtn;
		protected Pulse.Scene.Node _greenBtnbtnStates;
		protected Pulse.Scene.BitmapTextNode _greenBtnbtnStatesamount;
		/// <summary>
		/// The black envelope button, a ButtonNode under _envelopesBtnStates. It is a different
		/// node from _blackoutEnvelopeBtn further down, which is a plain Node under _salePanel with
		/// its own blackout_* events.
		/// </summary>
		protected Pulse.Scene.ButtonNode _blackBtn;
		protected Pulse.Scene.Node _blackBtnbtnStates;
		protected Pulse.Scene.BitmapTextNode _blackBtnbtnStatesamount;
		/// <summary>
		/// Yellow is the last of the five color chains to be bound, and its click is forwarded
		/// through yellowBtnClicked.
		/// </summary>
		protected Pulse.Scene.ButtonNode _yellowBtn;
		protected Pulse.Scene.Node _yellowBtnbtnStates;
		protected Pulse.Scene.BitmapTextNode _yellowBtnbtnStatesamount;
		/// <summary>
		/// Declared as a plain Node, not a ButtonNode, so despite the Btn in its name no click
		/// handler is attached and no public event exists for it. It is driven only by the three
		/// blackout_* sends.
		/// </summary>
		protected Pulse.Scene.Node _blackoutEnvelopeBtn;
		/// <summary>
		/// Searched from _salePanel. Only the two tooltips_* events are sent to it from this class.
		/// </summary>
		protected Pulse.Scene.Node _tooltip;
		/// <summary>
		/// A ButtonNode whose clicks are forwarded through btnGrandPrizeClicked. It has no
		/// state-event methods here, unlike buyBtn, which has dis and up.
		/// </summary>
		protected Pulse.Scene.ButtonNode _btnGrandPrize;
		/// <summary>
		/// Receives collected_0 through collected_5 and next. It is bound from _salePanel, so a
		/// node of the same name outside the sale panel cannot be picked up.
		/// </summary>
		protected Pulse.Scene.Node _flagCollected;
		/// <summary>
		/// Text node searched from _salePanel. No state event targets it, so its content changes
		/// only through the WinText property.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _winText;
		/// <summary>
		/// Carries the CHIP_* states and is also the search root for _envelopeamount, so it must be
		/// found before that lookup.
		/// </summary>
		protected Pulse.Scene.Node _envelope;
		/// <summary>
		/// Searched from _envelope rather than _salePanel because five other nodes named amount sit
		/// under the colored buttons inside the same panel. A breadth-first search from _salePanel
		/// could return whichever of those six is shallowest.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _envelopeamount;
		/// <summary>
		/// Clicks on this button raise buyBtnClicked, and the dis and up events change its look. It
		/// is also the search root for _priceTxt.
		/// </summary>
		protected Pulse.Scene.ButtonNode _buyBtn;
		/// <summary>
		/// Price label found under _buyBtn. If the label is moved out of the button in the scene,
		/// verification fails at this field.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _priceTxt;
		/// <summary>
		/// Found from the root, outside _salePanel, and receives the three *_timer events.
		/// </summary>
		protected Pulse.Scene.Node _timerStates;
		/// <summary>
		/// Searched from _timerStates only. The countdown text is set through TimerText, and no
		/// event in this class sets it.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _timerText;
		/// <summary>
		/// The close, global map and info buttons are searched from the root and only forward
		/// clicks. No state events are defined for them here.
		/// </summary>
		protected Pulse.Scene.ButtonNode _closeBtn;
		protected Pulse.Scene.ButtonNode _globalMapBtn;
		protected Pulse.Scene.ButtonNode _infoBtn;
		/// <summary>
		/// Overlay node searched from the root. It receives showCompleted and hideCompleted, the
		/// only camel-case event strings in this class.
		/// </summary>
		protected Pulse.Scene.Node _completed;
		/// <summary>
		/// Parent of both land holders and target of land_0 and land_1. It must be found before
		/// either holder is searched.
		/// </summary>
		protected Pulse.Scene.Node _lands;
		/// <summary>
		/// Bound from _lands. Holder 1 is looked up before holder 0, so a scene missing both
		/// reports _landHolder_1 first.
		/// </summary>
		protected Pulse.Scene.Node _landHolder_1;
		protected Pulse.Scene.Node _landHolder_0;

		/// <summary>
		/// Each property returns its field as bound by InitializeComponent. Because the constructor
		/// throws on the first missing node, a constructed instance has none of them null. Only a
		/// subclass assigning the protected field can change what a property returns.
		/// </summary>
		public Pulse.Scene.Node SceneRoot { get { return _root; } }
		public Pulse.Scene.Node SoundsController { get { return _soundsController; } }
		public Pulse.Scene.Node TutorialHolder { get { return _tutorialHolder; } }
		public Pulse.Scene.Node PiggyFeatureHolder { get { return _piggyFeatureHolder; } }
		public Pulse.Scene.Node SalePanel { get { return _salePanel; } }
		public Pulse.Scene.Node EnvelopesBtnStates { get { return _envelopesBtnStates; } }
		/// <summary>
		/// Exposing the ButtonNode lets outside code subscribe to Clicked directly. Such a handler
		/// runs without the Info log line that OnredBtnClicked writes.
		/// </summary>
		public Pulse.Scene.ButtonNode RedBtn { get { return _redBtn; } }
		public Pulse.Scene.Node RedBtnbtnStates { get { return _redBtnbtnStates; } }
		/// <summary>
		/// The button's amount text is set here. The btnStates events such as show_text carry only
		/// an event name, never a value.
		/// </summary>
		public Pulse.Scene.BitmapTextNode RedBtnbtnStatesamount { get { return _redBtnbtnStatesamount; } }
		public Pulse.Scene.ButtonNode BlueBtn { get { return _blueBtn; } }
		public Pulse.Scene.Node BlueBtnbtnStates { get { return _blueBtnbtnStates; } }
		public Pulse.Scene.BitmapTextNode BlueBtnbtnStatesamount { get { return _blueBtnbtnStatesamount; } }
		public Pulse.Scene.ButtonNode GreenBtn { get { return _greenBtn; } }
		public Pulse.Scene.Node GreenBtnbtnStates { get { return _greenBtnbtnStates; } }
		public Pulse.Scene.BitmapTextNode GreenBtnbtnStatesamount { get { return _greenBtnbtnStatesamount; } }
		public Pulse.Scene.ButtonNode BlackBtn { get { return _blackBtn; } }
		public Pulse.Scene.Node BlackBtnbtnStates { get { return _blackBtnbtnStates; } }
		public Pulse.Scene.BitmapTextNode BlackBtnbtnStatesamount { get { return _blackBtnbtnStatesamount; } }
		public Pulse.Scene.ButtonNode YellowBtn { get { return _yellowBtn; } }
		public Pulse.Scene.Node YellowBtnbtnStates { get { return _yellowBtnbtnStates; } }
		public Pulse.Scene.BitmapTextNode YellowBtnbtnStatesamount { get { return _yellowBtnbtnStatesamount; } }
		/// <summary>
		/// Typed as Node, matching its field, so callers cannot subscribe to clicks through this
		/// property.
		/// </summary>
		public Pulse.Scene.Node BlackoutEnvelopeBtn { get { return _blackoutEnvelopeBtn; } }
		public Pulse.Scene.Node Tooltip { get { return _tooltip; } }
		/// <summary>
		/// Like CloseBtn, GlobalMapBtn and InfoBtn, this button has no state-event methods in this
		/// class. Only its click is wired.
		/// </summary>
		public Pulse.Scene.ButtonNode BtnGrandPrize { get { return _btnGrandPrize; } }
		public Pulse.Scene.Node FlagCollected { get { return _flagCollected; } }
		/// <summary>
		/// WinText, Envelopeamount, PriceTxt and TimerText are the four text nodes outside the
		/// colored buttons. Their text is set only through these properties.
		/// </summary>
		public Pulse.Scene.BitmapTextNode WinText { get { return _winText; } }
		public Pulse.Scene.Node Envelope { get { return _envelope; } }
		public Pulse.Scene.BitmapTextNode Envelopeamount { get { return _envelopeamount; } }
		public Pulse.Scene.ButtonNode BuyBtn { get { return _buyBtn; } }
		public Pulse.Scene.BitmapTextNode PriceTxt { get { return _priceTxt; } }
		/// <summary>
		/// State and text are separate nodes. The timerStates_* calls change this node's state, and
		/// TimerText holds the text beneath it.
		/// </summary>
		public Pulse.Scene.Node TimerStates { get { return _timerStates; } }
		public Pulse.Scene.BitmapTextNode TimerText { get { return _timerText; } }
		public Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }
		public Pulse.Scene.ButtonNode GlobalMapBtn { get { return _globalMapBtn; } }
		public Pulse.Scene.ButtonNode InfoBtn { get { return _infoBtn; } }
		public Pulse.Scene.Node Completed { get { return _completed; } }
		public Pulse.Scene.Node Lands { get { return _lands; } }
		/// <summary>
		/// Holder 1 is declared and bound before holder 0, and the property names keep the scene's
		/// capital L.
		/// </summary>
		public Pulse.Scene.Node LandHolder_1 { get { return _landHolder_1; } }
		public Pulse.Scene.Node LandHolder_0 { get { return _landHolder_0; } }

		

		/// <summary>
		/// Ten events, one for each ButtonNode field. Each is raised from its On...Clicked method
		/// on the thread where the button raises Clicked. Unlike the send methods, nothing on this
		/// path goes through ContextMarshaller.
		/// </summary>
		public event Action redBtnClicked;
			public event Action blueBtnClicked;
			public event Action greenBtnClicked;
			public event Action blackBtnClicked;
			public event Action yellowBtnClicked;
			/// <summary>
			/// Named after the field _btnGrandPrize, so its word order differs from the color
			/// events such as redBtnClicked.
			/// </summary>
			public event Action btnGrandPrizeClicked;
			/// <summary>
			/// Raised for every click the buy button reports. The dis state sent by buyBtn_dis is
			/// not checked on this path.
			/// </summary>
			public event Action buyBtnClicked;
			/// <summary>
			/// Only notifies subscribers. The view does not hide or dispose itself when close is
			/// clicked.
			/// </summary>
			public event Action closeBtnClicked;
			public event Action globalMapBtnClicked;
			public event Action infoBtnClicked;
			

		/// <summary>
		/// Takes Game and ContentManager from root before the body runs, so root must not be null.
		/// A null root throws NullReferenceException while the base arguments are evaluated, before
		/// anything is logged. Because this constructor finishes before a subclass constructor body
		/// starts, every field is bound by the time that body runs.
		/// </summary>
		public FantasticRaceUIViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			// Written at Trace level, so it shows only when trace output is enabled for this
			// logger.
			Log.Trace("Constructor");

			// The bounds are copied from the scene root before it is attached, so this node gets
			// the root's size, not its own default.
			this.BoundingRect = root.BoundingRect;

			// The root is attached before the lookups run. If a lookup then throws, the root is
			// already a child of this partly built view.
			this.AddChild(root);

			// This throws ViewVerificationException on the first missing node, so the constructor
			// never returns a view with a missing part.
			InitializeComponent(root);
		}


		/// <summary>
		/// Only logs and defers to the base; subclasses that override this should still call the
		/// base.
		/// </summary>
		protected override void OnInitialize()
		{
			// Only the trace line is added before the base call.
			Log.Trace("OnInitialize");
	
			base.OnInitialize();
		}		

		/// <summary>
		/// Mirrors OnInitialize with a trace line and the base call. Click handlers stay attached
		/// after this runs, and only Dispose removes them.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			
			base.OnDeinitialize();
		}		

		/// <summary>
		/// Binds every field by name and fails fast on the first one it cannot find. Each search
		/// starts from the nearest parent already found, not from the root, because names such as
		/// "btnStates" and "amount" repeat under every envelope button and under the envelope.
		/// Searching breadth-first from the root could return another button's node. Keep each
		/// lookup scoped to its own parent when moving nodes in the scene. Lookups run top to
		/// bottom, so a parent must be found before its children are searched. Click handlers are
		/// attached only after every check has passed, so a view that failed verification never
		/// forwards clicks.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
					
			_soundsController =  _root.BfSearch<Pulse.Scene.Node>("soundsController");
			if (_soundsController == null) throw new ViewVerificationException("Can not find field _soundsController");
			_tutorialHolder =  _root.BfSearch<Pulse.Scene.Node>("tutorialHolder");
			if (_tutorialHolder == null) throw new ViewVerificationException("Can not find field _tutorialHolder");
			_piggyFeatureHolder =  _root.BfSearch<Pulse.Scene.Node>("piggyFeatureHolder");
			if (_piggyFeatureHolder == null) throw new ViewVerificationException("Can not find field _piggyFeatureHolder");
			_salePanel =  _root.BfSearch<Pulse.Scene.Node>("salePanel");
			if (_salePanel == null) throw new ViewVerificationException("Can not find field _salePanel");
			_envelopesBtnStates =  _salePanel.BfSearch<Pulse.Scene.Node>("envelopesBtnStates");
			if (_envelopesBtnStates == null) throw new ViewVerificationException("Can not find field _envelopesBtnStates");
			_redBtn =  _envelopesBtnStates.BfSearch<Pulse.Scene.ButtonNode>("redBtn");
			if (_redBtn == null) throw new ViewVerificationException("Can not find field _redBtn");
			_redBtnbtnStates =  _redBtn.BfSearch<Pulse.Scene.Node>("btnStates");
			if (_redBtnbtnStates == null) throw new ViewVerificationException("Can not find field _redBtnbtnStates");
			_redBtnbtnStatesamount =  _redBtnbtnStates.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
			if (_redBtnbtnStatesamount == null) throw new ViewVerificationException("Can not find field _redBtnbtnStatesamount");
			_blueBtn =  _envelopesBtnStates.BfSearch<Pulse.Scene.ButtonNode>("blueBtn");
			if (_blueBtn == null) throw new ViewVerificationException("Can not find field _blueBtn");
			_blueBtnbtnStates =  _blueBtn.BfSearch<Pulse.Scene.Node>("btnStates");
			if (_blueBtnbtnStates == null) throw new ViewVerificationException("Can not find field _blueBtnbtnStates");
			_blueBtnbtnStatesamount =  _blueBtnbtnStates.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
			if (_blueBtnbtnStatesamount == null) throw new ViewVerificationException("Can not find field _blueBtnbtnStatesamount");
			_greenBtn =  _envelopesBtnStates.BfSearch<Pulse.Scene.ButtonNode>("greenBtn");
			if (_greenBtn == null) throw new ViewVerificationException("Can not find field _greenBtn");
			_greenBtnbtnStates =  _greenBtn.BfSearch<Pulse.Scene.Node>("btnStates");
			if (_greenBtnbtnStates == null) throw new ViewVerificationException("Can not find field _greenBtnbtnStates");
			_greenBtnbtnStatesamount =  _greenBtnbtnStates.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
			if (_greenBtnbtnStatesamount == null) throw new ViewVerificationException("Can not find field _greenBtnbtnStatesamount");
			_blackBtn =  _envelopesBtnStates.BfSearch<Pulse.Scene.ButtonNode>("blackBtn");
			if (_blackBtn == null) throw new ViewVerificationException("Can not find field _blackBtn");
			_blackBtnbtnStates =  _blackBtn.BfSearch<Pulse.Scene.Node>("btnStates");
			if (_blackBtnbtnStates == null) throw new ViewVerificationException("Can not find field _blackBtnbtnStates");
			_blackBtnbtnStatesamount =  _blackBtnbtnStates.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
			if (_blackBtnbtnStatesamount == null) throw new ViewVerificationException("Can not find field _blackBtnbtnStatesamount");
			_yellowBtn =  _envelopesBtnStates.BfSearch<Pulse.Scene.ButtonNode>("yellowBtn");
			if (_yellowBtn == null) throw new ViewVerificationException("Can not find field _yellowBtn");
			_yellowBtnbtnStates =  _yellowBtn.BfSearch<Pulse.Scene.Node>("btnStates");
			if (_yellowBtnbtnStates == null) throw new ViewVerificationException("Can not find field _yellowBtnbtnStates");
			_yellowBtnbtnStatesamount =  _yellowBtnbtnStates.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
			if (_yellowBtnbtnStatesamount == null) throw new ViewVerificationException("Can not find field _yellowBtnbtnStatesamount");
			_blackoutEnvelopeBtn =  _salePanel.BfSearch<Pulse.Scene.Node>("blackoutEnvelopeBtn");
			if (_blackoutEnvelopeBtn == null) throw new ViewVerificationException("Can not find field _blackoutEnvelopeBtn");
			_tooltip =  _salePanel.BfSearch<Pulse.Scene.Node>("tooltip");
			if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");
			_btnGrandPrize =  _salePanel.BfSearch<Pulse.Scene.ButtonNode>("btnGrandPrize");
			if (_btnGrandPrize == null) throw new ViewVerificationException("Can not find field _btnGrandPrize");
			_flagCollected =  _salePanel.BfSearch<Pulse.Scene.Node>("flagCollected");
			if (_flagCollected == null) throw new ViewVerificationException("Can not find field _flagCollected");
			_winText =  _salePanel.BfSearch<Pulse.Scene.BitmapTextNode>("winText");
			if (_winText == null) throw new ViewVerificationException("Can not find field _winText");
			_envelope =  _salePanel.BfSearch<Pulse.Scene.Node>("envelope");
			if (_envelope == null) throw new ViewVerificationException("Can not find field _envelope");
			_envelopeamount =  _envelope.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
			if (_envelopeamount == null) throw new ViewVerificationException("Can not find field _envelopeamount");
			_buyBtn =  _salePanel.BfSearch<Pulse.Scene.ButtonNode>("buyBtn");
			if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
			_priceTxt =  _buyBtn.BfSearch<Pulse.Scene.BitmapTextNode>("priceTxt");
			if (_priceTxt == null) throw new ViewVerificationException("Can not find field _priceTxt");
			_timerStates =  _root.BfSearch<Pulse.Scene.Node>("timerStates");
			if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
			_timerText =  _timerStates.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
			if (_timerText == null) throw new ViewVerificationException("Can not find field _timerText");
			_closeBtn =  _root.BfSearch<Pulse.Scene.ButtonNode>("closeBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
			_globalMapBtn =  _root.BfSearch<Pulse.Scene.ButtonNode>("globalMapBtn");
			if (_globalMapBtn == null) throw new ViewVerificationException("Can not find field _globalMapBtn");
			_infoBtn =  _root.BfSearch<Pulse.Scene.ButtonNode>("infoBtn");
			if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
			_completed =  _root.BfSearch<Pulse.Scene.Node>("completed");
			if (_completed == null) throw new ViewVerificationException("Can not find field _completed");
			_lands =  _root.BfSearch<Pulse.Scene.Node>("lands");
			if (_lands == null) throw new ViewVerificationException("Can not find field _lands");
			_landHolder_1 =  _lands.BfSearch<Pulse.Scene.Node>("LandHolder_1");
			if (_landHolder_1 == null) throw new ViewVerificationException("Can not find field _landHolder_1");
			_landHolder_0 =  _lands.BfSearch<Pulse.Scene.Node>("LandHolder_0");
			if (_landHolder_0 == null) throw new ViewVerificationException("Can not find field _landHolder_0");
			
			_redBtn.Clicked += OnredBtnClicked;
					_blueBtn.Clicked += OnblueBtnClicked;
					_greenBtn.Clicked += OngreenBtnClicked;
					_blackBtn.Clicked += OnblackBtnClicked;
					_yellowBtn.Clicked += OnyellowBtnClicked;
					_btnGrandPrize.Clicked += OnbtnGrandPrizeClicked;
					_buyBtn.Clicked += OnbuyBtnClicked;
					_closeBtn.Clicked += OncloseBtnClicked;
					_globalMapBtn.Clicked += OnglobalMapBtnClicked;
					_infoBtn.Clicked += OninfoBtnClicked;
					
		}
		
		
		/// <summary>
		/// Fire-and-forget version. The event is queued onto the game context and may run after
		/// this call returns, so callers must not assume the new state is already set.
		/// </summary>
		public void Root_hide()
		{
			// Logs on the calling thread before handing off the send. The log order therefore
			// follows call order even if the sends themselves run later.
			Log.Info("Sending event Root hide");
			
			// Game is the value given to the base constructor from root.Game. Every send in this
			// class uses that same Game.
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				// The lambda reads _root when it runs, not when it is queued, so the event goes to
				// whatever node the field holds at that moment. Fields here are set only during
				// construction unless a subclass reassigns them.
				_root.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}
		
		/// <summary>
		/// Blocking version. With marshal true, the event is sent through the game context before
		/// this returns. With marshal false, it is sent directly on the calling thread, which is
		/// only correct when the caller is already on the game context. In that branch nothing is
		/// logged. Every other *_Sync method in this class follows the same rule.
		/// </summary>
		public void Root_hide_Sync(bool marshal = true)
		{
			// marshal defaults to true, so a plain Root_hide_Sync() call goes through
			// ContextMarshaller.Marshal and logs first.
			if (marshal)
			{
				Log.Info("Sending event Root hide");
				
				// Same lambda body as Root_hide. Only the marshaller call differs: Marshal instead
				// of MarshalAsync.
				ContextMarshaller.Marshal(Game, () =>
				{           
					_root.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				});
			} else
			{
				// This is the unmarshalled path and the send is not logged.
				_root.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		/// <summary>
		/// Counterpart of Root_hide that sends the string show. The two are independent sends, and
		/// this class keeps no flag recording whether the root is shown.
		/// </summary>
		public void Root_show()
		{
			Log.Info("Sending event Root show");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_root.StateMachine.SendEvent(new ParamEvent<string>("show"));
			});
		}
		
		/// <summary>
		/// Same split as Root_hide_Sync. With marshal false, any exception from SendEvent reaches
		/// the caller directly, and no log line has been written.
		/// </summary>
		public void Root_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Root show");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_root.StateMachine.SendEvent(new ParamEvent<string>("show"));
				});
			} else
			{
				// Direct branch. The call goes to the root's state machine on the caller's thread,
				// without a log line.
				_root.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		
		/// <summary>
		/// Sound cues go to the soundsController node's state machine. Each start event such as
		/// env_after_press has a matching *_stop event, and nothing here pairs them, so the caller
		/// must send the stop itself.
		/// </summary>
		public void soundsController_env_after_press()
		{
			// Starts env_after_press, which soundsController_env_after_press_stop stops. Calling
			// this twice sends two start events, because nothing here counts or suppresses
			// repeats.
			Log.Info("Sending event soundsController env_after_press");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("env_after_press"));
			});
		}
		
		/// <summary>
		/// In the direct branch the send completes before this method returns. A stop sent right
		/// after it, also directly on the same thread, therefore follows it in order.
		/// </summary>
		public void soundsController_env_after_press_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundsController env_after_press");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_soundsController.StateMachine.SendEvent(new ParamEvent<string>("env_after_press"));
				});
			} else
			{
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("env_after_press"));
			}
		}
		
		/// <summary>
		/// Stop for env_after_press. The stop is sent even if no start was sent before it; the
		/// scene's state machine decides what that does.
		/// </summary>
		public void soundsController_env_after_press_stop()
		{
			Log.Info("Sending event soundsController env_after_press_stop");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("env_after_press_stop"));
			});
		}
		
		public void soundsController_env_after_press_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundsController env_after_press_stop");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_soundsController.StateMachine.SendEvent(new ParamEvent<string>("env_after_press_stop"));
				});
			} else
			{
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("env_after_press_stop"));
			}
		}
		
		/// <summary>
		/// sound_jump pairs with sound_jump_stop below. Both strings go to the same
		/// soundsController node.
		/// </summary>
		public void soundsController_sound_jump()
		{
			Log.Info("Sending event soundsController sound_jump");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("sound_jump"));
			});
		}
		
		public void soundsController_sound_jump_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundsController sound_jump");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_soundsController.StateMachine.SendEvent(new ParamEvent<string>("sound_jump"));
				});
			} else
			{
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("sound_jump"));
			}
		}
		
		/// <summary>
		/// Stop for sound_jump. Its name follows the start name plus _stop.
		/// </summary>
		public void soundsController_sound_jump_stop()
		{
			Log.Info("Sending event soundsController sound_jump_stop");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("sound_jump_stop"));
			});
		}
		
		public void soundsController_sound_jump_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundsController sound_jump_stop");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_soundsController.StateMachine.SendEvent(new ParamEvent<string>("sound_jump_stop"));
				});
			} else
			{
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("sound_jump_stop"));
			}
		}
		
		/// <summary>
		/// bag_sound_down breaks the name-plus-_stop pattern: its stop is bag_sound_stop, not
		/// bag_sound_down_stop.
		/// </summary>
		public void soundsController_bag_sound_down()
		{
			Log.Info("Sending event soundsController bag_sound_down");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("bag_sound_down"));
			});
		}
		
		public void soundsController_bag_sound_down_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundsController bag_sound_down");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_soundsController.StateMachine.SendEvent(new ParamEvent<string>("bag_sound_down"));
				});
			} else
			{
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("bag_sound_down"));
			}
		}
		
		/// <summary>
		/// Stops the sound started by bag_sound_down. The string shares only the bag_sound_ prefix
		/// with its start event.
		/// </summary>
		public void soundsController_bag_sound_stop()
		{
			Log.Info("Sending event soundsController bag_sound_stop");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("bag_sound_stop"));
			});
		}
		
		public void soundsController_bag_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundsController bag_sound_stop");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_soundsController.StateMachine.SendEvent(new ParamEvent<string>("bag_sound_stop"));
				});
			} else
			{
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("bag_sound_stop"));
			}
		}
		
		/// <summary>
		/// env_collect pairs with env_collect_stop. Like every sound event, both go to
		/// _soundsController rather than to the envelope node.
		/// </summary>
		public void soundsController_env_collect()
		{
			Log.Info("Sending event soundsController env_collect");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("env_collect"));
			});
		}
		
		public void soundsController_env_collect_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundsController env_collect");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_soundsController.StateMachine.SendEvent(new ParamEvent<string>("env_collect"));
				});
			} else
			{
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("env_collect"));
			}
		}
		
		/// <summary>
		/// Stop for env_collect, following the name-plus-_stop pattern.
		/// </summary>
		public void soundsController_env_collect_stop()
		{
			Log.Info("Sending event soundsController env_collect_stop");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("env_collect_stop"));
			});
		}
		
		public void soundsController_env_collect_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundsController env_collect_stop");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_soundsController.StateMachine.SendEvent(new ParamEvent<string>("env_collect_stop"));
				});
			} else
			{
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("env_collect_stop"));
			}
		}
		
		/// <summary>
		/// The event string itself starts with "soundsController_", so the method name repeats that
		/// prefix. Do not shorten the string to match other sound events, or the scene state
		/// machine will not recognize it.
		/// </summary>
		public void soundsController_soundsController_bg_stop()
		{
			// The log line reads soundsController soundsController_bg_stop, with the prefix twice,
			// so search logs for the full event string.
			Log.Info("Sending event soundsController soundsController_bg_stop");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_bg_stop"));
			});
		}
		
		public void soundsController_soundsController_bg_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundsController soundsController_bg_stop");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_bg_stop"));
				});
			} else
			{
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_bg_stop"));
			}
		}
		
		/// <summary>
		/// Background play. Its stop is soundsController_soundsController_bg_stop above, which
		/// sends soundsController_bg_stop.
		/// </summary>
		public void soundsController_soundsController_bg_play()
		{
			Log.Info("Sending event soundsController soundsController_bg_play");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_bg_play"));
			});
		}
		
		public void soundsController_soundsController_bg_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundsController soundsController_bg_play");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_bg_play"));
				});
			} else
			{
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_bg_play"));
			}
		}
		
		/// <summary>
		/// btn_sound_play pairs with btn_sound_stop. No On...Clicked method sends it, so a click
		/// sound needs an explicit call alongside the click event.
		/// </summary>
		public void soundsController_btn_sound_play()
		{
			Log.Info("Sending event soundsController btn_sound_play");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play"));
			});
		}
		
		public void soundsController_btn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundsController btn_sound_play");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_soundsController.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play"));
				});
			} else
			{
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play"));
			}
		}
		
		/// <summary>
		/// Stop for btn_sound_play. Here the word stop replaces play rather than being appended.
		/// </summary>
		public void soundsController_btn_sound_stop()
		{
			Log.Info("Sending event soundsController btn_sound_stop");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop"));
			});
		}
		
		public void soundsController_btn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundsController btn_sound_stop");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_soundsController.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop"));
				});
			} else
			{
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop"));
			}
		}
		
		/// <summary>
		/// These are state events for the group that holds all five envelope buttons, covering show
		/// and hide of the envelopes and the static layer. They act on the group as a whole, not on
		/// one button.
		/// </summary>
		public void envelopesBtnStates_hide_envelopes()
		{
			// hide_envelopes and show_envelopes are one pair on the group node, and hide_static
			// and static are a second pair on the same node.
			Log.Info("Sending event envelopesBtnStates hide_envelopes");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_envelopesBtnStates.StateMachine.SendEvent(new ParamEvent<string>("hide_envelopes"));
			});
		}
		
		public void envelopesBtnStates_hide_envelopes_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event envelopesBtnStates hide_envelopes");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_envelopesBtnStates.StateMachine.SendEvent(new ParamEvent<string>("hide_envelopes"));
				});
			} else
			{
				_envelopesBtnStates.StateMachine.SendEvent(new ParamEvent<string>("hide_envelopes"));
			}
		}
		
		/// <summary>
		/// hide_static undoes the state set by envelopesBtnStates_static. The two strings do not
		/// share a prefix.
		/// </summary>
		public void envelopesBtnStates_hide_static()
		{
			Log.Info("Sending event envelopesBtnStates hide_static");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_envelopesBtnStates.StateMachine.SendEvent(new ParamEvent<string>("hide_static"));
			});
		}
		
		public void envelopesBtnStates_hide_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event envelopesBtnStates hide_static");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_envelopesBtnStates.StateMachine.SendEvent(new ParamEvent<string>("hide_static"));
				});
			} else
			{
				_envelopesBtnStates.StateMachine.SendEvent(new ParamEvent<string>("hide_static"));
			}
		}
		
		/// <summary>
		/// Sends only to the group node. The dis and up states of the five buttons are not sent by
		/// it.
		/// </summary>
		public void envelopesBtnStates_show_envelopes()
		{
			Log.Info("Sending event envelopesBtnStates show_envelopes");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_envelopesBtnStates.StateMachine.SendEvent(new ParamEvent<string>("show_envelopes"));
			});
		}
		
		public void envelopesBtnStates_show_envelopes_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event envelopesBtnStates show_envelopes");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_envelopesBtnStates.StateMachine.SendEvent(new ParamEvent<string>("show_envelopes"));
				});
			} else
			{
				_envelopesBtnStates.StateMachine.SendEvent(new ParamEvent<string>("show_envelopes"));
			}
		}
		
		/// <summary>
		/// The event string is the bare word static. The method name adds only the node prefix.
		/// </summary>
		public void envelopesBtnStates_static()
		{
			Log.Info("Sending event envelopesBtnStates static");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_envelopesBtnStates.StateMachine.SendEvent(new ParamEvent<string>("static"));
			});
		}
		
		public void envelopesBtnStates_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event envelopesBtnStates static");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_envelopesBtnStates.StateMachine.SendEvent(new ParamEvent<string>("static"));
				});
			} else
			{
				_envelopesBtnStates.StateMachine.SendEvent(new ParamEvent<string>("static"));
			}
		}
		
		/// <summary>
		/// "dis" and "up" are sent to the button node itself. The visual states of the button
		/// (press, shake, text) live on its btnStates child and are driven by the redBtnbtnStates_*
		/// methods instead. The blue, green, black and yellow buttons follow the same split.
		/// </summary>
		public void redBtn_dis()
		{
			// dis and up go to the ButtonNode's own state machine. OnredBtnClicked raises
			// redBtnClicked whenever Clicked fires, whatever state was last sent here.
			Log.Info("Sending event redBtn dis");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_redBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}
		
		public void redBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event redBtn dis");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_redBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				});
			} else
			{
				_redBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		/// <summary>
		/// up is the counterpart of dis on the same button node. It does not reset the btnStates
		/// child.
		/// </summary>
		public void redBtn_up()
		{
			Log.Info("Sending event redBtn up");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_redBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			});
		}
		
		public void redBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event redBtn up");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_redBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
				});
			} else
			{
				_redBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		/// <summary>
		/// Each colored button's btnStates child takes the same set of event names. A change to one
		/// color's set in the scene must be mirrored for the other four, or the matching methods
		/// here will send events that state machine does not define.
		/// </summary>
		public void redBtnbtnStates_default_text()
		{
			// default_text and default are separate events: sending one does not send the other.
			Log.Info("Sending event redBtnbtnStates default_text");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_redBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default_text"));
			});
		}
		
		public void redBtnbtnStates_default_text_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event redBtnbtnStates default_text");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_redBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default_text"));
				});
			} else
			{
				_redBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default_text"));
			}
		}
		
		/// <summary>
		/// shake goes to the btnStates child, not to _redBtn, so it does not send dis or up to the
		/// button.
		/// </summary>
		public void redBtnbtnStates_shake()
		{
			Log.Info("Sending event redBtnbtnStates shake");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_redBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("shake"));
			});
		}
		
		public void redBtnbtnStates_shake_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event redBtnbtnStates shake");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_redBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("shake"));
				});
			} else
			{
				_redBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("shake"));
			}
		}
		
		/// <summary>
		/// idle is another state of the same btnStates child. No method here sends more than one
		/// event, so combining states is up to the caller.
		/// </summary>
		public void redBtnbtnStates_idle()
		{
			Log.Info("Sending event redBtnbtnStates idle");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_redBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("idle"));
			});
		}
		
		public void redBtnbtnStates_idle_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event redBtnbtnStates idle");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_redBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("idle"));
				});
			} else
			{
				_redBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("idle"));
			}
		}
		
		/// <summary>
		/// show_text switches the label's visual state. The number shown comes from
		/// RedBtnbtnStatesamount, which is set separately.
		/// </summary>
		public void redBtnbtnStates_show_text()
		{
			Log.Info("Sending event redBtnbtnStates show_text");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_redBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("show_text"));
			});
		}
		
		public void redBtnbtnStates_show_text_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event redBtnbtnStates show_text");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_redBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("show_text"));
				});
			} else
			{
				_redBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("show_text"));
			}
		}
		
		/// <summary>
		/// collect_anim is sent to the red btnStates child only. Each color has its own
		/// collect_anim method.
		/// </summary>
		public void redBtnbtnStates_collect_anim()
		{
			Log.Info("Sending event redBtnbtnStates collect_anim");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_redBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("collect_anim"));
			});
		}
		
		public void redBtnbtnStates_collect_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event redBtnbtnStates collect_anim");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_redBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("collect_anim"));
				});
			} else
			{
				_redBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("collect_anim"));
			}
		}
		
		/// <summary>
		/// press_anim and press_text_anim are separate events on the same child, and neither method
		/// sends the other.
		/// </summary>
		public void redBtnbtnStates_press_anim()
		{
			Log.Info("Sending event redBtnbtnStates press_anim");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_redBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_anim"));
			});
		}
		
		public void redBtnbtnStates_press_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event redBtnbtnStates press_anim");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_redBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_anim"));
				});
			} else
			{
				_redBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_anim"));
			}
		}
		
		/// <summary>
		/// The string press_text_anim is not a prefix match for press_anim; the two are sent as
		/// distinct literals.
		/// </summary>
		public void redBtnbtnStates_press_text_anim()
		{
			Log.Info("Sending event redBtnbtnStates press_text_anim");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_redBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_text_anim"));
			});
		}
		
		public void redBtnbtnStates_press_text_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event redBtnbtnStates press_text_anim");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_redBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_text_anim"));
				});
			} else
			{
				_redBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_text_anim"));
			}
		}
		
		/// <summary>
		/// default is the last of the eight events each btnStates child takes: default_text, shake,
		/// idle, show_text, collect_anim, press_anim, press_text_anim and default.
		/// </summary>
		public void redBtnbtnStates_default()
		{
			Log.Info("Sending event redBtnbtnStates default");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_redBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
			});
		}
		
		public void redBtnbtnStates_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event redBtnbtnStates default");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_redBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
				});
			} else
			{
				_redBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		
		/// <summary>
		/// Blue repeats red's pattern: dis and up go to the button node, and eight events go to its
		/// btnStates child. Each event string appears three times, in the async lambda, the Sync
		/// lambda and the direct branch, so a copied method must change the field in all three
		/// places.
		/// </summary>
		public void blueBtn_dis()
		{
			Log.Info("Sending event blueBtn dis");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_blueBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}
		
		public void blueBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blueBtn dis");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_blueBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				});
			} else
			{
				_blueBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		/// <summary>
		/// blueBtn_up_Sync(false) sends up straight to _blueBtn, with no log line.
		/// </summary>
		public void blueBtn_up()
		{
			Log.Info("Sending event blueBtn up");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_blueBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			});
		}
		
		public void blueBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blueBtn up");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_blueBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
				});
			} else
			{
				_blueBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		/// <summary>
		/// Targets _blueBtnbtnStates with the same eight event names as red.
		/// </summary>
		public void blueBtnbtnStates_default_text()
		{
			Log.Info("Sending event blueBtnbtnStates default_text");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_blueBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default_text"));
			});
		}
		
		public void blueBtnbtnStates_default_text_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blueBtnbtnStates default_text");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_blueBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default_text"));
				});
			} else
			{
				_blueBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default_text"));
			}
		}
		
		/// <summary>
		/// shake on blue. The log line names blueBtnbtnStates, so red and blue shakes can be told
		/// apart.
		/// </summary>
		public void blueBtnbtnStates_shake()
		{
			Log.Info("Sending event blueBtnbtnStates shake");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_blueBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("shake"));
			});
		}
		
		public void blueBtnbtnStates_shake_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blueBtnbtnStates shake");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_blueBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("shake"));
				});
			} else
			{
				_blueBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("shake"));
			}
		}
		
		/// <summary>
		/// idle on the blue child, with the same string as every other color.
		/// </summary>
		public void blueBtnbtnStates_idle()
		{
			Log.Info("Sending event blueBtnbtnStates idle");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_blueBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("idle"));
			});
		}
		
		public void blueBtnbtnStates_idle_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blueBtnbtnStates idle");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_blueBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("idle"));
				});
			} else
			{
				_blueBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("idle"));
			}
		}
		
		/// <summary>
		/// show_text for blue. The text shown comes from BlueBtnbtnStatesamount.
		/// </summary>
		public void blueBtnbtnStates_show_text()
		{
			Log.Info("Sending event blueBtnbtnStates show_text");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_blueBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("show_text"));
			});
		}
		
		public void blueBtnbtnStates_show_text_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blueBtnbtnStates show_text");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_blueBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("show_text"));
				});
			} else
			{
				_blueBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("show_text"));
			}
		}
		
		/// <summary>
		/// collect_anim sent only to blue's child. Other colors are untouched.
		/// </summary>
		public void blueBtnbtnStates_collect_anim()
		{
			Log.Info("Sending event blueBtnbtnStates collect_anim");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_blueBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("collect_anim"));
			});
		}
		
		public void blueBtnbtnStates_collect_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blueBtnbtnStates collect_anim");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_blueBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("collect_anim"));
				});
			} else
			{
				_blueBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("collect_anim"));
			}
		}
		
		/// <summary>
		/// press_anim for blue. press_text_anim follows as a separate method.
		/// </summary>
		public void blueBtnbtnStates_press_anim()
		{
			Log.Info("Sending event blueBtnbtnStates press_anim");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_blueBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_anim"));
			});
		}
		
		public void blueBtnbtnStates_press_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blueBtnbtnStates press_anim");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_blueBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_anim"));
				});
			} else
			{
				_blueBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_anim"));
			}
		}
		
		/// <summary>
		/// press_text_anim for blue's child.
		/// </summary>
		public void blueBtnbtnStates_press_text_anim()
		{
			Log.Info("Sending event blueBtnbtnStates press_text_anim");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_blueBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_text_anim"));
			});
		}
		
		public void blueBtnbtnStates_press_text_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blueBtnbtnStates press_text_anim");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_blueBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_text_anim"));
				});
			} else
			{
				_blueBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_text_anim"));
			}
		}
		
		/// <summary>
		/// default for blue, distinct from default_text above.
		/// </summary>
		public void blueBtnbtnStates_default()
		{
			Log.Info("Sending event blueBtnbtnStates default");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_blueBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
			});
		}
		
		public void blueBtnbtnStates_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blueBtnbtnStates default");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_blueBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
				});
			} else
			{
				_blueBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		
		/// <summary>
		/// Green follows the same two-node split: dis and up to _greenBtn, visual states to
		/// _greenBtnbtnStates.
		/// </summary>
		public void greenBtn_dis()
		{
			Log.Info("Sending event greenBtn dis");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_greenBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}
		
		public void greenBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event greenBtn dis");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_greenBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				});
			} else
			{
				_greenBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		/// <summary>
		/// up on the green ButtonNode.
		/// </summary>
		public void greenBtn_up()
		{
			Log.Info("Sending event greenBtn up");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_greenBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			});
		}
		
		public void greenBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event greenBtn up");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_greenBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
				});
			} else
			{
				_greenBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		/// <summary>
		/// default_text on the green child.
		/// </summary>
		public void greenBtnbtnStates_default_text()
		{
			Log.Info("Sending event greenBtnbtnStates default_text");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_greenBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default_text"));
			});
		}
		
		public void greenBtnbtnStates_default_text_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event greenBtnbtnStates default_text");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_greenBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default_text"));
				});
			} else
			{
				_greenBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default_text"));
			}
		}
		
		/// <summary>
		/// shake on green. The async form logs before the send is handed off.
		/// </summary>
		public void greenBtnbtnStates_shake()
		{
			Log.Info("Sending event greenBtnbtnStates shake");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_greenBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("shake"));
			});
		}
		
		public void greenBtnbtnStates_shake_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event greenBtnbtnStates shake");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_greenBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("shake"));
				});
			} else
			{
				_greenBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("shake"));
			}
		}
		
		/// <summary>
		/// idle on green's child.
		/// </summary>
		public void greenBtnbtnStates_idle()
		{
			Log.Info("Sending event greenBtnbtnStates idle");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_greenBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("idle"));
			});
		}
		
		public void greenBtnbtnStates_idle_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event greenBtnbtnStates idle");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_greenBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("idle"));
				});
			} else
			{
				_greenBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("idle"));
			}
		}
		
		/// <summary>
		/// show_text on green. The amount text comes from GreenBtnbtnStatesamount.
		/// </summary>
		public void greenBtnbtnStates_show_text()
		{
			Log.Info("Sending event greenBtnbtnStates show_text");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_greenBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("show_text"));
			});
		}
		
		public void greenBtnbtnStates_show_text_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event greenBtnbtnStates show_text");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_greenBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("show_text"));
				});
			} else
			{
				_greenBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("show_text"));
			}
		}
		
		/// <summary>
		/// collect_anim on green's child.
		/// </summary>
		public void greenBtnbtnStates_collect_anim()
		{
			Log.Info("Sending event greenBtnbtnStates collect_anim");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_greenBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("collect_anim"));
			});
		}
		
		public void greenBtnbtnStates_collect_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event greenBtnbtnStates collect_anim");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_greenBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("collect_anim"));
				});
			} else
			{
				_greenBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("collect_anim"));
			}
		}
		
		/// <summary>
		/// press_anim on green.
		/// </summary>
		public void greenBtnbtnStates_press_anim()
		{
			Log.Info("Sending event greenBtnbtnStates press_anim");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_greenBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_anim"));
			});
		}
		
		public void greenBtnbtnStates_press_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event greenBtnbtnStates press_anim");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_greenBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_anim"));
				});
			} else
			{
				_greenBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_anim"));
			}
		}
		
		/// <summary>
		/// press_text_anim on green.
		/// </summary>
		public void greenBtnbtnStates_press_text_anim()
		{
			Log.Info("Sending event greenBtnbtnStates press_text_anim");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_greenBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_text_anim"));
			});
		}
		
		public void greenBtnbtnStates_press_text_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event greenBtnbtnStates press_text_anim");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_greenBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_text_anim"));
				});
			} else
			{
				_greenBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_text_anim"));
			}
		}
		
		/// <summary>
		/// default on green's child.
		/// </summary>
		public void greenBtnbtnStates_default()
		{
			Log.Info("Sending event greenBtnbtnStates default");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_greenBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
			});
		}
		
		public void greenBtnbtnStates_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event greenBtnbtnStates default");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_greenBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
				});
			} else
			{
				_greenBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		
		/// <summary>
		/// Sends to _blackBtn, the black envelope button, not to _blackoutEnvelopeBtn.
		/// </summary>
		public void blackBtn_dis()
		{
			Log.Info("Sending event blackBtn dis");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_blackBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}
		
		public void blackBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackBtn dis");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_blackBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				});
			} else
			{
				_blackBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		/// <summary>
		/// up on the black ButtonNode.
		/// </summary>
		public void blackBtn_up()
		{
			Log.Info("Sending event blackBtn up");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_blackBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			});
		}
		
		public void blackBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackBtn up");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_blackBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
				});
			} else
			{
				_blackBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		/// <summary>
		/// default_text on black's child.
		/// </summary>
		public void blackBtnbtnStates_default_text()
		{
			Log.Info("Sending event blackBtnbtnStates default_text");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_blackBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default_text"));
			});
		}
		
		public void blackBtnbtnStates_default_text_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackBtnbtnStates default_text");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_blackBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default_text"));
				});
			} else
			{
				_blackBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default_text"));
			}
		}
		
		/// <summary>
		/// shake on black. The log reads blackBtnbtnStates shake.
		/// </summary>
		public void blackBtnbtnStates_shake()
		{
			Log.Info("Sending event blackBtnbtnStates shake");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_blackBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("shake"));
			});
		}
		
		public void blackBtnbtnStates_shake_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackBtnbtnStates shake");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_blackBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("shake"));
				});
			} else
			{
				_blackBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("shake"));
			}
		}
		
		/// <summary>
		/// idle on black's child.
		/// </summary>
		public void blackBtnbtnStates_idle()
		{
			Log.Info("Sending event blackBtnbtnStates idle");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_blackBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("idle"));
			});
		}
		
		public void blackBtnbtnStates_idle_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackBtnbtnStates idle");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_blackBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("idle"));
				});
			} else
			{
				_blackBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("idle"));
			}
		}
		
		/// <summary>
		/// show_text on black. The amount text comes from BlackBtnbtnStatesamount.
		/// </summary>
		public void blackBtnbtnStates_show_text()
		{
			Log.Info("Sending event blackBtnbtnStates show_text");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_blackBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("show_text"));
			});
		}
		
		public void blackBtnbtnStates_show_text_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackBtnbtnStates show_text");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_blackBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("show_text"));
				});
			} else
			{
				_blackBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("show_text"));
			}
		}
		
		/// <summary>
		/// collect_anim on black's child.
		/// </summary>
		public void blackBtnbtnStates_collect_anim()
		{
			Log.Info("Sending event blackBtnbtnStates collect_anim");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_blackBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("collect_anim"));
			});
		}
		
		public void blackBtnbtnStates_collect_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackBtnbtnStates collect_anim");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_blackBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("collect_anim"));
				});
			} else
			{
				_blackBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("collect_anim"));
			}
		}
		
		/// <summary>
		/// press_anim on black.
		/// </summary>
		public void blackBtnbtnStates_press_anim()
		{
			Log.Info("Sending event blackBtnbtnStates press_anim");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_blackBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_anim"));
			});
		}
		
		public void blackBtnbtnStates_press_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackBtnbtnStates press_anim");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_blackBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_anim"));
				});
			} else
			{
				_blackBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_anim"));
			}
		}
		
		/// <summary>
		/// press_text_anim on black.
		/// </summary>
		public void blackBtnbtnStates_press_text_anim()
		{
			Log.Info("Sending event blackBtnbtnStates press_text_anim");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_blackBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_text_anim"));
			});
		}
		
		public void blackBtnbtnStates_press_text_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackBtnbtnStates press_text_anim");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_blackBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_text_anim"));
				});
			} else
			{
				_blackBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_text_anim"));
			}
		}
		
		/// <summary>
		/// default on black's child.
		/// </summary>
		public void blackBtnbtnStates_default()
		{
			Log.Info("Sending event blackBtnbtnStates default");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_blackBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
			});
		}
		
		public void blackBtnbtnStates_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackBtnbtnStates default");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_blackBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
				});
			} else
			{
				_blackBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		
		/// <summary>
		/// Yellow is the fifth color and has the same ten methods per event kind as the others: dis
		/// and up on the button, eight on its child.
		/// </summary>
		public void yellowBtn_dis()
		{
			Log.Info("Sending event yellowBtn dis");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_yellowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}
		
		public void yellowBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event yellowBtn dis");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_yellowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				});
			} else
			{
				_yellowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		/// <summary>
		/// up on the yellow ButtonNode.
		/// </summary>
		public void yellowBtn_up()
		{
			Log.Info("Sending event yellowBtn up");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_yellowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			});
		}
		
		public void yellowBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event yellowBtn up");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_yellowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
				});
			} else
			{
				_yellowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		/// <summary>
		/// default_text on yellow's child.
		/// </summary>
		public void yellowBtnbtnStates_default_text()
		{
			Log.Info("Sending event yellowBtnbtnStates default_text");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_yellowBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default_text"));
			});
		}
		
		public void yellowBtnbtnStates_default_text_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event yellowBtnbtnStates default_text");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_yellowBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default_text"));
				});
			} else
			{
				_yellowBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default_text"));
			}
		}
		
		/// <summary>
		/// shake on yellow.
		/// </summary>
		public void yellowBtnbtnStates_shake()
		{
			Log.Info("Sending event yellowBtnbtnStates shake");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_yellowBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("shake"));
			});
		}
		
		public void yellowBtnbtnStates_shake_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event yellowBtnbtnStates shake");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_yellowBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("shake"));
				});
			} else
			{
				_yellowBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("shake"));
			}
		}
		
		/// <summary>
		/// idle on yellow's child.
		/// </summary>
		public void yellowBtnbtnStates_idle()
		{
			Log.Info("Sending event yellowBtnbtnStates idle");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_yellowBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("idle"));
			});
		}
		
		public void yellowBtnbtnStates_idle_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event yellowBtnbtnStates idle");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_yellowBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("idle"));
				});
			} else
			{
				_yellowBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("idle"));
			}
		}
		
		/// <summary>
		/// show_text on yellow. The amount text comes from YellowBtnbtnStatesamount.
		/// </summary>
		public void yellowBtnbtnStates_show_text()
		{
			Log.Info("Sending event yellowBtnbtnStates show_text");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_yellowBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("show_text"));
			});
		}
		
		public void yellowBtnbtnStates_show_text_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event yellowBtnbtnStates show_text");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_yellowBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("show_text"));
				});
			} else
			{
				_yellowBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("show_text"));
			}
		}
		
		/// <summary>
		/// collect_anim on yellow's child.
		/// </summary>
		public void yellowBtnbtnStates_collect_anim()
		{
			Log.Info("Sending event yellowBtnbtnStates collect_anim");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_yellowBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("collect_anim"));
			});
		}
		
		public void yellowBtnbtnStates_collect_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event yellowBtnbtnStates collect_anim");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_yellowBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("collect_anim"));
				});
			} else
			{
				_yellowBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("collect_anim"));
			}
		}
		
		/// <summary>
		/// press_anim on yellow.
		/// </summary>
		public void yellowBtnbtnStates_press_anim()
		{
			Log.Info("Sending event yellowBtnbtnStates press_anim");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_yellowBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_anim"));
			});
		}
		
		public void yellowBtnbtnStates_press_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event yellowBtnbtnStates press_anim");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_yellowBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_anim"));
				});
			} else
			{
				_yellowBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_anim"));
			}
		}
		
		/// <summary>
		/// press_text_anim on yellow.
		/// </summary>
		public void yellowBtnbtnStates_press_text_anim()
		{
			Log.Info("Sending event yellowBtnbtnStates press_text_anim");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_yellowBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_text_anim"));
			});
		}
		
		public void yellowBtnbtnStates_press_text_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event yellowBtnbtnStates press_text_anim");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_yellowBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_text_anim"));
				});
			} else
			{
				_yellowBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("press_text_anim"));
			}
		}
		
		/// <summary>
		/// default on yellow's child. It is the last color-button event method.
		/// </summary>
		public void yellowBtnbtnStates_default()
		{
			Log.Info("Sending event yellowBtnbtnStates default");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_yellowBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
			});
		}
		
		public void yellowBtnbtnStates_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event yellowBtnbtnStates default");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_yellowBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
				});
			} else
			{
				_yellowBtnbtnStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		
		/// <summary>
		/// The blackout node has three events: show, hide and off. These are separate scene states,
		/// so off is not an alias for hide.
		/// </summary>
		public void blackoutEnvelopeBtn_blackout_show()
		{
			// Every string here begins with blackout_, and the method names repeat it after the
			// node prefix, so blackoutEnvelopeBtn_blackout_show sends blackout_show.
			Log.Info("Sending event blackoutEnvelopeBtn blackout_show");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_blackoutEnvelopeBtn.StateMachine.SendEvent(new ParamEvent<string>("blackout_show"));
			});
		}
		
		public void blackoutEnvelopeBtn_blackout_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackoutEnvelopeBtn blackout_show");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_blackoutEnvelopeBtn.StateMachine.SendEvent(new ParamEvent<string>("blackout_show"));
				});
			} else
			{
				_blackoutEnvelopeBtn.StateMachine.SendEvent(new ParamEvent<string>("blackout_show"));
			}
		}
		
		/// <summary>
		/// blackout_hide is sent by itself. It does not also send blackout_off.
		/// </summary>
		public void blackoutEnvelopeBtn_blackout_hide()
		{
			Log.Info("Sending event blackoutEnvelopeBtn blackout_hide");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_blackoutEnvelopeBtn.StateMachine.SendEvent(new ParamEvent<string>("blackout_hide"));
			});
		}
		
		public void blackoutEnvelopeBtn_blackout_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackoutEnvelopeBtn blackout_hide");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_blackoutEnvelopeBtn.StateMachine.SendEvent(new ParamEvent<string>("blackout_hide"));
				});
			} else
			{
				_blackoutEnvelopeBtn.StateMachine.SendEvent(new ParamEvent<string>("blackout_hide"));
			}
		}
		
		/// <summary>
		/// blackout_off is sent as its own string. This class does not send blackout_hide before
		/// it.
		/// </summary>
		public void blackoutEnvelopeBtn_blackout_off()
		{
			Log.Info("Sending event blackoutEnvelopeBtn blackout_off");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_blackoutEnvelopeBtn.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
			});
		}
		
		public void blackoutEnvelopeBtn_blackout_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackoutEnvelopeBtn blackout_off");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_blackoutEnvelopeBtn.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
				});
			} else
			{
				_blackoutEnvelopeBtn.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
			}
		}
		
		/// <summary>
		/// The tooltip switches between the grand prize text and the default text. Only these two
		/// states are exposed.
		/// </summary>
		public void tooltip_tooltips_grandPrize()
		{
			// The strings begin with tooltips_, with an s, while the node is named tooltip.
			Log.Info("Sending event tooltip tooltips_grandPrize");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_grandPrize"));
			});
		}
		
		public void tooltip_tooltips_grandPrize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltips_grandPrize");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_grandPrize"));
				});
			} else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_grandPrize"));
			}
		}
		
		/// <summary>
		/// Sends tooltips_default. No other tooltip state can be reached from this class.
		/// </summary>
		public void tooltip_tooltips_default()
		{
			Log.Info("Sending event tooltip tooltips_default");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_default"));
			});
		}
		
		public void tooltip_tooltips_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltips_default");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_default"));
				});
			} else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_default"));
			}
		}
		
		/// <summary>
		/// The flag has states collected_0 to collected_5 plus "next". The count is chosen by
		/// method name, so a caller mapping a number to a state must keep within 0 to 5; there is
		/// no overload that takes an index.
		/// </summary>
		public void flagCollected_collected_1()
		{
			// For a count of 3, a caller picks flagCollected_collected_3, which sends collected_3.
			// The digit in each method name matches the one in its string.
			Log.Info("Sending event flagCollected collected_1");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_1"));
			});
		}
		
		public void flagCollected_collected_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event flagCollected collected_1");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_1"));
				});
			} else
			{
				_flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_1"));
			}
		}
		
		/// <summary>
		/// collected_2. Each count has its own literal string, and no arithmetic builds it.
		/// </summary>
		public void flagCollected_collected_2()
		{
			Log.Info("Sending event flagCollected collected_2");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_2"));
			});
		}
		
		public void flagCollected_collected_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event flagCollected collected_2");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_2"));
				});
			} else
			{
				_flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_2"));
			}
		}
		
		/// <summary>
		/// collected_3.
		/// </summary>
		public void flagCollected_collected_3()
		{
			Log.Info("Sending event flagCollected collected_3");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_3"));
			});
		}
		
		public void flagCollected_collected_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event flagCollected collected_3");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_3"));
				});
			} else
			{
				_flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_3"));
			}
		}
		
		/// <summary>
		/// collected_4.
		/// </summary>
		public void flagCollected_collected_4()
		{
			Log.Info("Sending event flagCollected collected_4");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_4"));
			});
		}
		
		public void flagCollected_collected_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event flagCollected collected_4");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_4"));
				});
			} else
			{
				_flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_4"));
			}
		}
		
		/// <summary>
		/// collected_5, the highest count that has a method.
		/// </summary>
		public void flagCollected_collected_5()
		{
			Log.Info("Sending event flagCollected collected_5");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_5"));
			});
		}
		
		public void flagCollected_collected_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event flagCollected collected_5");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_5"));
				});
			} else
			{
				_flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_5"));
			}
		}
		
		/// <summary>
		/// next carries no number. This class does not track which collected_ state is current, so
		/// next is sent as is.
		/// </summary>
		public void flagCollected_next()
		{
			Log.Info("Sending event flagCollected next");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_flagCollected.StateMachine.SendEvent(new ParamEvent<string>("next"));
			});
		}
		
		public void flagCollected_next_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event flagCollected next");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_flagCollected.StateMachine.SendEvent(new ParamEvent<string>("next"));
				});
			} else
			{
				_flagCollected.StateMachine.SendEvent(new ParamEvent<string>("next"));
			}
		}
		
		/// <summary>
		/// collected_0 is declared after next but belongs to the same range, so a count of 0 maps
		/// here.
		/// </summary>
		public void flagCollected_collected_0()
		{
			Log.Info("Sending event flagCollected collected_0");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_0"));
			});
		}
		
		public void flagCollected_collected_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event flagCollected collected_0");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_0"));
				});
			} else
			{
				_flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_0"));
			}
		}
		
		/// <summary>
		/// Envelope states CHIP_1 to CHIP_5 are sent as literal strings. The text of the envelope
		/// amount is set through Envelopeamount, not through these events.
		/// </summary>
		public void envelope_CHIP_3()
		{
			// The CHIP methods are declared in the order 3, 2, 5, 4, 1. In each one, the digit in
			// the method name matches the digit in its string, so envelope_CHIP_3 sends CHIP_3.
			Log.Info("Sending event envelope CHIP_3");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_envelope.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
			});
		}
		
		public void envelope_CHIP_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event envelope CHIP_3");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_envelope.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
				});
			} else
			{
				_envelope.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
			}
		}
		
		/// <summary>
		/// CHIP_2 on the envelope node. The amount label below it is set separately through
		/// Envelopeamount.
		/// </summary>
		public void envelope_CHIP_2()
		{
			Log.Info("Sending event envelope CHIP_2");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_envelope.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
			});
		}
		
		public void envelope_CHIP_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event envelope CHIP_2");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_envelope.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
				});
			} else
			{
				_envelope.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
			}
		}
		
		/// <summary>
		/// CHIP_5, the highest of the five envelope states.
		/// </summary>
		public void envelope_CHIP_5()
		{
			Log.Info("Sending event envelope CHIP_5");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_envelope.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
			});
		}
		
		public void envelope_CHIP_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event envelope CHIP_5");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_envelope.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
				});
			} else
			{
				_envelope.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
			}
		}
		
		/// <summary>
		/// CHIP_4 on the envelope node.
		/// </summary>
		public void envelope_CHIP_4()
		{
			Log.Info("Sending event envelope CHIP_4");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_envelope.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
			});
		}
		
		public void envelope_CHIP_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event envelope CHIP_4");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_envelope.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
				});
			} else
			{
				_envelope.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
			}
		}
		
		/// <summary>
		/// CHIP_1, declared last though it is the lowest.
		/// </summary>
		public void envelope_CHIP_1()
		{
			Log.Info("Sending event envelope CHIP_1");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_envelope.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
			});
		}
		
		public void envelope_CHIP_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event envelope CHIP_1");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_envelope.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
				});
			} else
			{
				_envelope.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
			}
		}
		
		/// <summary>
		/// These only switch the buy button's visual state between disabled and up. Whether clicks
		/// still reach buyBtnClicked depends on the button node, not on this class.
		/// </summary>
		public void buyBtn_dis()
		{
			// Uses the same strings dis and up as the color buttons, but sends to _buyBtn, so the
			// envelope buttons are not affected.
			Log.Info("Sending event buyBtn dis");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}
		
		public void buyBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event buyBtn dis");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				});
			} else
			{
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		/// <summary>
		/// up on the buy button. PriceTxt is not changed by this send.
		/// </summary>
		public void buyBtn_up()
		{
			Log.Info("Sending event buyBtn up");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			});
		}
		
		public void buyBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event buyBtn up");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
				});
			} else
			{
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		/// <summary>
		/// The timer has three states: default, last day and hidden. The text itself is set through
		/// TimerText, and nothing here changes it.
		/// </summary>
		public void timerStates_last_day_timer()
		{
			// last_day_timer, hide_timer and default_timer all end in _timer, and the method names
			// add the timerStates_ prefix.
			Log.Info("Sending event timerStates last_day_timer");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
			});
		}
		
		public void timerStates_last_day_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerStates last_day_timer");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
				});
			} else
			{
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
			}
		}
		
		/// <summary>
		/// TimerText is not changed by this send, only the state of _timerStates.
		/// </summary>
		public void timerStates_hide_timer()
		{
			Log.Info("Sending event timerStates hide_timer");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
			});
		}
		
		public void timerStates_hide_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerStates hide_timer");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
				});
			} else
			{
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
			}
		}
		
		/// <summary>
		/// default_timer, the third of the three timer states.
		/// </summary>
		public void timerStates_default_timer()
		{
			Log.Info("Sending event timerStates default_timer");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
			});
		}
		
		public void timerStates_default_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerStates default_timer");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
				});
			} else
			{
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
			}
		}
		
		/// <summary>
		/// show and hide for the completed overlay are separate events, so the overlay stays in
		/// whichever state was sent last.
		/// </summary>
		public void completed_showCompleted()
		{
			// The event strings here are camel case (showCompleted, hideCompleted), unlike the
			// underscore names used elsewhere in this class.
			Log.Info("Sending event completed showCompleted");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_completed.StateMachine.SendEvent(new ParamEvent<string>("showCompleted"));
			});
		}
		
		public void completed_showCompleted_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event completed showCompleted");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_completed.StateMachine.SendEvent(new ParamEvent<string>("showCompleted"));
				});
			} else
			{
				_completed.StateMachine.SendEvent(new ParamEvent<string>("showCompleted"));
			}
		}
		
		/// <summary>
		/// hideCompleted goes only to _completed. It does not send Root_hide.
		/// </summary>
		public void completed_hideCompleted()
		{
			Log.Info("Sending event completed hideCompleted");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_completed.StateMachine.SendEvent(new ParamEvent<string>("hideCompleted"));
			});
		}
		
		public void completed_hideCompleted_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event completed hideCompleted");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_completed.StateMachine.SendEvent(new ParamEvent<string>("hideCompleted"));
				});
			} else
			{
				_completed.StateMachine.SendEvent(new ParamEvent<string>("hideCompleted"));
			}
		}
		
		/// <summary>
		/// The lands node switches between land_0 and land_1. The matching holders were bound as
		/// LandHolder_0 and LandHolder_1, whose names in the scene use a capital L.
		/// </summary>
		public void lands_land_1()
		{
			// land_1 is declared before land_0, matching the order of the holder fields.
			Log.Info("Sending event lands land_1");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_lands.StateMachine.SendEvent(new ParamEvent<string>("land_1"));
			});
		}
		
		public void lands_land_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event lands land_1");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_lands.StateMachine.SendEvent(new ParamEvent<string>("land_1"));
				});
			} else
			{
				_lands.StateMachine.SendEvent(new ParamEvent<string>("land_1"));
			}
		}
		
		/// <summary>
		/// land_0 goes to _lands, not to a holder. The holders take no events in this class.
		/// </summary>
		public void lands_land_0()
		{
			Log.Info("Sending event lands land_0");
			
			ContextMarshaller.MarshalAsync(Game, () =>
			{           
				_lands.StateMachine.SendEvent(new ParamEvent<string>("land_0"));
			});
		}
		
		public void lands_land_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event lands land_0");
				
				ContextMarshaller.Marshal(Game, () =>
				{           
					_lands.StateMachine.SendEvent(new ParamEvent<string>("land_0"));
				});
			} else
			{
				_lands.StateMachine.SendEvent(new ParamEvent<string>("land_0"));
			}
		}
		
		
		
		/// <summary>
		/// This is called by the button's Clicked handler. If nobody has subscribed, the click is
		/// only logged. Overrides that skip the base call stop the public event from firing.
		/// </summary>
		protected virtual void OnredBtnClicked()
		{
			// Logs the click even with no subscribers, so the log shows clicks that reached
			// nobody.
			Log.Info("redBtnClicked");
			
			// An exception thrown by a subscriber leaves this method and reaches the button's
			// Clicked raise. Subscribers after it in the list are not invoked.
			if (redBtnClicked != null)
			{
				redBtnClicked();
			}
		}
		
		/// <summary>
		/// Blue's forwarder. It logs the event name blueBtnClicked and raises blueBtnClicked.
		/// </summary>
		protected virtual void OnblueBtnClicked()
		{
			Log.Info("blueBtnClicked");
			
			if (blueBtnClicked != null)
			{
				blueBtnClicked();
			}
		}
		
		/// <summary>
		/// Green's forwarder. Overriding it changes only green clicks.
		/// </summary>
		protected virtual void OngreenBtnClicked()
		{
			Log.Info("greenBtnClicked");
			
			if (greenBtnClicked != null)
			{
				greenBtnClicked();
			}
		}
		
		/// <summary>
		/// Black's forwarder. The blackout node has no forwarder because it is not a ButtonNode.
		/// </summary>
		protected virtual void OnblackBtnClicked()
		{
			Log.Info("blackBtnClicked");
			
			if (blackBtnClicked != null)
			{
				blackBtnClicked();
			}
		}
		
		/// <summary>
		/// Yellow's forwarder, the last of the five color forwarders.
		/// </summary>
		protected virtual void OnyellowBtnClicked()
		{
			Log.Info("yellowBtnClicked");
			
			if (yellowBtnClicked != null)
			{
				yellowBtnClicked();
			}
		}
		
		/// <summary>
		/// Logs btnGrandPrizeClicked, the same name as the public event.
		/// </summary>
		protected virtual void OnbtnGrandPrizeClicked()
		{
			Log.Info("btnGrandPrizeClicked");
			
			if (btnGrandPrizeClicked != null)
			{
				btnGrandPrizeClicked();
			}
		}
		
		/// <summary>
		/// Raised for the buy button whatever state buyBtn_dis or buyBtn_up last sent.
		/// </summary>
		protected virtual void OnbuyBtnClicked()
		{
			Log.Info("buyBtnClicked");
			
			if (buyBtnClicked != null)
			{
				buyBtnClicked();
			}
		}
		
		/// <summary>
		/// Only raises closeBtnClicked. Hiding or disposing the view is left to subscribers.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			
			if (closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}
		
		/// <summary>
		/// Global map forwarder. The view itself only logs and raises the event.
		/// </summary>
		protected virtual void OnglobalMapBtnClicked()
		{
			Log.Info("globalMapBtnClicked");
			
			if (globalMapBtnClicked != null)
			{
				globalMapBtnClicked();
			}
		}
		
		/// <summary>
		/// Info forwarder, the last of the ten.
		/// </summary>
		protected virtual void OninfoBtnClicked()
		{
			Log.Info("infoBtnClicked");
			
			if (infoBtnClicked != null)
			{
				infoBtnClicked();
			}
		}

		/// <summary>
		/// Handlers are detached so the buttons no longer hold references to this view. Each field
		/// is checked for null because a constructor that threw partway through leaves the later
		/// fields unset.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The handlers are detached whether disposing is true or false; the flag is only
			// passed on to the base.
			Log.Trace("Dispose");

			// Each line undoes one subscription made at the end of InitializeComponent. The ten
			// lines must stay in step with those ten subscriptions, or a button keeps a reference
			// to this view after disposal.
			if (_redBtn != null) _redBtn.Clicked -= OnredBtnClicked;
					if (_blueBtn != null) _blueBtn.Clicked -= OnblueBtnClicked;
					if (_greenBtn != null) _greenBtn.Clicked -= OngreenBtnClicked;
					if (_blackBtn != null) _blackBtn.Clicked -= OnblackBtnClicked;
					if (_yellowBtn != null) _yellowBtn.Clicked -= OnyellowBtnClicked;
					if (_btnGrandPrize != null) _btnGrandPrize.Clicked -= OnbtnGrandPrizeClicked;
					if (_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
					if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
					if (_globalMapBtn != null) _globalMapBtn.Clicked -= OnglobalMapBtnClicked;
					// The info button is detached last, matching the order of subscription.
					if (_infoBtn != null) _infoBtn.Clicked -= OninfoBtnClicked;
					

			// The base dispose runs last, after the handlers are detached, so the child nodes are
			// still intact while the handlers are removed.
			base.Dispose(disposing);
		}

	}
}
