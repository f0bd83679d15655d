/*
 * Wraps a loaded scene tree in a view node that exposes a fixed set of named children and relays
 * button clicks and state-machine events. The constructor attaches the given root as a child, then
 * resolves each named node with BfSearch, throwing ViewVerificationException at the first one that
 * is absent. Only after every lookup succeeds does it subscribe to the Clicked events of the four
 * buttons, which reach callers through protected virtual On...Clicked methods that raise public
 * Action events. Each remaining public method sends one fixed string as a ParamEvent to one node's
 * StateMachine, either through ContextMarshaller with Game or directly. Dispose removes the click
 * subscriptions before the base cleanup.
 */
namespace Solrivex.BaseViews {
	using System;
	using Pulse;
	using Pulse.Scene;
	using Pulse.Components;
	using Pulse.Events;
	using Pulse.Input;
	using Solrivex.Common.View;
	using MetroLog;



	/// <summary>
	/// Derives from Node, so the view is itself a scene node; the loaded tree passed to the
	/// constructor becomes its child rather than being replaced.
	/// </summary>
	public class LobbyModesHighRollerGamesViewBase : Node {
		/// <summary>
		/// Static, so one logger named after the class is shared by every instance; lifecycle calls
		/// log at Trace, while sent events and clicks log at Info.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LobbyModesHighRollerGamesViewBase");
		/// <summary>
		/// Set first in InitializeComponent because every lookup except the five text nodes
		/// searches from it; exposed as SceneRoot.
		/// </summary>
		protected Node _root;
		protected ButtonNode _backToLobbyBtn;
		protected ButtonNode _leaderboardBtn;
		/// <summary>
		/// Serves both as a resolved node in its own right and as the search scope for the five
		/// winLineTxt text nodes.
		/// </summary>
		protected Node _jpPanel;
		/// <summary>
		/// The five text nodes are looked up from _jpPanel rather than from _root, so each one must
		/// sit under the panel node in the loaded tree.
		/// </summary>
		protected TtfTextNode _winLineTxt4;
		protected TtfTextNode _winLineTxt3;
		protected TtfTextNode _winLineTxt2;
		protected TtfTextNode _winLineTxt1;
		protected TtfTextNode _winLineTxt0;
		protected Node _topPanelContainer;
		protected Node _inboxContainer;
		protected Node _treasureBoxPlaceLobby0;
		protected Node _pageIndicatorPlace;
		protected ButtonNode _scrollingRightBtn;
		protected ButtonNode _scrollingLeftBtn;
		/// <summary>
		/// Touch nodes, containers and place nodes are only resolved and exposed; this class
		/// neither hooks nor sends events to them.
		/// </summary>
		protected Node _touch2;
		protected Node _touch1;
		protected Node _gamesScrollingArea;
		/// <summary>
		/// Target of the bg_regular, bg_choose and bg_default events sent by the bg_states_ methods
		/// near the end of the class.
		/// </summary>
		protected Node _bg_states;

		/// <summary>
		/// Read-only getters over the fields; since the constructor runs InitializeComponent, a
		/// constructed instance has all of them non-null.
		/// </summary>
		public Node SceneRoot { get { return _root; }}
		public ButtonNode BackToLobbyBtn { get { return _backToLobbyBtn; }}
		public ButtonNode LeaderboardBtn { get { return _leaderboardBtn; }}
		public Node JpPanel { get { return _jpPanel; }}
		public TtfTextNode WinLineTxt4 { get { return _winLineTxt4; }}
		public TtfTextNode WinLineTxt3 { get { return _winLineTxt3; }}
		public TtfTextNode WinLineTxt2 { get { return _winLineTxt2; }}
		public TtfTextNode WinLineTxt1 { get { return _winLineTxt1; }}
		public TtfTextNode WinLineTxt0 { get { return _winLineTxt0; }}
		public Node TopPanelContainer { get { return _topPanelContainer; }}
		public Node InboxContainer { get { return _inboxContainer; }}
		public Node TreasureBoxPlaceLobby0 { get { return _treasureBoxPlaceLobby0; }}
		public Node PageIndicatorPlace { get { return _pageIndicatorPlace; }}
		public ButtonNode ScrollingRightBtn { get { return _scrollingRightBtn; }}
		public ButtonNode ScrollingLeftBtn { get { return _scrollingLeftBtn; }}
		public Node Touch2 { get { return _touch2; }}
		public Node Touch1 { get { return _touch1; }}
		public Node GamesScrollingArea { get { return _gamesScrollingArea; }}
		public Node Bg_states { get { return _bg_states; }}

