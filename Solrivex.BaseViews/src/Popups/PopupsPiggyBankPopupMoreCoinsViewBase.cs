/*
 * Wraps a popup's already-built node tree in a scene node. The constructor adds the tree as a
 * child, copies its bounding rect and looks up a fixed set of named nodes, throwing
 * ViewVerificationException as soon as one is missing. Each found node is exposed through a
 * read-only property backed by a protected field, and seven buttons have their Clicked events
 * routed through overridable On...Clicked methods into public Action events. The other public
 * methods each send one fixed string event to one named node's state machine, via
 * ContextMarshaller.MarshalAsync, via ContextMarshaller.Marshal, or directly. Dispose detaches the
 * seven click handlers before base disposal.
 */
#pragma warning disable 108
#pragma warning disable 114
#pragma warning disable 649
#pragma warning disable 219
#pragma warning disable 162

using System;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;



namespace Solrivex.BaseViews.Popups
{
	/// <summary>
	/// Lookups, click routing and event senders are all bound to node names fixed in this class, so
	/// renaming a node in the tree means changing the string here too, or construction fails.
	/// </summary>
	public class PopupsPiggyBankPopupMoreCoinsViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// A single static logger, shared by every instance and named after the class: Trace
		/// records lifecycle steps, and Info records each event sent through a marshalled path and
		/// each click raised.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPiggyBankPopupMoreCoinsViewBase", null);
		#region Public API

		
		/// <summary>
		/// Holds the constructor's root argument, stored by InitializeComponent, so it is the same
		/// node that was added as a child of this view.
		/// </summary>
		public Node SceneRoot { get { return _root; }  }

		/// <summary>
		/// These seven events carry no arguments, so a subscriber learns only which button was
		/// pressed; each fires from its On...Clicked method after the matching ButtonNode raises
		/// Clicked.
		/// </summary>
		public event Action nextClicked;	
		public event Action backClicked;	
		public event Action PigBtnClicked;	
		public event Action CloseInfoBtnClicked;	
		public event Action BuyBtnClicked;	
		public event Action CloseBtnClicked;	
		public event Action InfoBtnClicked;	
		#endregion 
		/// <summary>
		/// _root and the other protected fields are assigned once, in InitializeComponent; the
		/// properties only read them, so a subclass that reassigns a field changes what the
		/// property returns.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Every lookup other than _root starts here or under a node that was itself found under
		/// _scene, so _scene anchors the whole chain.
		/// </summary>
		public Node Scene { get { return _scene; }  }
		protected Node _scene;
		public ButtonNode Next { get { return _next; }  }
		protected ButtonNode _next;
		public ButtonNode Back { get { return _back; }  }
		protected ButtonNode _back;
		/// <summary>
		/// Target of the page_1_0 and page_0 events; nothing in this class sends those in response
		/// to the next or back clicks.
		/// </summary>
		public Node Page { get { return _page; }  }
		protected Node _page;
		public BitmapTextNode WinCounterText { get { return _winCounterText; }  }
		protected BitmapTextNode _winCounterText;
		public ButtonNode PigBtn { get { return _pigBtn; }  }
		protected ButtonNode _pigBtn;
		/// <summary>
		/// Plain Node with no click routing; it is reached only through the show_indicator and
		/// hide_indicator senders.
		/// </summary>
		public Node FullIndicator { get { return _fullIndicator; }  }
		protected Node _fullIndicator;
		public Node TapTip { get { return _tapTip; }  }
		protected Node _tapTip;
		public Node Content { get { return _content; }  }
		protected Node _content;
		/// <summary>
		/// Searched for under _content, and it is the parent for both booster holder lookups as
		/// well as the target of the two_booster, one_booster and coins events.
		/// </summary>
		public Node BoostersController { get { return _boostersController; }  }
		protected Node _boostersController;
		/// <summary>
		/// BoosterHolder_1 and BoosterHolder are both looked up under _boostersController by their
		/// own names, so they resolve to distinct strings, not to a numbered series.
		/// </summary>
		public Node BoosterHolder_1 { get { return _boosterHolder_1; }  }
		protected Node _boosterHolder_1;
		public Node BoosterHolder { get { return _boosterHolder; }  }
		protected Node _boosterHolder;
		public ButtonNode CloseInfoBtn { get { return _closeInfoBtn; }  }
		protected ButtonNode _closeInfoBtn;
		public BitmapTextNode WinText { get { return _winText; }  }
		protected BitmapTextNode _winText;
		/// <summary>
		/// Found under _content by the name MoreCoinsText; SceneMoreCoinsText uses the same name
		/// but searches from _scene, so the two fields are kept apart by their prefixes.
		/// </summary>
		public BitmapTextNode ContentMoreCoinsText { get { return _contentMoreCoinsText; }  }
		protected BitmapTextNode _contentMoreCoinsText;
		public BitmapTextNode LoyaltyPoints { get { return _loyaltyPoints; }  }
		protected BitmapTextNode _loyaltyPoints;
		public BitmapTextNode NewWinText { get { return _newWinText; }  }
		protected BitmapTextNode _newWinText;
		public ButtonNode BuyBtn { get { return _buyBtn; }  }
		protected ButtonNode _buyBtn;
		/// <summary>
		/// Looked up under _buyBtn rather than under _content, so it must sit inside the BuyBtn
		/// node in the tree.
		/// </summary>
		public BitmapTextNode PriceText { get { return _priceText; }  }
		protected BitmapTextNode _priceText;
		public ButtonNode CloseBtn { get { return _closeBtn; }  }
		protected ButtonNode _closeBtn;
		public ButtonNode InfoBtn { get { return _infoBtn; }  }
		protected ButtonNode _infoBtn;
		/// <summary>
		/// The only ProgressBarNode here; a node named PiggyProgress of another type would not
		/// satisfy the typed search and would throw.
		/// </summary>
		public ProgressBarNode PiggyProgress { get { return _piggyProgress; }  }
		protected ProgressBarNode _piggyProgress;
		public BitmapTextNode SceneMoreCoinsText { get { return _sceneMoreCoinsText; }  }
		protected BitmapTextNode _sceneMoreCoinsText;
		/// <summary>
		/// Required to exist, yet this class attaches no handler and sends no event to it; it is
		/// only exposed.
		/// </summary>
		public Node PiggyBankTouch { get { return _piggyBankTouch; }  }
		protected Node _piggyBankTouch;
		/// <summary>
		/// root must not be null, because its Game and ContentManager are read for the base
		/// constructor before any other step runs.
		/// </summary>
		public PopupsPiggyBankPopupMoreCoinsViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			// Set bounding rect to fit all root children. 
			this.BoundingRect = root.BoundingRect;

