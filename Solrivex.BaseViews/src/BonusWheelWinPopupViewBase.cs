/*
 * Wraps a loaded scene subtree for a bonus-wheel win popup. The constructor adopts the given root
 * node, and InitializeComponent turns each named descendant into a typed field, throwing
 * ViewVerificationException at the first one it cannot find. Each public method pair sends one
 * fixed string event to one node's StateMachine: the plain form goes through
 * ContextMarshaller.MarshalAsync, and the _Sync form goes through ContextMarshaller.Marshal or,
 * with marshal false, calls the state machine directly. Clicks from the share checkbox and the
 * collect button pass through protected virtual handlers to the public ShareChbClicked and
 * CollectBtnClicked events, and Dispose detaches those two subscriptions.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews {
	/// <summary>
	/// A Node that hosts the popup's scene tree as its only child added here. Subclasses get every
	/// resolved node through the protected fields. No method here sends events to several nodes at
	/// once. To show one win kind, a caller sends the matching event (for example "mega") to
	/// winPanel, wheel, glowBg, bg_states, infoPanel and FSWheelStates one by one, in whatever
	/// order the scene needs.
	/// </summary>
	public class BonusWheelWinPopupViewBase: Node {
		/// <summary>
		/// One static logger shared by every instance. The constructor, lifecycle overrides and
		/// Dispose log at Trace level. Event sends and click relays log at Info level.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(BonusWheelWinPopupViewBase));

		/// <summary>
		/// The root passed to the constructor. After construction it is also a child of this node,
		/// and it is the scope of the first lookup.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Scope for the second level of lookups. WinPopupSounds, ShareChb, panel, CollectBtn,
		/// wheel, glowBg and bg_states are all searched under it, not under the root.
		/// </summary>
		protected Node _modes;
		/// <summary>
		/// Receives sound events in pairs such as "epic_win_sound" and "no_epic_win_sound". Nothing
		/// here links a sound event to the panel events, so callers send both kinds.
		/// </summary>
		protected Node _winPopupSounds;
		/// <summary>
		/// Its Clicked event is subscribed to OnShareChbClicked at the end of InitializeComponent
		/// and unsubscribed in Dispose.
		/// </summary>
		protected CheckBoxNode _shareChb;
		/// <summary>
		/// Holds no events of its own. It is only the parent scope for winPanel and infoPanel.
		/// </summary>
		protected Node _panel;
		protected Node _winPanel;
		/// <summary>
		/// Parent scope for the XP, contest and free-spin booster groups, TotalWinTxt and
		/// FSWheelStates. Its own events choose among wheelSpin, xpBooster, contestBooster and
		/// coins.
		/// </summary>
		protected Node _winType;
		/// <summary>
		/// XPDuration is searched inside this node, so the text lives under the state group that
		/// the hours/minutes events switch.
		/// </summary>
		protected Node _xPDurationStates;
		protected BitmapTextNode _xPDuration;
		/// <summary>
		/// Holds both ContestStaticText and ContestBoosterCountText. The one_booster and
		/// many_boosters events go to this group, not to the text nodes.
		/// </summary>
		protected Node _contestBoosterCountStates;
		protected BitmapTextNode _contestStaticText;
		protected BitmapTextNode _contestBoosterCountText;
		/// <summary>
		/// Same pattern as the contest group, with a single count text FSBoosterCountText under it.
		/// </summary>
		protected Node _fSBoosterCountStates;
		protected BitmapTextNode _fSBoosterCountText;
		/// <summary>
		/// Searched directly under WinType rather than under one of the state groups.
		/// </summary>
		protected BitmapTextNode _totalWinTxt;
		/// <summary>
		/// Accepts epic, mega and bonus. Unlike the wheel, glowBg and bg_states nodes, it has no
		/// free event method here.
		/// </summary>
		protected Node _fSWheelStates;
		/// <summary>
		/// Accepts the same four win-kind events as the wheel plus "none".
		/// </summary>
		protected Node _infoPanel;
		/// <summary>
		/// Parent of the four bonus text nodes. Its win_regular and win_return events switch
		/// between layouts of those texts.
		/// </summary>
		protected Node _popupWinStates;
		protected BitmapTextNode _returnBonusTxt;
		protected BitmapTextNode _friendsBonusTxt;
		protected BitmapTextNode _tierBonusTxt;
		protected BitmapTextNode _wheelBonusTxt;
		/// <summary>
		/// Its Clicked event is relayed through OnCollectBtnClicked. It also takes dis, up and two
		/// click-sound events on its state machine.
		/// </summary>
		protected ButtonNode _collectBtn;
		/// <summary>
		/// wheel, glowBg and bg_states each accept the same four events: bonus, epic, mega and
		/// free.
		/// </summary>
		protected Node _wheel;
		protected Node _glowBg;
		protected Node _bg_states;

		/// <summary>
		/// Every property returns its backing field as it stands and does no lookup. If a subclass
		/// reassigns a protected field, the property reflects the new value.
		/// </summary>
		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public Node WinPopupSounds { get { return _winPopupSounds; } }
		public CheckBoxNode ShareChb { get { return _shareChb; } }
		public Node Panel { get { return _panel; } }
		public Node WinPanel { get { return _winPanel; } }
		public Node WinType { get { return _winType; } }
		public Node XPDurationStates { get { return _xPDurationStates; } }
		public BitmapTextNode XPDuration { get { return _xPDuration; } }
		public Node ContestBoosterCountStates { get { return _contestBoosterCountStates; } }
		public BitmapTextNode ContestStaticText { get { return _contestStaticText; } }
		public BitmapTextNode ContestBoosterCountText { get { return _contestBoosterCountText; } }
		public Node FSBoosterCountStates { get { return _fSBoosterCountStates; } }
		public BitmapTextNode FSBoosterCountText { get { return _fSBoosterCountText; } }
		public BitmapTextNode TotalWinTxt { get { return _totalWinTxt; } }
		public Node FSWheelStates { get { return _fSWheelStates; } }
		public Node InfoPanel { get { return _infoPanel; } }
		public Node PopupWinStates { get { return _popupWinStates; } }
		public BitmapTextNode ReturnBonusTxt { get { return _returnBonusTxt; } }
		public BitmapTextNode FriendsBonusTxt { get { return _friendsBonusTxt; } }
		public BitmapTextNode TierBonusTxt { get { return _tierBonusTxt; } }
		public BitmapTextNode WheelBonusTxt { get { return _wheelBonusTxt; } }
		public ButtonNode CollectBtn { get { return _collectBtn; } }
		public Node Wheel { get { return _wheel; } }
		public Node GlowBg { get { return _glowBg; } }
		public Node Bg_states { get { return _bg_states; } }


		/// <summary>
		/// Both events take no arguments and are raised only from the two protected On...Clicked
		/// methods. They do not fire when the state machine is driven by the up, dis or hide
		/// methods.
		/// </summary>
		public event System.Action ShareChbClicked;
		public event System.Action CollectBtnClicked;


		/// <summary>
		/// The root must not be null: its Game and ContentManager are read in the base-constructor
		/// call, before any line of this body runs, so a null root throws NullReferenceException
		/// there.
		/// </summary>
		public BonusWheelWinPopupViewBase(Node root): base(root.Game, root.ContentManager) {
			Log.Trace("Constructor");
			// The bounding rectangle is copied from the root once. Later changes to the root's
			// rectangle are not tracked here.
			BoundingRect = root.BoundingRect;
			// The root is attached before the lookups run. If InitializeComponent then throws, the
			// root has already been added as a child of this partially built node.
			AddChild(root);
			// Runs last in the constructor, so a subclass constructor body sees every field
			// already resolved.
			InitializeComponent(root);
		}

		/// <summary>
		/// Only logs and defers to the base. A subclass override should still call
		/// base.OnInitialize.
		/// </summary>
		protected override void OnInitialize() {
			Log.Trace(nameof(OnInitialize));
			base.OnInitialize();
		}
	
		/// <summary>
		/// Mirrors OnInitialize: it logs and defers to the base without touching the click
		/// subscriptions, which are removed only in Dispose.
		/// </summary>
		protected override void OnDeinitialize() {
			Log.Trace(nameof(OnDeinitialize));
			base.OnDeinitialize();
		}

		/// <summary>
		/// Each lookup is scoped to a node found by an earlier line, so the order cannot be
		/// shuffled: winPanel is searched under _panel, WinType under _winPanel, and XPDuration
		/// under _xPDurationStates. Every result is checked at once, and the first null throws
		/// ViewVerificationException naming the field, so later fields stay unset. Both click
		/// handlers are attached only after all lookups succeed. If construction fails, no
		/// subscription is left behind, and a constructor that returns has set every field to a
		/// non-null node of the requested type.
		/// </summary>
		private void InitializeComponent(Node root) {
			_root = root;

			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");

			_winPopupSounds = _modes.BfSearch<Node>("WinPopupSounds");
			if (_winPopupSounds == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _winPopupSounds");

			_shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
			if (_shareChb == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _shareChb");

			_panel = _modes.BfSearch<Node>("panel");
			if (_panel == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _panel");

			_winPanel = _panel.BfSearch<Node>("winPanel");
			if (_winPanel == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _winPanel");

			_winType = _winPanel.BfSearch<Node>("WinType");
			if (_winType == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _winType");

			_xPDurationStates = _winType.BfSearch<Node>("XPDurationStates");
			if (_xPDurationStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _xPDurationStates");

			_xPDuration = _xPDurationStates.BfSearch<BitmapTextNode>("XPDuration");
			if (_xPDuration == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _xPDuration");

			_contestBoosterCountStates = _winType.BfSearch<Node>("ContestBoosterCountStates");
			if (_contestBoosterCountStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _contestBoosterCountStates");

			_contestStaticText = _contestBoosterCountStates.BfSearch<BitmapTextNode>("ContestStaticText");
			if (_contestStaticText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _contestStaticText");

			_contestBoosterCountText = _contestBoosterCountStates.BfSearch<BitmapTextNode>("ContestBoosterCountText");
			if (_contestBoosterCountText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _contestBoosterCountText");

			_fSBoosterCountStates = _winType.BfSearch<Node>("FSBoosterCountStates");
			if (_fSBoosterCountStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _fSBoosterCountStates");

			_fSBoosterCountText = _fSBoosterCountStates.BfSearch<BitmapTextNode>("FSBoosterCountText");
			if (_fSBoosterCountText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _fSBoosterCountText");

			_totalWinTxt = _winType.BfSearch<BitmapTextNode>("TotalWinTxt");
			if (_totalWinTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _totalWinTxt");

			_fSWheelStates = _winType.BfSearch<Node>("FSWheelStates");
			if (_fSWheelStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _fSWheelStates");

			_infoPanel = _panel.BfSearch<Node>("infoPanel");
			if (_infoPanel == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _infoPanel");

			_popupWinStates = _infoPanel.BfSearch<Node>("PopupWinStates");
			if (_popupWinStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _popupWinStates");

			_returnBonusTxt = _popupWinStates.BfSearch<BitmapTextNode>("ReturnBonusTxt");
			if (_returnBonusTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _returnBonusTxt");

			_friendsBonusTxt = _popupWinStates.BfSearch<BitmapTextNode>("FriendsBonusTxt");
			if (_friendsBonusTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _friendsBonusTxt");

			_tierBonusTxt = _popupWinStates.BfSearch<BitmapTextNode>("TierBonusTxt");
			if (_tierBonusTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tierBonusTxt");

			_wheelBonusTxt = _popupWinStates.BfSearch<BitmapTextNode>("WheelBonusTxt");
			if (_wheelBonusTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _wheelBonusTxt");

			_collectBtn = _modes.BfSearch<ButtonNode>("CollectBtn");
			if (_collectBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _collectBtn");

			_wheel = _modes.BfSearch<Node>("wheel");
			if (_wheel == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _wheel");

			_glowBg = _modes.BfSearch<Node>("glowBg");
			if (_glowBg == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _glowBg");

			_bg_states = _modes.BfSearch<Node>("bg_states");
			if (_bg_states == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bg_states");

			_shareChb.Clicked += OnShareChbClicked;
			_collectBtn.Clicked += OnCollectBtnClicked;

		}

		/// <summary>
		/// The lambda captures this, so _modes is read when the marshalled action runs, not when
		/// this method is called. A subclass that replaces the field in between changes which node
		/// receives the event.
		/// </summary>
		public void Modes_show() {
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		/// <summary>
		/// With marshal true the send goes through ContextMarshaller.Marshal instead of
		/// MarshalAsync. With marshal false, SendEvent runs directly on the calling thread and
		/// nothing is logged. That path suits callers that are already on the context the
		/// marshaller targets.
		/// </summary>
		public void Modes_show_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event Modes show");
				ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		/// <summary>
		/// "default" pairs with "show" on the same Modes state machine. Which states these names
		/// reach is defined by the scene, not here.
		/// </summary>
		public void Modes_default() {
			Log.Info("Sending event Modes default");
			ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

		/// <summary>
		/// Same three-way choice as Modes_show_Sync; only the event string differs.
		/// </summary>
		public void Modes_default_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event Modes default");
				ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}

		/// <summary>
		/// Each sound has a matching "no_" event, so a caller can set every sound flag explicitly
		/// before the popup shows.
		/// </summary>
		public void WinPopupSounds_epic_win_sound() {
			Log.Info("Sending event WinPopupSounds epic_win_sound");
			ContextMarshaller.MarshalAsync(Game, ()=> _winPopupSounds.StateMachine.SendEvent(new ParamEvent<string>("epic_win_sound")));
		}

		/// <summary>
		/// With marshal false the event is sent without the Info log that the other two paths
		/// write.
		/// </summary>
		public void WinPopupSounds_epic_win_sound_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event WinPopupSounds epic_win_sound");
				ContextMarshaller.Marshal(Game, ()=> _winPopupSounds.StateMachine.SendEvent(new ParamEvent<string>("epic_win_sound")));
			}
			else {
				_winPopupSounds.StateMachine.SendEvent(new ParamEvent<string>("epic_win_sound"));
			}
		}

		/// <summary>
		/// Negative counterpart of epic_win_sound, sent to the same WinPopupSounds state machine.
		/// </summary>
		public void WinPopupSounds_no_epic_win_sound() {
			Log.Info("Sending event WinPopupSounds no_epic_win_sound");
			ContextMarshaller.MarshalAsync(Game, ()=> _winPopupSounds.StateMachine.SendEvent(new ParamEvent<string>("no_epic_win_sound")));
		}

		public void WinPopupSounds_no_epic_win_sound_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event WinPopupSounds no_epic_win_sound");
				ContextMarshaller.Marshal(Game, ()=> _winPopupSounds.StateMachine.SendEvent(new ParamEvent<string>("no_epic_win_sound")));
			}
			else {
				_winPopupSounds.StateMachine.SendEvent(new ParamEvent<string>("no_epic_win_sound"));
			}
		}

		/// <summary>
		/// The free_win_sound and no_free_win_sound pair follows the epic pair's pattern.
		/// </summary>
		public void WinPopupSounds_free_win_sound() {
			Log.Info("Sending event WinPopupSounds free_win_sound");
			ContextMarshaller.MarshalAsync(Game, ()=> _winPopupSounds.StateMachine.SendEvent(new ParamEvent<string>("free_win_sound")));
		}

		public void WinPopupSounds_free_win_sound_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event WinPopupSounds free_win_sound");
				ContextMarshaller.Marshal(Game, ()=> _winPopupSounds.StateMachine.SendEvent(new ParamEvent<string>("free_win_sound")));
			}
			else {
				_winPopupSounds.StateMachine.SendEvent(new ParamEvent<string>("free_win_sound"));
			}
		}

		/// <summary>
		/// With marshal false, the _Sync form sends on the caller's thread like every other _Sync
		/// method here.
		/// </summary>
		public void WinPopupSounds_no_free_win_sound() {
			Log.Info("Sending event WinPopupSounds no_free_win_sound");
			ContextMarshaller.MarshalAsync(Game, ()=> _winPopupSounds.StateMachine.SendEvent(new ParamEvent<string>("no_free_win_sound")));
		}

		public void WinPopupSounds_no_free_win_sound_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event WinPopupSounds no_free_win_sound");
				ContextMarshaller.Marshal(Game, ()=> _winPopupSounds.StateMachine.SendEvent(new ParamEvent<string>("no_free_win_sound")));
			}
			else {
				_winPopupSounds.StateMachine.SendEvent(new ParamEvent<string>("no_free_win_sound"));
			}
		}

		/// <summary>
		/// The bonus_win_sound pair is the third of four sound pairs on this node.
		/// </summary>
		public void WinPopupSounds_bonus_win_sound() {
			Log.Info("Sending event WinPopupSounds bonus_win_sound");
			ContextMarshaller.MarshalAsync(Game, ()=> _winPopupSounds.StateMachine.SendEvent(new ParamEvent<string>("bonus_win_sound")));
		}

		public void WinPopupSounds_bonus_win_sound_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event WinPopupSounds bonus_win_sound");
				ContextMarshaller.Marshal(Game, ()=> _winPopupSounds.StateMachine.SendEvent(new ParamEvent<string>("bonus_win_sound")));
			}
			else {
				_winPopupSounds.StateMachine.SendEvent(new ParamEvent<string>("bonus_win_sound"));
			}
		}

		/// <summary>
		/// Sends no_bonus_win_sound and nothing else; other sound flags keep whatever state they
		/// had.
		/// </summary>
		public void WinPopupSounds_no_bonus_win_sound() {
			Log.Info("Sending event WinPopupSounds no_bonus_win_sound");
			ContextMarshaller.MarshalAsync(Game, ()=> _winPopupSounds.StateMachine.SendEvent(new ParamEvent<string>("no_bonus_win_sound")));
		}

		public void WinPopupSounds_no_bonus_win_sound_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event WinPopupSounds no_bonus_win_sound");
				ContextMarshaller.Marshal(Game, ()=> _winPopupSounds.StateMachine.SendEvent(new ParamEvent<string>("no_bonus_win_sound")));
			}
			else {
				_winPopupSounds.StateMachine.SendEvent(new ParamEvent<string>("no_bonus_win_sound"));
			}
		}

		/// <summary>
		/// The mega_win_sound pair is the fourth sound pair; nothing here enforces that only one
		/// positive sound is active.
		/// </summary>
		public void WinPopupSounds_mega_win_sound() {
			Log.Info("Sending event WinPopupSounds mega_win_sound");
			ContextMarshaller.MarshalAsync(Game, ()=> _winPopupSounds.StateMachine.SendEvent(new ParamEvent<string>("mega_win_sound")));
		}

		public void WinPopupSounds_mega_win_sound_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event WinPopupSounds mega_win_sound");
				ContextMarshaller.Marshal(Game, ()=> _winPopupSounds.StateMachine.SendEvent(new ParamEvent<string>("mega_win_sound")));
			}
			else {
				_winPopupSounds.StateMachine.SendEvent(new ParamEvent<string>("mega_win_sound"));
			}
		}

		/// <summary>
		/// Last of the sound events on WinPopupSounds.
		/// </summary>
		public void WinPopupSounds_no_mega_win_sound() {
			Log.Info("Sending event WinPopupSounds no_mega_win_sound");
			ContextMarshaller.MarshalAsync(Game, ()=> _winPopupSounds.StateMachine.SendEvent(new ParamEvent<string>("no_mega_win_sound")));
		}

		public void WinPopupSounds_no_mega_win_sound_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event WinPopupSounds no_mega_win_sound");
				ContextMarshaller.Marshal(Game, ()=> _winPopupSounds.StateMachine.SendEvent(new ParamEvent<string>("no_mega_win_sound")));
			}
			else {
				_winPopupSounds.StateMachine.SendEvent(new ParamEvent<string>("no_mega_win_sound"));
			}
		}

		/// <summary>
		/// Drives the checkbox's visual state only. It neither raises ShareChbClicked nor reads the
		/// checked value.
		/// </summary>
		public void ShareChb_up() {
			Log.Info("Sending event ShareChb up");
			ContextMarshaller.MarshalAsync(Game, ()=> _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void ShareChb_up_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event ShareChb up");
				ContextMarshaller.Marshal(Game, ()=> _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else {
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// "hide" goes to the same state machine as "up", so the last event sent decides the
		/// checkbox state.
		/// </summary>
		public void ShareChb_hide() {
			Log.Info("Sending event ShareChb hide");
			ContextMarshaller.MarshalAsync(Game, ()=> _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void ShareChb_hide_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event ShareChb hide");
				ContextMarshaller.Marshal(Game, ()=> _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else {
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// winPanel, wheel, glowBg, bg_states, infoPanel and FSWheelStates share win-kind event
		/// names, but each has its own state machine. This call affects only winPanel.
		/// </summary>
		public void winPanel_bonus() {
			Log.Info("Sending event winPanel bonus");
			ContextMarshaller.MarshalAsync(Game, ()=> _winPanel.StateMachine.SendEvent(new ParamEvent<string>("bonus")));
		}

		public void winPanel_bonus_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event winPanel bonus");
				ContextMarshaller.Marshal(Game, ()=> _winPanel.StateMachine.SendEvent(new ParamEvent<string>("bonus")));
			}
			else {
				_winPanel.StateMachine.SendEvent(new ParamEvent<string>("bonus"));
			}
		}

		/// <summary>
		/// The "epic" counterpart for winPanel. Matching calls on the other nodes are separate.
		/// </summary>
		public void winPanel_epic() {
			Log.Info("Sending event winPanel epic");
			ContextMarshaller.MarshalAsync(Game, ()=> _winPanel.StateMachine.SendEvent(new ParamEvent<string>("epic")));
		}

		public void winPanel_epic_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event winPanel epic");
				ContextMarshaller.Marshal(Game, ()=> _winPanel.StateMachine.SendEvent(new ParamEvent<string>("epic")));
			}
			else {
				_winPanel.StateMachine.SendEvent(new ParamEvent<string>("epic"));
			}
		}

		/// <summary>
		/// Same pattern with the "mega" event string.
		/// </summary>
		public void winPanel_mega() {
			Log.Info("Sending event winPanel mega");
			ContextMarshaller.MarshalAsync(Game, ()=> _winPanel.StateMachine.SendEvent(new ParamEvent<string>("mega")));
		}

		public void winPanel_mega_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event winPanel mega");
				ContextMarshaller.Marshal(Game, ()=> _winPanel.StateMachine.SendEvent(new ParamEvent<string>("mega")));
			}
			else {
				_winPanel.StateMachine.SendEvent(new ParamEvent<string>("mega"));
			}
		}

		/// <summary>
		/// "free" exists for winPanel, infoPanel, wheel, glowBg and bg_states, but not for
		/// FSWheelStates.
		/// </summary>
		public void winPanel_free() {
			Log.Info("Sending event winPanel free");
			ContextMarshaller.MarshalAsync(Game, ()=> _winPanel.StateMachine.SendEvent(new ParamEvent<string>("free")));
		}

		public void winPanel_free_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event winPanel free");
				ContextMarshaller.Marshal(Game, ()=> _winPanel.StateMachine.SendEvent(new ParamEvent<string>("free")));
			}
			else {
				_winPanel.StateMachine.SendEvent(new ParamEvent<string>("free"));
			}
		}

		/// <summary>
		/// The four WinType events (wheelSpin, xpBooster, contestBooster, coins) choose which
		/// reward group under WinType the scene shows.
		/// </summary>
		public void WinType_wheelSpin() {
			Log.Info("Sending event WinType wheelSpin");
			ContextMarshaller.MarshalAsync(Game, ()=> _winType.StateMachine.SendEvent(new ParamEvent<string>("wheelSpin")));
		}

		public void WinType_wheelSpin_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event WinType wheelSpin");
				ContextMarshaller.Marshal(Game, ()=> _winType.StateMachine.SendEvent(new ParamEvent<string>("wheelSpin")));
			}
			else {
				_winType.StateMachine.SendEvent(new ParamEvent<string>("wheelSpin"));
			}
		}

		/// <summary>
		/// The XP duration group under WinType takes its own hours or minutes event separately.
		/// </summary>
		public void WinType_xpBooster() {
			Log.Info("Sending event WinType xpBooster");
			ContextMarshaller.MarshalAsync(Game, ()=> _winType.StateMachine.SendEvent(new ParamEvent<string>("xpBooster")));
		}

		public void WinType_xpBooster_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event WinType xpBooster");
				ContextMarshaller.Marshal(Game, ()=> _winType.StateMachine.SendEvent(new ParamEvent<string>("xpBooster")));
			}
			else {
				_winType.StateMachine.SendEvent(new ParamEvent<string>("xpBooster"));
			}
		}

		/// <summary>
		/// The contest booster count group takes one_booster or many_boosters separately.
		/// </summary>
		public void WinType_contestBooster() {
			Log.Info("Sending event WinType contestBooster");
			ContextMarshaller.MarshalAsync(Game, ()=> _winType.StateMachine.SendEvent(new ParamEvent<string>("contestBooster")));
		}

		public void WinType_contestBooster_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event WinType contestBooster");
				ContextMarshaller.Marshal(Game, ()=> _winType.StateMachine.SendEvent(new ParamEvent<string>("contestBooster")));
			}
			else {
				_winType.StateMachine.SendEvent(new ParamEvent<string>("contestBooster"));
			}
		}

		/// <summary>
		/// Only this event name is sent; TotalWinTxt is not changed by it.
		/// </summary>
		public void WinType_coins() {
			Log.Info("Sending event WinType coins");
			ContextMarshaller.MarshalAsync(Game, ()=> _winType.StateMachine.SendEvent(new ParamEvent<string>("coins")));
		}

		public void WinType_coins_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event WinType coins");
				ContextMarshaller.Marshal(Game, ()=> _winType.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}
			else {
				_winType.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}

		/// <summary>
		/// The four XP duration events are hours, hours_1, minutes and minutes_1. Which one fits a
		/// given duration is the caller's choice, since no duration value reaches these methods.
		/// </summary>
		public void XPDurationStates_hours() {
			Log.Info("Sending event XPDurationStates hours");
			ContextMarshaller.MarshalAsync(Game, ()=> _xPDurationStates.StateMachine.SendEvent(new ParamEvent<string>("hours")));
		}

		public void XPDurationStates_hours_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event XPDurationStates hours");
				ContextMarshaller.Marshal(Game, ()=> _xPDurationStates.StateMachine.SendEvent(new ParamEvent<string>("hours")));
			}
			else {
				_xPDurationStates.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

		/// <summary>
		/// Same state machine as XPDurationStates_hours; only the string differs.
		/// </summary>
		public void XPDurationStates_minutes_1() {
			Log.Info("Sending event XPDurationStates minutes_1");
			ContextMarshaller.MarshalAsync(Game, ()=> _xPDurationStates.StateMachine.SendEvent(new ParamEvent<string>("minutes_1")));
		}

		public void XPDurationStates_minutes_1_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event XPDurationStates minutes_1");
				ContextMarshaller.Marshal(Game, ()=> _xPDurationStates.StateMachine.SendEvent(new ParamEvent<string>("minutes_1")));
			}
			else {
				_xPDurationStates.StateMachine.SendEvent(new ParamEvent<string>("minutes_1"));
			}
		}

		/// <summary>
		/// Sends hours_1; the XPDuration text is left as it is.
		/// </summary>
		public void XPDurationStates_hours_1() {
			Log.Info("Sending event XPDurationStates hours_1");
			ContextMarshaller.MarshalAsync(Game, ()=> _xPDurationStates.StateMachine.SendEvent(new ParamEvent<string>("hours_1")));
		}

		public void XPDurationStates_hours_1_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event XPDurationStates hours_1");
				ContextMarshaller.Marshal(Game, ()=> _xPDurationStates.StateMachine.SendEvent(new ParamEvent<string>("hours_1")));
			}
			else {
				_xPDurationStates.StateMachine.SendEvent(new ParamEvent<string>("hours_1"));
			}
		}

		/// <summary>
		/// Last of the four XP duration events.
		/// </summary>
		public void XPDurationStates_minutes() {
			Log.Info("Sending event XPDurationStates minutes");
			ContextMarshaller.MarshalAsync(Game, ()=> _xPDurationStates.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
		}

		public void XPDurationStates_minutes_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event XPDurationStates minutes");
				ContextMarshaller.Marshal(Game, ()=> _xPDurationStates.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
			}
			else {
				_xPDurationStates.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// The caller picks one_booster or many_boosters from its own count; no count is passed or
		/// checked here.
		/// </summary>
		public void ContestBoosterCountStates_many_boosters() {
			Log.Info("Sending event ContestBoosterCountStates many_boosters");
			ContextMarshaller.MarshalAsync(Game, ()=> _contestBoosterCountStates.StateMachine.SendEvent(new ParamEvent<string>("many_boosters")));
		}

		public void ContestBoosterCountStates_many_boosters_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event ContestBoosterCountStates many_boosters");
				ContextMarshaller.Marshal(Game, ()=> _contestBoosterCountStates.StateMachine.SendEvent(new ParamEvent<string>("many_boosters")));
			}
			else {
				_contestBoosterCountStates.StateMachine.SendEvent(new ParamEvent<string>("many_boosters"));
			}
		}

		/// <summary>
		/// Affects only the contest group. The free-spin booster group has its own pair of methods
		/// below.
		/// </summary>
		public void ContestBoosterCountStates_one_booster() {
			Log.Info("Sending event ContestBoosterCountStates one_booster");
			ContextMarshaller.MarshalAsync(Game, ()=> _contestBoosterCountStates.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
		}

		public void ContestBoosterCountStates_one_booster_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event ContestBoosterCountStates one_booster");
				ContextMarshaller.Marshal(Game, ()=> _contestBoosterCountStates.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
			}
			else {
				_contestBoosterCountStates.StateMachine.SendEvent(new ParamEvent<string>("one_booster"));
			}
		}

		/// <summary>
		/// Same event names as the contest group but a different state machine:
		/// FSBoosterCountStates.
		/// </summary>
		public void FSBoosterCountStates_many_boosters() {
			Log.Info("Sending event FSBoosterCountStates many_boosters");
			ContextMarshaller.MarshalAsync(Game, ()=> _fSBoosterCountStates.StateMachine.SendEvent(new ParamEvent<string>("many_boosters")));
		}

		public void FSBoosterCountStates_many_boosters_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event FSBoosterCountStates many_boosters");
				ContextMarshaller.Marshal(Game, ()=> _fSBoosterCountStates.StateMachine.SendEvent(new ParamEvent<string>("many_boosters")));
			}
			else {
				_fSBoosterCountStates.StateMachine.SendEvent(new ParamEvent<string>("many_boosters"));
			}
		}

		/// <summary>
		/// Sends one_booster to the free-spin group only.
		/// </summary>
		public void FSBoosterCountStates_one_booster() {
			Log.Info("Sending event FSBoosterCountStates one_booster");
			ContextMarshaller.MarshalAsync(Game, ()=> _fSBoosterCountStates.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
		}

		public void FSBoosterCountStates_one_booster_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event FSBoosterCountStates one_booster");
				ContextMarshaller.Marshal(Game, ()=> _fSBoosterCountStates.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
			}
			else {
				_fSBoosterCountStates.StateMachine.SendEvent(new ParamEvent<string>("one_booster"));
			}
		}

		/// <summary>
		/// FSWheelStates sits under WinType, so its state applies inside the WinType layout.
		/// </summary>
		public void FSWheelStates_epic() {
			Log.Info("Sending event FSWheelStates epic");
			ContextMarshaller.MarshalAsync(Game, ()=> _fSWheelStates.StateMachine.SendEvent(new ParamEvent<string>("epic")));
		}

		public void FSWheelStates_epic_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event FSWheelStates epic");
				ContextMarshaller.Marshal(Game, ()=> _fSWheelStates.StateMachine.SendEvent(new ParamEvent<string>("epic")));
			}
			else {
				_fSWheelStates.StateMachine.SendEvent(new ParamEvent<string>("epic"));
			}
		}

		/// <summary>
		/// Same pattern with "mega".
		/// </summary>
		public void FSWheelStates_mega() {
			Log.Info("Sending event FSWheelStates mega");
			ContextMarshaller.MarshalAsync(Game, ()=> _fSWheelStates.StateMachine.SendEvent(new ParamEvent<string>("mega")));
		}

		public void FSWheelStates_mega_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event FSWheelStates mega");
				ContextMarshaller.Marshal(Game, ()=> _fSWheelStates.StateMachine.SendEvent(new ParamEvent<string>("mega")));
			}
			else {
				_fSWheelStates.StateMachine.SendEvent(new ParamEvent<string>("mega"));
			}
		}

		/// <summary>
		/// Third and last event available for FSWheelStates here.
		/// </summary>
		public void FSWheelStates_bonus() {
			Log.Info("Sending event FSWheelStates bonus");
			ContextMarshaller.MarshalAsync(Game, ()=> _fSWheelStates.StateMachine.SendEvent(new ParamEvent<string>("bonus")));
		}

		public void FSWheelStates_bonus_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event FSWheelStates bonus");
				ContextMarshaller.Marshal(Game, ()=> _fSWheelStates.StateMachine.SendEvent(new ParamEvent<string>("bonus")));
			}
			else {
				_fSWheelStates.StateMachine.SendEvent(new ParamEvent<string>("bonus"));
			}
		}

		/// <summary>
		/// infoPanel is a sibling of winPanel under panel, so its state is set separately from
		/// winPanel's.
		/// </summary>
		public void infoPanel_bonus() {
			Log.Info("Sending event infoPanel bonus");
			ContextMarshaller.MarshalAsync(Game, ()=> _infoPanel.StateMachine.SendEvent(new ParamEvent<string>("bonus")));
		}

		public void infoPanel_bonus_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event infoPanel bonus");
				ContextMarshaller.Marshal(Game, ()=> _infoPanel.StateMachine.SendEvent(new ParamEvent<string>("bonus")));
			}
			else {
				_infoPanel.StateMachine.SendEvent(new ParamEvent<string>("bonus"));
			}
		}

		/// <summary>
		/// "none" is the only event for infoPanel with no counterpart on the wheel or background
		/// nodes.
		/// </summary>
		public void infoPanel_none() {
			Log.Info("Sending event infoPanel none");
			ContextMarshaller.MarshalAsync(Game, ()=> _infoPanel.StateMachine.SendEvent(new ParamEvent<string>("none")));
		}

		public void infoPanel_none_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event infoPanel none");
				ContextMarshaller.Marshal(Game, ()=> _infoPanel.StateMachine.SendEvent(new ParamEvent<string>("none")));
			}
			else {
				_infoPanel.StateMachine.SendEvent(new ParamEvent<string>("none"));
			}
		}

		/// <summary>
		/// Same pattern with "epic".
		/// </summary>
		public void infoPanel_epic() {
			Log.Info("Sending event infoPanel epic");
			ContextMarshaller.MarshalAsync(Game, ()=> _infoPanel.StateMachine.SendEvent(new ParamEvent<string>("epic")));
		}

		public void infoPanel_epic_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event infoPanel epic");
				ContextMarshaller.Marshal(Game, ()=> _infoPanel.StateMachine.SendEvent(new ParamEvent<string>("epic")));
			}
			else {
				_infoPanel.StateMachine.SendEvent(new ParamEvent<string>("epic"));
			}
		}

		/// <summary>
		/// Same pattern with "mega".
		/// </summary>
		public void infoPanel_mega() {
			Log.Info("Sending event infoPanel mega");
			ContextMarshaller.MarshalAsync(Game, ()=> _infoPanel.StateMachine.SendEvent(new ParamEvent<string>("mega")));
		}

		public void infoPanel_mega_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event infoPanel mega");
				ContextMarshaller.Marshal(Game, ()=> _infoPanel.StateMachine.SendEvent(new ParamEvent<string>("mega")));
			}
			else {
				_infoPanel.StateMachine.SendEvent(new ParamEvent<string>("mega"));
			}
		}

		/// <summary>
		/// Same pattern with "free".
		/// </summary>
		public void infoPanel_free() {
			Log.Info("Sending event infoPanel free");
			ContextMarshaller.MarshalAsync(Game, ()=> _infoPanel.StateMachine.SendEvent(new ParamEvent<string>("free")));
		}

		public void infoPanel_free_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event infoPanel free");
				ContextMarshaller.Marshal(Game, ()=> _infoPanel.StateMachine.SendEvent(new ParamEvent<string>("free")));
			}
			else {
				_infoPanel.StateMachine.SendEvent(new ParamEvent<string>("free"));
			}
		}

		/// <summary>
		/// PopupWinStates owns the four bonus text nodes. This event and win_return only switch its
		/// state and set no text.
		/// </summary>
		public void PopupWinStates_win_regular() {
			Log.Info("Sending event PopupWinStates win_regular");
			ContextMarshaller.MarshalAsync(Game, ()=> _popupWinStates.StateMachine.SendEvent(new ParamEvent<string>("win_regular")));
		}

		public void PopupWinStates_win_regular_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event PopupWinStates win_regular");
				ContextMarshaller.Marshal(Game, ()=> _popupWinStates.StateMachine.SendEvent(new ParamEvent<string>("win_regular")));
			}
			else {
				_popupWinStates.StateMachine.SendEvent(new ParamEvent<string>("win_regular"));
			}
		}

		/// <summary>
		/// Alternative to win_regular on the same state machine.
		/// </summary>
		public void PopupWinStates_win_return() {
			Log.Info("Sending event PopupWinStates win_return");
			ContextMarshaller.MarshalAsync(Game, ()=> _popupWinStates.StateMachine.SendEvent(new ParamEvent<string>("win_return")));
		}

		public void PopupWinStates_win_return_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event PopupWinStates win_return");
				ContextMarshaller.Marshal(Game, ()=> _popupWinStates.StateMachine.SendEvent(new ParamEvent<string>("win_return")));
			}
			else {
				_popupWinStates.StateMachine.SendEvent(new ParamEvent<string>("win_return"));
			}
		}

		/// <summary>
		/// Drives the button's visual state only; the Clicked subscription stays attached.
		/// </summary>
		public void CollectBtn_dis() {
			Log.Info("Sending event CollectBtn dis");
			ContextMarshaller.MarshalAsync(Game, ()=> _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void CollectBtn_dis_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event CollectBtn dis");
				ContextMarshaller.Marshal(Game, ()=> _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else {
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// Counterpart of "dis" on the same state machine.
		/// </summary>
		public void CollectBtn_up() {
			Log.Info("Sending event CollectBtn up");
			ContextMarshaller.MarshalAsync(Game, ()=> _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void CollectBtn_up_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event CollectBtn up");
				ContextMarshaller.Marshal(Game, ()=> _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else {
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// Sends click_sound_play to the button's state machine; what it plays is defined by the
		/// scene.
		/// </summary>
		public void CollectBtn_click_sound_play() {
			Log.Info("Sending event CollectBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, ()=> _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		public void CollectBtn_click_sound_play_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event CollectBtn click_sound_play");
				ContextMarshaller.Marshal(Game, ()=> _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else {
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		/// <summary>
		/// Counterpart of click_sound_play.
		/// </summary>
		public void CollectBtn_click_sound_default() {
			Log.Info("Sending event CollectBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, ()=> _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		public void CollectBtn_click_sound_default_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event CollectBtn click_sound_default");
				ContextMarshaller.Marshal(Game, ()=> _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else {
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// The wheel, glowBg and bg_states groups below each take bonus, epic, mega and free on
		/// their own state machines.
		/// </summary>
		public void wheel_bonus() {
			Log.Info("Sending event wheel bonus");
			ContextMarshaller.MarshalAsync(Game, ()=> _wheel.StateMachine.SendEvent(new ParamEvent<string>("bonus")));
		}

		public void wheel_bonus_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event wheel bonus");
				ContextMarshaller.Marshal(Game, ()=> _wheel.StateMachine.SendEvent(new ParamEvent<string>("bonus")));
			}
			else {
				_wheel.StateMachine.SendEvent(new ParamEvent<string>("bonus"));
			}
		}

		/// <summary>
		/// Same pattern with "epic".
		/// </summary>
		public void wheel_epic() {
			Log.Info("Sending event wheel epic");
			ContextMarshaller.MarshalAsync(Game, ()=> _wheel.StateMachine.SendEvent(new ParamEvent<string>("epic")));
		}

		public void wheel_epic_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event wheel epic");
				ContextMarshaller.Marshal(Game, ()=> _wheel.StateMachine.SendEvent(new ParamEvent<string>("epic")));
			}
			else {
				_wheel.StateMachine.SendEvent(new ParamEvent<string>("epic"));
			}
		}

		/// <summary>
		/// Same pattern with "mega".
		/// </summary>
		public void wheel_mega() {
			Log.Info("Sending event wheel mega");
			ContextMarshaller.MarshalAsync(Game, ()=> _wheel.StateMachine.SendEvent(new ParamEvent<string>("mega")));
		}

		public void wheel_mega_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event wheel mega");
				ContextMarshaller.Marshal(Game, ()=> _wheel.StateMachine.SendEvent(new ParamEvent<string>("mega")));
			}
			else {
				_wheel.StateMachine.SendEvent(new ParamEvent<string>("mega"));
			}
		}

		/// <summary>
		/// Same pattern with "free".
		/// </summary>
		public void wheel_free() {
			Log.Info("Sending event wheel free");
			ContextMarshaller.MarshalAsync(Game, ()=> _wheel.StateMachine.SendEvent(new ParamEvent<string>("free")));
		}

		public void wheel_free_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event wheel free");
				ContextMarshaller.Marshal(Game, ()=> _wheel.StateMachine.SendEvent(new ParamEvent<string>("free")));
			}
			else {
				_wheel.StateMachine.SendEvent(new ParamEvent<string>("free"));
			}
		}

		/// <summary>
		/// Glow counterpart of wheel_bonus; nothing here sends both together.
		/// </summary>
		public void glowBg_bonus() {
			Log.Info("Sending event glowBg bonus");
			ContextMarshaller.MarshalAsync(Game, ()=> _glowBg.StateMachine.SendEvent(new ParamEvent<string>("bonus")));
		}

		public void glowBg_bonus_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event glowBg bonus");
				ContextMarshaller.Marshal(Game, ()=> _glowBg.StateMachine.SendEvent(new ParamEvent<string>("bonus")));
			}
			else {
				_glowBg.StateMachine.SendEvent(new ParamEvent<string>("bonus"));
			}
		}

		/// <summary>
		/// Same pattern with "epic".
		/// </summary>
		public void glowBg_epic() {
			Log.Info("Sending event glowBg epic");
			ContextMarshaller.MarshalAsync(Game, ()=> _glowBg.StateMachine.SendEvent(new ParamEvent<string>("epic")));
		}

		public void glowBg_epic_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event glowBg epic");
				ContextMarshaller.Marshal(Game, ()=> _glowBg.StateMachine.SendEvent(new ParamEvent<string>("epic")));
			}
			else {
				_glowBg.StateMachine.SendEvent(new ParamEvent<string>("epic"));
			}
		}

		/// <summary>
		/// Same pattern with "mega".
		/// </summary>
		public void glowBg_mega() {
			Log.Info("Sending event glowBg mega");
			ContextMarshaller.MarshalAsync(Game, ()=> _glowBg.StateMachine.SendEvent(new ParamEvent<string>("mega")));
		}

		public void glowBg_mega_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event glowBg mega");
				ContextMarshaller.Marshal(Game, ()=> _glowBg.StateMachine.SendEvent(new ParamEvent<string>("mega")));
			}
			else {
				_glowBg.StateMachine.SendEvent(new ParamEvent<string>("mega"));
			}
		}

		/// <summary>
		/// Same pattern with "free".
		/// </summary>
		public void glowBg_free() {
			Log.Info("Sending event glowBg free");
			ContextMarshaller.MarshalAsync(Game, ()=> _glowBg.StateMachine.SendEvent(new ParamEvent<string>("free")));
		}

		public void glowBg_free_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event glowBg free");
				ContextMarshaller.Marshal(Game, ()=> _glowBg.StateMachine.SendEvent(new ParamEvent<string>("free")));
			}
			else {
				_glowBg.StateMachine.SendEvent(new ParamEvent<string>("free"));
			}
		}

		/// <summary>
		/// Background counterpart of the wheel and glow events.
		/// </summary>
		public void bg_states_bonus() {
			Log.Info("Sending event bg_states bonus");
			ContextMarshaller.MarshalAsync(Game, ()=> _bg_states.StateMachine.SendEvent(new ParamEvent<string>("bonus")));
		}

		public void bg_states_bonus_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event bg_states bonus");
				ContextMarshaller.Marshal(Game, ()=> _bg_states.StateMachine.SendEvent(new ParamEvent<string>("bonus")));
			}
			else {
				_bg_states.StateMachine.SendEvent(new ParamEvent<string>("bonus"));
			}
		}

		/// <summary>
		/// Same pattern with "epic".
		/// </summary>
		public void bg_states_epic() {
			Log.Info("Sending event bg_states epic");
			ContextMarshaller.MarshalAsync(Game, ()=> _bg_states.StateMachine.SendEvent(new ParamEvent<string>("epic")));
		}

		public void bg_states_epic_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event bg_states epic");
				ContextMarshaller.Marshal(Game, ()=> _bg_states.StateMachine.SendEvent(new ParamEvent<string>("epic")));
			}
			else {
				_bg_states.StateMachine.SendEvent(new ParamEvent<string>("epic"));
			}
		}

		/// <summary>
		/// Same pattern with "mega".
		/// </summary>
		public void bg_states_mega() {
			Log.Info("Sending event bg_states mega");
			ContextMarshaller.MarshalAsync(Game, ()=> _bg_states.StateMachine.SendEvent(new ParamEvent<string>("mega")));
		}

		public void bg_states_mega_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event bg_states mega");
				ContextMarshaller.Marshal(Game, ()=> _bg_states.StateMachine.SendEvent(new ParamEvent<string>("mega")));
			}
			else {
				_bg_states.StateMachine.SendEvent(new ParamEvent<string>("mega"));
			}
		}

		/// <summary>
		/// Last event method; same pattern with "free".
		/// </summary>
		public void bg_states_free() {
			Log.Info("Sending event bg_states free");
			ContextMarshaller.MarshalAsync(Game, ()=> _bg_states.StateMachine.SendEvent(new ParamEvent<string>("free")));
		}

		public void bg_states_free_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event bg_states free");
				ContextMarshaller.Marshal(Game, ()=> _bg_states.StateMachine.SendEvent(new ParamEvent<string>("free")));
			}
			else {
				_bg_states.StateMachine.SendEvent(new ParamEvent<string>("free"));
			}
		}

		/// <summary>
		/// Reached only through _shareChb.Clicked. The delegate is copied into a local before the
		/// null check, so an unsubscribe between the check and the call cannot turn it into null.
		/// An override that skips base stops ShareChbClicked from being raised.
		/// </summary>
		protected virtual void OnShareChbClicked() {
			Log.Info(nameof(ShareChbClicked));
			var handler = ShareChbClicked;
			if(handler != null) {
				handler();
			}
		}

		/// <summary>
		/// Same copy-then-invoke pattern as OnShareChbClicked, for the collect button. Handlers run
		/// synchronously on whatever thread raised Clicked, without marshalling.
		/// </summary>
		protected virtual void OnCollectBtnClicked() {
			Log.Info(nameof(CollectBtnClicked));
			var handler = CollectBtnClicked;
			if(handler != null) {
				handler();
			}
		}

		/// <summary>
		/// Detaches only the two click subscriptions made in InitializeComponent, then defers to
		/// the base.
		/// </summary>
		protected override void Dispose(bool disposing) {
			Log.Trace(nameof(Dispose));

			// The null checks let Dispose run even when a field was never assigned.
			if(_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
			if(_collectBtn != null) _collectBtn.Clicked -= OnCollectBtnClicked;

			// Called after the handlers are detached.
			base.Dispose(disposing);
		}
	}
}