		/// <summary>
		/// root is dereferenced for Game and ContentManager in the base call, so a null root fails
		/// there before any other step runs.
		/// </summary>
		public LobbyModesHighRollerGamesViewBase(Node root) : base( root.Game, root.ContentManager ) {
			Log.Trace("Constructor");
			// Copies the loaded tree's bounds so this wrapper node reports the same rectangle as
			// the content it holds.
			BoundingRect = root.BoundingRect;
			// The root is attached before verification, so it is already a child of this node if a
			// lookup below throws.
			AddChild( root );
			// Must come after AddChild and runs exactly once per instance, since it is private and
			// called only here.
			InitializeComponent( root );
		}

		/// <summary>
		/// Adds only a trace line; the base call keeps whatever initialization Node performs.
		/// </summary>
		protected override void OnInitialize() {
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Mirrors OnInitialize: a trace line, then the base behaviour.
		/// </summary>
		protected override void OnDeinitialize() {
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		private void InitializeComponent (Node root)
		{
			// Stored before any search because the following lookups go through _root.
			_root = root;
			// Each lookup is followed by a null check; for example, if no ButtonNode named
			// BackToLobbyBtn is found, the exception names _backToLobbyBtn, every later field
			// stays null and no click handler is attached.
			this._backToLobbyBtn = _root.BfSearch<ButtonNode>("BackToLobbyBtn");
			if (_backToLobbyBtn == null) throw new ViewVerificationException("Can not find field _backToLobbyBtn");			
			// The search string starts with a lowercase letter, unlike the LeaderboardBtn
			// property; the string passed here, not the property name, is what the tree must
			// contain.
			this._leaderboardBtn = _root.BfSearch<ButtonNode>("leaderboardBtn");
			if (_leaderboardBtn == null) throw new ViewVerificationException("Can not find field _leaderboardBtn");			
			// Must be resolved and checked before the five text lookups below, which call BfSearch
			// on _jpPanel; the throw stops them from running on a null panel.
			this._jpPanel = _root.BfSearch<Node>("jpPanel");
			if (_jpPanel == null) throw new ViewVerificationException("Can not find field _jpPanel");			
			// Searched from 4 down to 0, so if several are absent the exception reports
			// winLineTxt4's field first.
			this._winLineTxt4 = _jpPanel.BfSearch<TtfTextNode>("winLineTxt4");
			if (_winLineTxt4 == null) throw new ViewVerificationException("Can not find field _winLineTxt4");			
			this._winLineTxt3 = _jpPanel.BfSearch<TtfTextNode>("winLineTxt3");
			if (_winLineTxt3 == null) throw new ViewVerificationException("Can not find field _winLineTxt3");			
			this._winLineTxt2 = _jpPanel.BfSearch<TtfTextNode>("winLineTxt2");
			if (_winLineTxt2 == null) throw new ViewVerificationException("Can not find field _winLineTxt2");			
			this._winLineTxt1 = _jpPanel.BfSearch<TtfTextNode>("winLineTxt1");
			if (_winLineTxt1 == null) throw new ViewVerificationException("Can not find field _winLineTxt1");			
			this._winLineTxt0 = _jpPanel.BfSearch<TtfTextNode>("winLineTxt0");
			if (_winLineTxt0 == null) throw new ViewVerificationException("Can not find field _winLineTxt0");			
			// Searches return to _root for the remaining ten nodes, making eighteen verified
			// lookups in all.
			this._topPanelContainer = _root.BfSearch<Node>("TopPanelContainer");
			if (_topPanelContainer == null) throw new ViewVerificationException("Can not find field _topPanelContainer");			
			this._inboxContainer = _root.BfSearch<Node>("InboxContainer");
			if (_inboxContainer == null) throw new ViewVerificationException("Can not find field _inboxContainer");			
			this._treasureBoxPlaceLobby0 = _root.BfSearch<Node>("TreasureBoxPlaceLobby0");
			if (_treasureBoxPlaceLobby0 == null) throw new ViewVerificationException("Can not find field _treasureBoxPlaceLobby0");			
			this._pageIndicatorPlace = _root.BfSearch<Node>("PageIndicatorPlace");
			if (_pageIndicatorPlace == null) throw new ViewVerificationException("Can not find field _pageIndicatorPlace");			
			this._scrollingRightBtn = _root.BfSearch<ButtonNode>("ScrollingRightBtn");
			if (_scrollingRightBtn == null) throw new ViewVerificationException("Can not find field _scrollingRightBtn");			
			this._scrollingLeftBtn = _root.BfSearch<ButtonNode>("ScrollingLeftBtn");
			if (_scrollingLeftBtn == null) throw new ViewVerificationException("Can not find field _scrollingLeftBtn");			
			this._touch2 = _root.BfSearch<Node>("Touch2");
			if (_touch2 == null) throw new ViewVerificationException("Can not find field _touch2");			
			this._touch1 = _root.BfSearch<Node>("Touch1");
			if (_touch1 == null) throw new ViewVerificationException("Can not find field _touch1");			
			this._gamesScrollingArea = _root.BfSearch<Node>("GamesScrollingArea");
			if (_gamesScrollingArea == null) throw new ViewVerificationException("Can not find field _gamesScrollingArea");			
			// The last check; reaching the subscriptions below means every one of the eighteen
			// fields holds a node.
			this._bg_states = _root.BfSearch<Node>("bg_states");
			if (_bg_states == null) throw new ViewVerificationException("Can not find field _bg_states");			


			// Each of the four buttons is wired to its own protected virtual handler; Dispose
			// removes exactly these four subscriptions.
			_backToLobbyBtn.Clicked += OnBackToLobbyBtnClicked;
			_leaderboardBtn.Clicked += OnleaderboardBtnClicked;
			_scrollingRightBtn.Clicked += OnScrollingRightBtnClicked;
			_scrollingLeftBtn.Clicked += OnScrollingLeftBtnClicked;
		}


		/// <summary>
		/// Event that is fired when BackToLobbyBtn is clicked.
		/// </summary>
		public event Action BackToLobbyBtnClicked;

		
		/// <summary>
		/// Sends event BackToLobbyBtn hide.
		/// </summary>
		public void BackToLobbyBtn_hide() {
			// The log line is written immediately, even though the event itself is delivered
			// through the marshaller.
			Log.Info("Sending event BackToLobbyBtn hide");
			// The lambda captures this and reads _backToLobbyBtn when it runs, not when queued; a
			// new ParamEvent carrying "hide" is built per call.
			ContextMarshaller.MarshalAsync( Game, () => _backToLobbyBtn.StateMachine.SendEvent( new ParamEvent<string>( "hide" ) ) );
		}

		/// <summary>
		/// Sends event BackToLobbyBtn hide.
		/// </summary>
		public void BackToLobbyBtn_hide_Sync(bool marshal = true) {
			// marshal defaults to true, which routes the same send through
			// ContextMarshaller.Marshal instead of MarshalAsync.
			if (marshal) {
				Log.Info("Sending event BackToLobbyBtn hide");
				ContextMarshaller.Marshal( Game, () => _backToLobbyBtn.StateMachine.SendEvent( new ParamEvent<string>( "hide" ) ) );
			} else {
				// With marshal false the event is sent straight from the caller, bypassing
				// ContextMarshaller and skipping the Info log line.
				_backToLobbyBtn.StateMachine.SendEvent( new ParamEvent<string>( "hide" ) );
			}
		}
		
		/// <summary>
		/// Sends event BackToLobbyBtn up.
		/// </summary>
		public void BackToLobbyBtn_up() {
			// Same pattern as the hide pair, sending "up" to the back button's state machine.
			Log.Info("Sending event BackToLobbyBtn up");
			ContextMarshaller.MarshalAsync( Game, () => _backToLobbyBtn.StateMachine.SendEvent( new ParamEvent<string>( "up" ) ) );
		}

		/// <summary>
		/// Sends event BackToLobbyBtn up.
		/// </summary>
		public void BackToLobbyBtn_up_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event BackToLobbyBtn up");
				ContextMarshaller.Marshal( Game, () => _backToLobbyBtn.StateMachine.SendEvent( new ParamEvent<string>( "up" ) ) );
			} else {
				_backToLobbyBtn.StateMachine.SendEvent( new ParamEvent<string>( "up" ) );
			}
		}
		