			// Get all top level elements. 
			AddChild(root);
			// Lookups run after root is already a child, so a ViewVerificationException thrown
			// from here ends construction with root attached to this node and no click handlers
			// subscribed.
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace line around the base call; this class does no setup of its own during
		/// initialization.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize();
		}

		/// <summary>
		/// Deinitializes the node.
		/// </summary>
		protected override void OnDeinitialize()
		{
			// Mirrors OnInitialize. Click handlers are not removed here but in Dispose, so
			// deinitializing alone leaves them attached.
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		}

		/// <summary>
		/// Each search starts from a parent found earlier, so parents are resolved first: _scene
		/// before all else, _content before its children, _boostersController before both holders,
		/// and _buyBtn before _priceText. Every miss throws a ViewVerificationException naming the
		/// field, which stops the lookups that follow. Handlers are attached only after every
		/// lookup succeeds, so a failure never leaves a partial subscription. MoreCoinsText is
		/// looked up twice, under _content and under _scene; which node the scene-wide search
		/// returns when both match depends on BfSearch.
		/// </summary>
		private void InitializeComponent(Node root)
		{
		_root = root;
		// try get scene
		_scene = _root.BfSearch<Node>("scene");
		if (_scene == null)
			throw new ViewVerificationException("Can not find field _scene");

		// try get next
		_next = _scene.BfSearch<ButtonNode>("next");
		if (_next == null)
			throw new ViewVerificationException("Can not find field _next");

		// try get back
		_back = _scene.BfSearch<ButtonNode>("back");
		if (_back == null)
			throw new ViewVerificationException("Can not find field _back");

		// try get page
		_page = _scene.BfSearch<Node>("page");
		if (_page == null)
			throw new ViewVerificationException("Can not find field _page");

		// try get winCounterText
		_winCounterText = _scene.BfSearch<BitmapTextNode>("winCounterText");
		if (_winCounterText == null)
			throw new ViewVerificationException("Can not find field _winCounterText");

		// try get PigBtn
		_pigBtn = _scene.BfSearch<ButtonNode>("PigBtn");
		if (_pigBtn == null)
			throw new ViewVerificationException("Can not find field _pigBtn");

		// try get FullIndicator
		_fullIndicator = _scene.BfSearch<Node>("FullIndicator");
		if (_fullIndicator == null)
			throw new ViewVerificationException("Can not find field _fullIndicator");

		// try get tapTip
		_tapTip = _scene.BfSearch<Node>("tapTip");
		if (_tapTip == null)
			throw new ViewVerificationException("Can not find field _tapTip");

		// try get Content
		_content = _scene.BfSearch<Node>("Content");
		if (_content == null)
			throw new ViewVerificationException("Can not find field _content");

		// try get boostersController
		_boostersController = _content.BfSearch<Node>("boostersController");
		if (_boostersController == null)
			throw new ViewVerificationException("Can not find field _boostersController");

		// try get boosterHolder_1
		_boosterHolder_1 = _boostersController.BfSearch<Node>("boosterHolder_1");
		if (_boosterHolder_1 == null)
			throw new ViewVerificationException("Can not find field _boosterHolder_1");

		// try get boosterHolder
		_boosterHolder = _boostersController.BfSearch<Node>("boosterHolder");
		if (_boosterHolder == null)
			throw new ViewVerificationException("Can not find field _boosterHolder");

		// try get CloseInfoBtn
		_closeInfoBtn = _content.BfSearch<ButtonNode>("CloseInfoBtn");
		if (_closeInfoBtn == null)
			throw new ViewVerificationException("Can not find field _closeInfoBtn");

		// try get winText
		_winText = _content.BfSearch<BitmapTextNode>("winText");
		if (_winText == null)
			throw new ViewVerificationException("Can not find field _winText");

		// try get MoreCoinsText
		_contentMoreCoinsText = _content.BfSearch<BitmapTextNode>("MoreCoinsText");
		if (_contentMoreCoinsText == null)
			throw new ViewVerificationException("Can not find field _contentMoreCoinsText");

		// try get LoyaltyPoints
		_loyaltyPoints = _content.BfSearch<BitmapTextNode>("LoyaltyPoints");
		if (_loyaltyPoints == null)
			throw new ViewVerificationException("Can not find field _loyaltyPoints");

		// try get NewWinText
		_newWinText = _content.BfSearch<BitmapTextNode>("NewWinText");
		if (_newWinText == null)
			throw new ViewVerificationException("Can not find field _newWinText");

		// try get BuyBtn
		_buyBtn = _content.BfSearch<ButtonNode>("BuyBtn");
		if (_buyBtn == null)
			throw new ViewVerificationException("Can not find field _buyBtn");

		// try get PriceText
		_priceText = _buyBtn.BfSearch<BitmapTextNode>("PriceText");
		if (_priceText == null)
			throw new ViewVerificationException("Can not find field _priceText");

		// try get CloseBtn
		_closeBtn = _content.BfSearch<ButtonNode>("CloseBtn");
		if (_closeBtn == null)
			throw new ViewVerificationException("Can not find field _closeBtn");

		// try get InfoBtn
		_infoBtn = _content.BfSearch<ButtonNode>("InfoBtn");
		if (_infoBtn == null)
			throw new ViewVerificationException("Can not find field _infoBtn");

		// try get PiggyProgress
		_piggyProgress = _scene.BfSearch<ProgressBarNode>("PiggyProgress");
		if (_piggyProgress == null)
			throw new ViewVerificationException("Can not find field _piggyProgress");

		// try get MoreCoinsText
		_sceneMoreCoinsText = _scene.BfSearch<BitmapTextNode>("MoreCoinsText");
		if (_sceneMoreCoinsText == null)
			throw new ViewVerificationException("Can not find field _sceneMoreCoinsText");

		// try get PiggyBankTouch
		_piggyBankTouch = _scene.BfSearch<Node>("PiggyBankTouch");
		if (_piggyBankTouch == null)
			throw new ViewVerificationException("Can not find field _piggyBankTouch");

		// Subscribe to events.
		_next.Clicked += OnnextClicked;
		_back.Clicked += OnbackClicked;
		_pigBtn.Clicked += OnPigBtnClicked;
		_closeInfoBtn.Clicked += OnCloseInfoBtnClicked;
		_buyBtn.Clicked += OnBuyBtnClicked;
		_closeBtn.Clicked += OnCloseBtnClicked;
		_infoBtn.Clicked += OnInfoBtnClicked;
		}

		/// <summary>
		/// Asynchronously sends event info.
		/// </summary>
		public void scene_info()
		{
			// The lambda reads _scene when it runs, not when this method is called, so a subclass
			// that swaps _scene before the marshalled call executes redirects the event.
			Log.Info("Sending event scene info");
			// A new ParamEvent<string> is built inside the lambda on every call, so repeated calls
			// never share an event instance.
			ContextMarshaller.MarshalAsync(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("info")));
		}

		/// <summary>
		/// Syncronously sends event info.
		/// </summary>
		public void scene_info_Sync(bool marshal = true)
		{
			// marshal defaults to true, so a bare call goes through ContextMarshaller.Marshal;
			// passing false calls SendEvent on the caller's thread.
			if (marshal)
			{
				Log.Info("Sending event scene info");
				ContextMarshaller.Marshal(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("info")));
			} else {
				// This direct branch writes no log line, so sends made with marshal set to false
				// do not show up in the Info log.
				_scene.StateMachine.SendEvent(new ParamEvent<string>("info"));
			}
		}
		/// <summary>
		/// Asynchronously sends event break_anim_0.
		/// </summary>
		public void scene_break_anim_0()
		{
			// Same pattern as scene_info; the scene's state machine decides what break_anim_0
			// does, and this class only delivers the name.
			Log.Info("Sending event scene break_anim_0");
			ContextMarshaller.MarshalAsync(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0")));
		}

		/// <summary>
		/// Syncronously sends event break_anim_0.
		/// </summary>
		public void scene_break_anim_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event scene break_anim_0");
				ContextMarshaller.Marshal(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0")));
			} else {
				_scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0"));
			}
		}
		/// <summary>
		/// Asynchronously sends event break_anim_1.
		/// </summary>
		public void scene_break_anim_1()
		{
			Log.Info("Sending event scene break_anim_1");
			ContextMarshaller.MarshalAsync(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1")));
		}

		/// <summary>
		/// Syncronously sends event break_anim_1.
		/// </summary>
		public void scene_break_anim_1_Sync(bool marshal = true)
		{
			// The sync variants repeat the Info message of their async partner, so the log alone
			// does not show which of the two paths was taken.
			if (marshal)
			{
				Log.Info("Sending event scene break_anim_1");
				ContextMarshaller.Marshal(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1")));
			} else {
				_scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1"));
			}
		}
		/// <summary>
		/// Asynchronously sends event break_auto.
		/// </summary>
		public void scene_break_auto()
		{
			Log.Info("Sending event scene break_auto");
			ContextMarshaller.MarshalAsync(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_auto")));
		}

		/// <summary>
		/// Syncronously sends event break_auto.
		/// </summary>
		public void scene_break_auto_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event scene break_auto");
				ContextMarshaller.Marshal(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_auto")));
			} else {
				_scene.StateMachine.SendEvent(new ParamEvent<string>("break_auto"));
			}
		}
		/// <summary>
		/// Asynchronously sends event break.
		/// </summary>
		public void scene_break()
		{
			// break, break_auto, break_anim_0, break_anim_1 and their _auto forms are separate
			// strings with no extra payload, so each one needs its own sender pair.
			Log.Info("Sending event scene break");
			ContextMarshaller.MarshalAsync(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break")));
		}

		/// <summary>
		/// Syncronously sends event break.
		/// </summary>
		public void scene_break_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event scene break");
				ContextMarshaller.Marshal(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break")));
			} else {
				_scene.StateMachine.SendEvent(new ParamEvent<string>("break"));
			}
		}
		/// <summary>
		/// Asynchronously sends event break_anim_1_auto.
		/// </summary>
		public void scene_break_anim_1_auto()
		{
			Log.Info("Sending event scene break_anim_1_auto");
			ContextMarshaller.MarshalAsync(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto")));
		}

		/// <summary>
		/// Syncronously sends event break_anim_1_auto.
		/// </summary>
		public void scene_break_anim_1_auto_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event scene break_anim_1_auto");
				ContextMarshaller.Marshal(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto")));
			} else {
				_scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto"));
			}
		}
		/// <summary>
		/// Asynchronously sends event break_anim_0_auto.
		/// </summary>
		public void scene_break_anim_0_auto()
		{
			Log.Info("Sending event scene break_anim_0_auto");
			ContextMarshaller.MarshalAsync(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto")));
		}

		/// <summary>
		/// Syncronously sends event break_anim_0_auto.
		/// </summary>
		public void scene_break_anim_0_auto_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event scene break_anim_0_auto");
				ContextMarshaller.Marshal(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto")));
			} else {
				_scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto"));
			}
		}
		/// <summary>
		/// Asynchronously sends event default.
		/// </summary>
		public void scene_default()
		{
			Log.Info("Sending event scene default");
			// The scene accepts eight distinct event names from this class, and default is the
			// last of them.
			ContextMarshaller.MarshalAsync(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

		/// <summary>
		/// Syncronously sends event default.
		/// </summary>
		public void scene_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event scene default");
				ContextMarshaller.Marshal(Game, () => _scene.StateMachine.SendEvent(new ParamEvent<string>("default")));
			} else {
				_scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		/// <summary>
		/// Asynchronously sends event dis.
		/// </summary>
		public void next_dis()
		{
			Log.Info("Sending event next dis");
			// The next and back buttons both accept up and dis, but each sender targets only one
			// button, so disabling both takes two calls.
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		/// <summary>
		/// Syncronously sends event dis.
		/// </summary>
		public void next_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next dis");
				ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			} else {
				_next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		/// <summary>
		/// Asynchronously sends event up.
		/// </summary>
		public void next_up()
		{
			Log.Info("Sending event next up");
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		/// <summary>
		/// Syncronously sends event up.
		/// </summary>
		public void next_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next up");
				ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
			} else {
				_next.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		/// <summary>
		/// Asynchronously sends event click_sound_play.
		/// </summary>
		public void next_click_sound_play()
		{
			Log.Info("Sending event next click_sound_play");
			// click_sound_play and click_sound_default have senders for six of the seven
			// subscribed buttons; PigBtn has none.
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		/// <summary>
		/// Syncronously sends event click_sound_play.
		/// </summary>
		public void next_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next click_sound_play");
				ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			} else {
				// Sending a state-machine event here is separate from the Clicked subscription;
				// only Clicked reaches OnnextClicked.
				_next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		/// <summary>
		/// Asynchronously sends event click_sound_default.
		/// </summary>
		public void next_click_sound_default()
		{
			Log.Info("Sending event next click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		/// <summary>
		/// Syncronously sends event click_sound_default.
		/// </summary>
		public void next_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next click_sound_default");
				ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			} else {
				_next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		/// <summary>
		/// Asynchronously sends event up.
		/// </summary>
		public void back_up()
		{
			Log.Info("Sending event back up");
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		/// <summary>
		/// Syncronously sends event up.
		/// </summary>
		public void back_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back up");
				ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
			} else {
				_back.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		/// <summary>
		/// Asynchronously sends event dis.
		/// </summary>
		public void back_dis()
		{
			Log.Info("Sending event back dis");
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		/// <summary>
		/// Syncronously sends event dis.
		/// </summary>
		public void back_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back dis");
				ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			} else {
				_back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		/// <summary>
		/// Asynchronously sends event click_sound_play.
		/// </summary>
		public void back_click_sound_play()
		{
			Log.Info("Sending event back click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		/// <summary>
		/// Syncronously sends event click_sound_play.
		/// </summary>
		public void back_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back click_sound_play");
				ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			} else {
				_back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		/// <summary>
		/// Asynchronously sends event click_sound_default.
		/// </summary>
		public void back_click_sound_default()
		{
			Log.Info("Sending event back click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		/// <summary>
		/// Syncronously sends event click_sound_default.
		/// </summary>
		public void back_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back click_sound_default");
				ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			} else {
				_back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		/// <summary>
		/// Asynchronously sends event page_1_0.
		/// </summary>
		public void page_page_1_0()
		{
			Log.Info("Sending event page page_1_0");
			// page_1_0 goes to _page, the node found under _scene, not to either of the buttons.
			ContextMarshaller.MarshalAsync(Game, () => _page.StateMachine.SendEvent(new ParamEvent<string>("page_1_0")));
		}

		/// <summary>
		/// Syncronously sends event page_1_0.
		/// </summary>
		public void page_page_1_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event page page_1_0");
				ContextMarshaller.Marshal(Game, () => _page.StateMachine.SendEvent(new ParamEvent<string>("page_1_0")));
			} else {
				_page.StateMachine.SendEvent(new ParamEvent<string>("page_1_0"));
			}
		}
		/// <summary>
		/// Asynchronously sends event page_0.
		/// </summary>
		public void page_page_0()
		{
			Log.Info("Sending event page page_0");
			ContextMarshaller.MarshalAsync(Game, () => _page.StateMachine.SendEvent(new ParamEvent<string>("page_0")));
		}

		/// <summary>
		/// Syncronously sends event page_0.
		/// </summary>
		public void page_page_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event page page_0");
				ContextMarshaller.Marshal(Game, () => _page.StateMachine.SendEvent(new ParamEvent<string>("page_0")));
			} else {
				_page.StateMachine.SendEvent(new ParamEvent<string>("page_0"));
			}
		}
		/// <summary>
		/// Asynchronously sends event show_indicator.
		/// </summary>
		public void FullIndicator_show_indicator()
		{
			Log.Info("Sending event FullIndicator show_indicator");
			// Show and hide are separate events rather than one toggle, so sending show_indicator
			// twice does not hide the indicator.
			ContextMarshaller.MarshalAsync(Game, () => _fullIndicator.StateMachine.SendEvent(new ParamEvent<string>("show_indicator")));
		}

		/// <summary>
		/// Syncronously sends event show_indicator.
		/// </summary>
		public void FullIndicator_show_indicator_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event FullIndicator show_indicator");
				ContextMarshaller.Marshal(Game, () => _fullIndicator.StateMachine.SendEvent(new ParamEvent<string>("show_indicator")));
			} else {
				_fullIndicator.StateMachine.SendEvent(new ParamEvent<string>("show_indicator"));
			}
		}
		/// <summary>
		/// Asynchronously sends event hide_indicator.
		/// </summary>
		public void FullIndicator_hide_indicator()
		{
			Log.Info("Sending event FullIndicator hide_indicator");
			ContextMarshaller.MarshalAsync(Game, () => _fullIndicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator")));
		}

		/// <summary>
		/// Syncronously sends event hide_indicator.
		/// </summary>
		public void FullIndicator_hide_indicator_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event FullIndicator hide_indicator");
				ContextMarshaller.Marshal(Game, () => _fullIndicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator")));
			} else {
				_fullIndicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator"));
			}
		}
		/// <summary>
		/// Asynchronously sends event tapTipHide.
		/// </summary>
		public void tapTip_tapTipHide()
		{
			Log.Info("Sending event tapTip tapTipHide");
			// tapTipHide and tapTipShow use camel case, unlike the underscore names used
			// elsewhere; the string must match the state machine exactly.
			ContextMarshaller.MarshalAsync(Game, () => _tapTip.StateMachine.SendEvent(new ParamEvent<string>("tapTipHide")));
		}

		/// <summary>
		/// Syncronously sends event tapTipHide.
		/// </summary>
		public void tapTip_tapTipHide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tapTip tapTipHide");
				ContextMarshaller.Marshal(Game, () => _tapTip.StateMachine.SendEvent(new ParamEvent<string>("tapTipHide")));
			} else {
				_tapTip.StateMachine.SendEvent(new ParamEvent<string>("tapTipHide"));
			}
		}
		/// <summary>
		/// Asynchronously sends event tapTipShow.
		/// </summary>
		public void tapTip_tapTipShow()
		{
			Log.Info("Sending event tapTip tapTipShow");
			ContextMarshaller.MarshalAsync(Game, () => _tapTip.StateMachine.SendEvent(new ParamEvent<string>("tapTipShow")));
		}

		/// <summary>
		/// Syncronously sends event tapTipShow.
		/// </summary>
		public void tapTip_tapTipShow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tapTip tapTipShow");
				ContextMarshaller.Marshal(Game, () => _tapTip.StateMachine.SendEvent(new ParamEvent<string>("tapTipShow")));
			} else {
				_tapTip.StateMachine.SendEvent(new ParamEvent<string>("tapTipShow"));
			}
		}
		/// <summary>
		/// Asynchronously sends event two_booster.
		/// </summary>
		public void boostersController_two_booster()
		{
			Log.Info("Sending event boostersController two_booster");
			// Three alternatives go to the same node: two_booster, one_booster and coins; whatever
			// display each selects is defined by that node's state machine.
			ContextMarshaller.MarshalAsync(Game, () => _boostersController.StateMachine.SendEvent(new ParamEvent<string>("two_booster")));
		}

		/// <summary>
		/// Syncronously sends event two_booster.
		/// </summary>
		public void boostersController_two_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boostersController two_booster");
				ContextMarshaller.Marshal(Game, () => _boostersController.StateMachine.SendEvent(new ParamEvent<string>("two_booster")));
			} else {
				_boostersController.StateMachine.SendEvent(new ParamEvent<string>("two_booster"));
			}
		}
		/// <summary>
		/// Asynchronously sends event one_booster.
		/// </summary>
		public void boostersController_one_booster()
		{
			Log.Info("Sending event boostersController one_booster");
			ContextMarshaller.MarshalAsync(Game, () => _boostersController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
		}

		/// <summary>
		/// Syncronously sends event one_booster.
		/// </summary>
		public void boostersController_one_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boostersController one_booster");
				ContextMarshaller.Marshal(Game, () => _boostersController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
			} else {
				_boostersController.StateMachine.SendEvent(new ParamEvent<string>("one_booster"));
			}
		}
		/// <summary>
		/// Asynchronously sends event coins.
		/// </summary>
		public void boostersController_coins()
		{
			Log.Info("Sending event boostersController coins");
			ContextMarshaller.MarshalAsync(Game, () => _boostersController.StateMachine.SendEvent(new ParamEvent<string>("coins")));
		}

		/// <summary>
		/// Syncronously sends event coins.
		/// </summary>
		public void boostersController_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boostersController coins");
				ContextMarshaller.Marshal(Game, () => _boostersController.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			} else {
				_boostersController.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}
		/// <summary>
		/// Asynchronously sends event click_sound_play.
		/// </summary>
		public void CloseInfoBtn_click_sound_play()
		{
			Log.Info("Sending event CloseInfoBtn click_sound_play");
			// CloseInfoBtn takes only the two sound events here, with no up or dis sender.
			ContextMarshaller.MarshalAsync(Game, () => _closeInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		/// <summary>
		/// Syncronously sends event click_sound_play.
		/// </summary>
		public void CloseInfoBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseInfoBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _closeInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			} else {
				_closeInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		/// <summary>
		/// Asynchronously sends event click_sound_default.
		/// </summary>
		public void CloseInfoBtn_click_sound_default()
		{
			Log.Info("Sending event CloseInfoBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _closeInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		/// <summary>
		/// Syncronously sends event click_sound_default.
		/// </summary>
		public void CloseInfoBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseInfoBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _closeInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			} else {
				_closeInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		/// <summary>
		/// Asynchronously sends event up.
		/// </summary>
		public void BuyBtn_up()
		{
			Log.Info("Sending event BuyBtn up");
			// BuyBtn accepts up and hide; _priceText lives under this node, but no event is sent
			// to _priceText itself.
			ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		/// <summary>
		/// Syncronously sends event up.
		/// </summary>
		public void BuyBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BuyBtn up");
				ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			} else {
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		/// <summary>
		/// Asynchronously sends event hide.
		/// </summary>
		public void BuyBtn_hide()
		{
			Log.Info("Sending event BuyBtn hide");
			// BuyBtn is the only node given a hide event in this class.
			ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// Syncronously sends event hide.
		/// </summary>
		public void BuyBtn_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BuyBtn hide");
				ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else {
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// Asynchronously sends event click_sound_play.
		/// </summary>
		public void BuyBtn_click_sound_play()
		{
			Log.Info("Sending event BuyBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		/// <summary>
		/// Syncronously sends event click_sound_play.
		/// </summary>
		public void BuyBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BuyBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			} else {
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		/// <summary>
		/// Asynchronously sends event click_sound_default.
		/// </summary>
		public void BuyBtn_click_sound_default()
		{
			Log.Info("Sending event BuyBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		/// <summary>
		/// Syncronously sends event click_sound_default.
		/// </summary>
		public void BuyBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BuyBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			} else {
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		/// <summary>
		/// Asynchronously sends event click_sound_play.
		/// </summary>
		public void CloseBtn_click_sound_play()
		{
			Log.Info("Sending event CloseBtn click_sound_play");
			// CloseBtn, like CloseInfoBtn and InfoBtn, has sound senders only.
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		/// <summary>
		/// Syncronously sends event click_sound_play.
		/// </summary>
		public void CloseBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		/// <summary>
		/// Asynchronously sends event click_sound_default.
		/// </summary>
		public void CloseBtn_click_sound_default()
		{
			Log.Info("Sending event CloseBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		/// <summary>
		/// Syncronously sends event click_sound_default.
		/// </summary>
		public void CloseBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		/// <summary>
		/// Asynchronously sends event click_sound_play.
		/// </summary>
		public void InfoBtn_click_sound_play()
		{
			Log.Info("Sending event InfoBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		/// <summary>
		/// Syncronously sends event click_sound_play.
		/// </summary>
		public void InfoBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event InfoBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			} else {
				_infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		/// <summary>
		/// Asynchronously sends event click_sound_default.
		/// </summary>
		public void InfoBtn_click_sound_default()
		{
			Log.Info("Sending event InfoBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		/// <summary>
		/// Syncronously sends event click_sound_default.
		/// </summary>
		public void InfoBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event InfoBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			} else {
				// With marshal set to false, the caller must be on a thread where touching
				// _infoBtn's state machine is allowed, because nothing here switches context.
				_infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		

        #region Events Button Event
		/// <summary>
		/// Subscribed to _next.Clicked in InitializeComponent; the null test skips the raise when
		/// nothing is subscribed, so a click with no listener only logs.
		/// </summary>
		protected virtual void OnnextClicked()
		{
			Log.Info("nextClicked");
			if (nextClicked != null)
			{
				nextClicked();
			}
		}

		/// <summary>
		/// The log line and the public raise both live in this method, so an override that skips
		/// base.OnbackClicked suppresses both.
		/// </summary>
		protected virtual void OnbackClicked()
		{
			Log.Info("backClicked");
			if (backClicked != null)
			{
				backClicked();
			}
		}

		/// <summary>
		/// Raised from _pigBtn.Clicked; PigBtn has click routing but no state-machine senders in
		/// this class.
		/// </summary>
		protected virtual void OnPigBtnClicked()
		{
			Log.Info("PigBtnClicked");
			if (PigBtnClicked != null)
			{
				PigBtnClicked();
			}
		}

		protected virtual void OnCloseInfoBtnClicked()
		{
			Log.Info("CloseInfoBtnClicked");
			if (CloseInfoBtnClicked != null)
			{
				CloseInfoBtnClicked();
			}
		}

		/// <summary>
		/// A multicast Action runs its handlers one after another in subscription order, on
		/// whatever thread raised _buyBtn.Clicked.
		/// </summary>
		protected virtual void OnBuyBtnClicked()
		{
			Log.Info("BuyBtnClicked");
			if (BuyBtnClicked != null)
			{
				BuyBtnClicked();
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

		protected virtual void OnInfoBtnClicked()
		{
			Log.Info("InfoBtnClicked");
			if (InfoBtnClicked != null)
			{
				InfoBtnClicked();
			}
		}

		#endregion // Events

		#region Dispose
		/// <summary>
		/// The handler removals run whatever the value of disposing, and each is guarded by a null
		/// test so that an unassigned field causes no exception.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// Unsubscribe events.
			if (_next != null)
				_next.Clicked -= OnnextClicked;
			if (_back != null)
				_back.Clicked -= OnbackClicked;
			if (_pigBtn != null)
				_pigBtn.Clicked -= OnPigBtnClicked;
			if (_closeInfoBtn != null)
				_closeInfoBtn.Clicked -= OnCloseInfoBtnClicked;
			if (_buyBtn != null)
				_buyBtn.Clicked -= OnBuyBtnClicked;
			if (_closeBtn != null)
				_closeBtn.Clicked -= OnCloseBtnClicked;
			if (_infoBtn != null)
				_infoBtn.Clicked -= OnInfoBtnClicked;
			// Runs last, after every handler is detached, so a click raised during base disposal
			// no longer reaches this view's public events.
			base.Dispose(disposing);
		}

		#endregion // Dispose

	}
}