		/// <summary>
		/// Event that is fired when leaderboardBtn is clicked.
		/// </summary>
		public event Action leaderboardBtnClicked;

		
		/// <summary>
		/// Sends event leaderboardBtn click_sound_play.
		/// </summary>
		public void leaderboardBtn_click_sound_play() {
			// Both leaderboard methods target the same state machine; which of click_sound_play or
			// click_sound_default has an effect depends on that machine's definitions, not on this
			// class.
			Log.Info("Sending event leaderboardBtn click_sound_play");
			ContextMarshaller.MarshalAsync( Game, () => _leaderboardBtn.StateMachine.SendEvent( new ParamEvent<string>( "click_sound_play" ) ) );
		}

		/// <summary>
		/// Sends event leaderboardBtn click_sound_play.
		/// </summary>
		public void leaderboardBtn_click_sound_play_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event leaderboardBtn click_sound_play");
				ContextMarshaller.Marshal( Game, () => _leaderboardBtn.StateMachine.SendEvent( new ParamEvent<string>( "click_sound_play" ) ) );
			} else {
				_leaderboardBtn.StateMachine.SendEvent( new ParamEvent<string>( "click_sound_play" ) );
			}
		}
		
		/// <summary>
		/// Sends event leaderboardBtn click_sound_default.
		/// </summary>
		public void leaderboardBtn_click_sound_default() {
			// Differs from the method above only in the event string.
			Log.Info("Sending event leaderboardBtn click_sound_default");
			ContextMarshaller.MarshalAsync( Game, () => _leaderboardBtn.StateMachine.SendEvent( new ParamEvent<string>( "click_sound_default" ) ) );
		}

		/// <summary>
		/// Sends event leaderboardBtn click_sound_default.
		/// </summary>
		public void leaderboardBtn_click_sound_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event leaderboardBtn click_sound_default");
				ContextMarshaller.Marshal( Game, () => _leaderboardBtn.StateMachine.SendEvent( new ParamEvent<string>( "click_sound_default" ) ) );
			} else {
				_leaderboardBtn.StateMachine.SendEvent( new ParamEvent<string>( "click_sound_default" ) );
			}
		}
		
		/// <summary>
		/// Sends event jpPanel jpPanel_hide.
		/// </summary>
		public void jpPanel_jpPanel_hide() {
			// Sent to the panel node itself, not to the text nodes found under it.
			Log.Info("Sending event jpPanel jpPanel_hide");
			ContextMarshaller.MarshalAsync( Game, () => _jpPanel.StateMachine.SendEvent( new ParamEvent<string>( "jpPanel_hide" ) ) );
		}

		/// <summary>
		/// Sends event jpPanel jpPanel_hide.
		/// </summary>
		public void jpPanel_jpPanel_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event jpPanel jpPanel_hide");
				ContextMarshaller.Marshal( Game, () => _jpPanel.StateMachine.SendEvent( new ParamEvent<string>( "jpPanel_hide" ) ) );
			} else {
				_jpPanel.StateMachine.SendEvent( new ParamEvent<string>( "jpPanel_hide" ) );
			}
		}
		
		/// <summary>
		/// Sends event jpPanel jpPanel_show.
		/// </summary>
		public void jpPanel_jpPanel_show() {
			// Counterpart of jpPanel_hide, sending jpPanel_show to the same panel state machine.
			Log.Info("Sending event jpPanel jpPanel_show");
			ContextMarshaller.MarshalAsync( Game, () => _jpPanel.StateMachine.SendEvent( new ParamEvent<string>( "jpPanel_show" ) ) );
		}

		/// <summary>
		/// Sends event jpPanel jpPanel_show.
		/// </summary>
		public void jpPanel_jpPanel_show_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event jpPanel jpPanel_show");
				ContextMarshaller.Marshal( Game, () => _jpPanel.StateMachine.SendEvent( new ParamEvent<string>( "jpPanel_show" ) ) );
			} else {
				_jpPanel.StateMachine.SendEvent( new ParamEvent<string>( "jpPanel_show" ) );
			}
		}
		

		/// <summary>
		/// Event that is fired when ScrollingRightBtn is clicked.
		/// </summary>
		public event Action ScrollingRightBtnClicked;

		
		/// <summary>
		/// Sends event ScrollingRightBtn dis.
		/// </summary>
		public void ScrollingRightBtn_dis() {
			// dis is sent only to the two scrolling buttons; the back and leaderboard buttons have
			// no such method here.
			Log.Info("Sending event ScrollingRightBtn dis");
			ContextMarshaller.MarshalAsync( Game, () => _scrollingRightBtn.StateMachine.SendEvent( new ParamEvent<string>( "dis" ) ) );
		}

		/// <summary>
		/// Sends event ScrollingRightBtn dis.
		/// </summary>
		public void ScrollingRightBtn_dis_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event ScrollingRightBtn dis");
				ContextMarshaller.Marshal( Game, () => _scrollingRightBtn.StateMachine.SendEvent( new ParamEvent<string>( "dis" ) ) );
			} else {
				_scrollingRightBtn.StateMachine.SendEvent( new ParamEvent<string>( "dis" ) );
			}
		}
		
		/// <summary>
		/// Sends event ScrollingRightBtn up.
		/// </summary>
		public void ScrollingRightBtn_up() {
			// up is also sent to the back button, but each button's state machine receives its own
			// copy.
			Log.Info("Sending event ScrollingRightBtn up");
			ContextMarshaller.MarshalAsync( Game, () => _scrollingRightBtn.StateMachine.SendEvent( new ParamEvent<string>( "up" ) ) );
		}

		/// <summary>
		/// Sends event ScrollingRightBtn up.
		/// </summary>
		public void ScrollingRightBtn_up_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event ScrollingRightBtn up");
				ContextMarshaller.Marshal( Game, () => _scrollingRightBtn.StateMachine.SendEvent( new ParamEvent<string>( "up" ) ) );
			} else {
				_scrollingRightBtn.StateMachine.SendEvent( new ParamEvent<string>( "up" ) );
			}
		}
		
		/// <summary>
		/// Sends event ScrollingRightBtn click_sound_play.
		/// </summary>
		public void ScrollingRightBtn_click_sound_play() {
			// Same click sound strings as the leaderboard button, delivered to the right scrolling
			// button's state machine.
			Log.Info("Sending event ScrollingRightBtn click_sound_play");
			ContextMarshaller.MarshalAsync( Game, () => _scrollingRightBtn.StateMachine.SendEvent( new ParamEvent<string>( "click_sound_play" ) ) );
		}

		/// <summary>
		/// Sends event ScrollingRightBtn click_sound_play.
		/// </summary>
		public void ScrollingRightBtn_click_sound_play_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event ScrollingRightBtn click_sound_play");
				ContextMarshaller.Marshal( Game, () => _scrollingRightBtn.StateMachine.SendEvent( new ParamEvent<string>( "click_sound_play" ) ) );
			} else {
				_scrollingRightBtn.StateMachine.SendEvent( new ParamEvent<string>( "click_sound_play" ) );
			}
		}
		
		/// <summary>
		/// Sends event ScrollingRightBtn click_sound_default.
		/// </summary>
		public void ScrollingRightBtn_click_sound_default() {
			Log.Info("Sending event ScrollingRightBtn click_sound_default");
			ContextMarshaller.MarshalAsync( Game, () => _scrollingRightBtn.StateMachine.SendEvent( new ParamEvent<string>( "click_sound_default" ) ) );
		}

		/// <summary>
		/// Sends event ScrollingRightBtn click_sound_default.
		/// </summary>
		public void ScrollingRightBtn_click_sound_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event ScrollingRightBtn click_sound_default");
				ContextMarshaller.Marshal( Game, () => _scrollingRightBtn.StateMachine.SendEvent( new ParamEvent<string>( "click_sound_default" ) ) );
			} else {
				_scrollingRightBtn.StateMachine.SendEvent( new ParamEvent<string>( "click_sound_default" ) );
			}
		}
		

		/// <summary>
		/// Event that is fired when ScrollingLeftBtn is clicked.
		/// </summary>
		public event Action ScrollingLeftBtnClicked;

		
		/// <summary>
		/// Sends event ScrollingLeftBtn dis.
		/// </summary>
		public void ScrollingLeftBtn_dis() {
			// The left scrolling methods mirror the right ones string for string, differing only
			// in the target field.
			Log.Info("Sending event ScrollingLeftBtn dis");
			ContextMarshaller.MarshalAsync( Game, () => _scrollingLeftBtn.StateMachine.SendEvent( new ParamEvent<string>( "dis" ) ) );
		}

		/// <summary>
		/// Sends event ScrollingLeftBtn dis.
		/// </summary>
		public void ScrollingLeftBtn_dis_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event ScrollingLeftBtn dis");
				ContextMarshaller.Marshal( Game, () => _scrollingLeftBtn.StateMachine.SendEvent( new ParamEvent<string>( "dis" ) ) );
			} else {
				_scrollingLeftBtn.StateMachine.SendEvent( new ParamEvent<string>( "dis" ) );
			}
		}
		
		/// <summary>
		/// Sends event ScrollingLeftBtn up.
		/// </summary>
		public void ScrollingLeftBtn_up() {
			Log.Info("Sending event ScrollingLeftBtn up");
			ContextMarshaller.MarshalAsync( Game, () => _scrollingLeftBtn.StateMachine.SendEvent( new ParamEvent<string>( "up" ) ) );
		}

		/// <summary>
		/// Sends event ScrollingLeftBtn up.
		/// </summary>
		public void ScrollingLeftBtn_up_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event ScrollingLeftBtn up");
				ContextMarshaller.Marshal( Game, () => _scrollingLeftBtn.StateMachine.SendEvent( new ParamEvent<string>( "up" ) ) );
			} else {
				_scrollingLeftBtn.StateMachine.SendEvent( new ParamEvent<string>( "up" ) );
			}
		}
		
		/// <summary>
		/// Sends event ScrollingLeftBtn click_sound_play.
		/// </summary>
		public void ScrollingLeftBtn_click_sound_play() {
			// Uses the left button's state machine; the right button is unaffected.
			Log.Info("Sending event ScrollingLeftBtn click_sound_play");
			ContextMarshaller.MarshalAsync( Game, () => _scrollingLeftBtn.StateMachine.SendEvent( new ParamEvent<string>( "click_sound_play" ) ) );
		}

		/// <summary>
		/// Sends event ScrollingLeftBtn click_sound_play.
		/// </summary>
		public void ScrollingLeftBtn_click_sound_play_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event ScrollingLeftBtn click_sound_play");
				ContextMarshaller.Marshal( Game, () => _scrollingLeftBtn.StateMachine.SendEvent( new ParamEvent<string>( "click_sound_play" ) ) );
			} else {
				_scrollingLeftBtn.StateMachine.SendEvent( new ParamEvent<string>( "click_sound_play" ) );
			}
		}
		
		/// <summary>
		/// Sends event ScrollingLeftBtn click_sound_default.
		/// </summary>
		public void ScrollingLeftBtn_click_sound_default() {
			Log.Info("Sending event ScrollingLeftBtn click_sound_default");
			ContextMarshaller.MarshalAsync( Game, () => _scrollingLeftBtn.StateMachine.SendEvent( new ParamEvent<string>( "click_sound_default" ) ) );
		}

		/// <summary>
		/// Sends event ScrollingLeftBtn click_sound_default.
		/// </summary>
		public void ScrollingLeftBtn_click_sound_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event ScrollingLeftBtn click_sound_default");
				ContextMarshaller.Marshal( Game, () => _scrollingLeftBtn.StateMachine.SendEvent( new ParamEvent<string>( "click_sound_default" ) ) );
			} else {
				_scrollingLeftBtn.StateMachine.SendEvent( new ParamEvent<string>( "click_sound_default" ) );
			}
		}
		
		/// <summary>
		/// Sends event bg_states bg_regular.
		/// </summary>
		public void bg_states_bg_regular() {
			// bg_states accepts three strings from this class: bg_regular, bg_choose and
			// bg_default, each with an async and a _Sync form.
			Log.Info("Sending event bg_states bg_regular");
			ContextMarshaller.MarshalAsync( Game, () => _bg_states.StateMachine.SendEvent( new ParamEvent<string>( "bg_regular" ) ) );
		}

		/// <summary>
		/// Sends event bg_states bg_regular.
		/// </summary>
		public void bg_states_bg_regular_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event bg_states bg_regular");
				ContextMarshaller.Marshal( Game, () => _bg_states.StateMachine.SendEvent( new ParamEvent<string>( "bg_regular" ) ) );
			} else {
				_bg_states.StateMachine.SendEvent( new ParamEvent<string>( "bg_regular" ) );
			}
		}
		
		/// <summary>
		/// Sends event bg_states bg_choose.
		/// </summary>
		public void bg_states_bg_choose() {
			// Same dispatch as bg_regular, with bg_choose as the payload.
			Log.Info("Sending event bg_states bg_choose");
			ContextMarshaller.MarshalAsync( Game, () => _bg_states.StateMachine.SendEvent( new ParamEvent<string>( "bg_choose" ) ) );
		}

		/// <summary>
		/// Sends event bg_states bg_choose.
		/// </summary>
		public void bg_states_bg_choose_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event bg_states bg_choose");
				ContextMarshaller.Marshal( Game, () => _bg_states.StateMachine.SendEvent( new ParamEvent<string>( "bg_choose" ) ) );
			} else {
				_bg_states.StateMachine.SendEvent( new ParamEvent<string>( "bg_choose" ) );
			}
		}
		
		/// <summary>
		/// Sends event bg_states bg_default.
		/// </summary>
		public void bg_states_bg_default() {
			// Last of the event senders; bg_default goes to the same bg_states node.
			Log.Info("Sending event bg_states bg_default");
			ContextMarshaller.MarshalAsync( Game, () => _bg_states.StateMachine.SendEvent( new ParamEvent<string>( "bg_default" ) ) );
		}

		/// <summary>
		/// Sends event bg_states bg_default.
		/// </summary>
		public void bg_states_bg_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event bg_states bg_default");
				ContextMarshaller.Marshal( Game, () => _bg_states.StateMachine.SendEvent( new ParamEvent<string>( "bg_default" ) ) );
			} else {
				_bg_states.StateMachine.SendEvent( new ParamEvent<string>( "bg_default" ) );
			}
		}
		


		/// <summary>
		/// Method that is called when BackToLobbyBtn is clicked.
		/// </summary>
		protected virtual void OnBackToLobbyBtnClicked() {
			Log.Info("BackToLobbyBtnClicked");
			if (BackToLobbyBtnClicked != null) {
				BackToLobbyBtnClicked();
			}
		}

		/// <summary>
		/// Method that is called when leaderboardBtn is clicked.
		/// </summary>
		protected virtual void OnleaderboardBtnClicked() {
			Log.Info("leaderboardBtnClicked");
			if (leaderboardBtnClicked != null) {
				leaderboardBtnClicked();
			}
		}

		/// <summary>
		/// Method that is called when ScrollingRightBtn is clicked.
		/// </summary>
		protected virtual void OnScrollingRightBtnClicked() {
			Log.Info("ScrollingRightBtnClicked");
			if (ScrollingRightBtnClicked != null) {
				ScrollingRightBtnClicked();
			}
		}

		/// <summary>
		/// Method that is called when ScrollingLeftBtn is clicked.
		/// </summary>
		protected virtual void OnScrollingLeftBtnClicked() {
			Log.Info("ScrollingLeftBtnClicked");
			if (ScrollingLeftBtnClicked != null) {
				ScrollingLeftBtnClicked();
			}
		}

		
		/// <summary>
		/// The null checks cover an instance whose lookups threw partway, leaving later button
		/// fields unassigned.
		/// </summary>
		protected override void Dispose(bool disposing) {
			Log.Trace("Dispose");
			if (_backToLobbyBtn != null) _backToLobbyBtn.Clicked -= OnBackToLobbyBtnClicked;
			if (_leaderboardBtn != null) _leaderboardBtn.Clicked -= OnleaderboardBtnClicked;
			if (_scrollingRightBtn != null) _scrollingRightBtn.Clicked -= OnScrollingRightBtnClicked;
			if (_scrollingLeftBtn != null) _scrollingLeftBtn.Clicked -= OnScrollingLeftBtnClicked;
			// Called after the unsubscriptions so the buttons no longer reference this view's
			// handlers when base cleanup runs.
			base.Dispose(disposing);
		}			
	}
}
