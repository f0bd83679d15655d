/*
 * Wraps a prebuilt scene subtree as a view with five rounnd_N nodes, a prizeStates group and a
 * close button. The constructor adopts the given root as a child, then resolves each named
 * descendant, each search starting from a parent already found. The first name not found throws
 * ViewVerificationException. Callers then drive the view by sending string events to the state
 * machines of Modes, soundStatesPopup, closeBtn, prizeStates and the rounnd_N nodes, each through
 * an asynchronous marshalled call or a _Sync variant. Clicks on closeBtn are forwarded through
 * closeBtnClicked until Dispose detaches the handler.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Scene = Pulse.Scene;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    /// <summary>
    /// Each resolved node is exposed read-only through a property, while the protected backing
    /// fields let subclasses reach the same nodes; nothing in this class reassigns them after
    /// InitializeComponent.
    /// </summary>
    public class DicePopupsroundMapPopupViewBase : Node
    {
        // statics ---------------------------------------------------------------------------------
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(DicePopupsroundMapPopupViewBase));

        /// <summary>
        /// Formatting RounndFormat with 1 through 5 yields rounnd_1 to rounnd_5, the same strings
        /// as Rounnd1Name to Rounnd5Name. Rounnd0Count is a plain literal, not derived from those
        /// names, so it has to be kept in step with them by hand.
        /// </summary>
        public readonly int Rounnd0Count = 5;
        public readonly string RounndFormat = "rounnd_{0}";

		/// <summary>
		/// These names equal the literals passed to BfSearch in InitializeComponent and are listed
		/// in the same order as the searches. The lookups use the literals, not these fields, so
		/// editing a field here does not change which node is found. SceneRootName is never
		/// searched for; the root is whatever node the constructor receives.
		/// </summary>
		public readonly string SceneRootName = "Root";
		public readonly string ModesName = "Modes";
		public readonly string SoundStatesPopupName = "soundStatesPopup";
		public readonly string CloseBtnName = "closeBtn";
		public readonly string Rounnd5Name = "rounnd_5";
		public readonly string PrizeStatesName = "prizeStates";
		public readonly string AmountName = "amount";
		public readonly string BoosterHolderName = "boosterHolder";
		/// <summary>
		/// One name serves four lookups: coinsText exists under prizeStates and under rounnd_1 to
		/// rounnd_4. That is why each search for it starts from its own parent rather than from
		/// _modes.
		/// </summary>
		public readonly string CoinsTextName = "coinsText";
		public readonly string Rounnd4Name = "rounnd_4";
		public readonly string Rounnd3Name = "rounnd_3";
		public readonly string Rounnd2Name = "rounnd_2";
		public readonly string Rounnd1Name = "rounnd_1";

        /// <summary>
        /// Each NCount equals the length of the matching static NCollection, for example 3 for
        /// Popup0Collection, but the two are set separately. Formatting PopupFormat with an entry
        /// gives a state string: popup_{0} with show gives popup_show, equal to PopupShowState.
        /// </summary>
        public readonly int Popup0Count = 3;
        public static readonly string[] Popup0Collection = new[] { "hide", "show", "empty" };
        public readonly string PopupFormat = "popup_{0}";
        public readonly int Sound0Count = 2;
        public static readonly string[] Sound0Collection = new[] { "play", "stop" };
        public readonly string SoundFormat = "sound_{0}";
        public readonly int Round0Count = 3;
        public static readonly string[] Round0Collection = new[] { "active", "passed", "dis" };
        public readonly string RoundFormat = "round_{0}";
        /// <summary>
        /// Prize0Collection lists the two prizeStates events. PrizeFormat with coins gives
        /// prize_coins, equal to PrizeCoinsState.
        /// </summary>
        public readonly int Prize0Count = 2;
        public static readonly string[] Prize0Collection = new[] { "booster", "coins" };
        public readonly string PrizeFormat = "prize_{0}";
        /// <summary>
        /// The transition strings take two arguments, paired by index. RoundTo0Collection[0] dis
        /// with RoundTo1Collection[0] active gives round_dis_to_active. Index 1, active with
        /// passed, gives round_active_to_passed. Crossing the indexes instead, dis with passed,
        /// gives round_dis_to_passed, which matches no state constant here.
        /// </summary>
        public readonly int RoundTo0Count = 2;
        public readonly int RoundTo1Count = 2;
        public static readonly string[] RoundTo0Collection = new[] { "dis", "active" };
        public static readonly string[] RoundTo1Collection = new[] { "active", "passed" };
        public readonly string RoundToFormat = "round_{0}_to_{1}";
        /// <summary>
        /// stageOpen has three steps (start, play, stop), while stageComplete and the plain sound
        /// group have two. StageOpenSoundFormat with start gives stageOpen_sound_start.
        /// </summary>
        public readonly int StageOpenSound0Count = 3;
        public static readonly string[] StageOpenSound0Collection = new[] { "start", "play", "stop" };
        public readonly string StageOpenSoundFormat = "stageOpen_sound_{0}";
        public readonly int StageCompleteSound0Count = 2;
        public static readonly string[] StageCompleteSound0Collection = new[] { "play", "stop" };
        public readonly string StageCompleteSoundFormat = "stageComplete_sound_{0}";

        /// <summary>
        /// These are the exact strings the send methods below pass as literals rather than through
        /// these fields. Renaming an event therefore means changing both the constant and the
        /// matching method body.
        /// </summary>
        public readonly string PopupHideState = "popup_hide";
        public readonly string PopupShowState = "popup_show";
        public readonly string PopupEmptyState = "popup_empty";
        public readonly string StageOpenSoundStartState = "stageOpen_sound_start";
        public readonly string StageOpenSoundPlayState = "stageOpen_sound_play";
        public readonly string StageOpenSoundStopState = "stageOpen_sound_stop";
        public readonly string StageCompleteSoundPlayState = "stageComplete_sound_play";
        public readonly string StageCompleteSoundStopState = "stageComplete_sound_stop";
        public readonly string SoundPlayState = "sound_play";
        public readonly string SoundStopState = "sound_stop";
        /// <summary>
        /// Each rounnd_N node uses the round states round_dis, round_active and round_passed, plus
        /// the two _to_ events, which name a from-state and a to-state.
        /// </summary>
        public readonly string RoundDisToActiveState = "round_dis_to_active";
        public readonly string RoundActiveState = "round_active";
        public readonly string RoundActiveToPassedState = "round_active_to_passed";
        public readonly string RoundPassedState = "round_passed";
        public readonly string RoundDisState = "round_dis";
        public readonly string PrizeBoosterState = "prize_booster";
        public readonly string PrizeCoinsState = "prize_coins";
        // end statics -----------------------------------------------------------------------------

        protected Scene.Node _root;


		/// <summary>
		/// _modes is the starting point for every other search, so it is resolved first. A failure
		/// there stops construction before any other lookup runs.
		/// </summary>
		protected Scene.Node _modes;
		public Scene.Node Modes { get { return _modes; } }

		protected Scene.Node _soundStatesPopup;
		public Scene.Node SoundStatesPopup { get { return _soundStatesPopup; } }

		/// <summary>
		/// This field is typed ButtonNode rather than plain Node because InitializeComponent
		/// subscribes to its Clicked event.
		/// </summary>
		protected Scene.ButtonNode _closeBtn;
		public Scene.ButtonNode CloseBtn { get { return _closeBtn; } }

		/// <summary>
		/// rounnd_5 is the only round node searched for prizeStates; rounnd_1 to rounnd_4 are
		/// searched only for a coinsText.
		/// </summary>
		protected Scene.Node _rounnd_5;
		public Scene.Node Rounnd_5 { get { return _rounnd_5; } }

		protected Scene.Node _prizeStates;
		public Scene.Node PrizeStates { get { return _prizeStates; } }

		/// <summary>
		/// amount is looked up under prizeStates, alongside boosterHolder and the prizeStates
		/// coinsText.
		/// </summary>
		protected Scene.BitmapTextNode _amount;
		public Scene.BitmapTextNode Amount { get { return _amount; } }

		protected Scene.Node _boosterHolder;
		public Scene.Node BoosterHolder { get { return _boosterHolder; } }

		/// <summary>
		/// The prizeStates prefix marks the coinsText found under prizeStates and separates it from
		/// the four rounnd_N coinsText fields below.
		/// </summary>
		protected Scene.BitmapTextNode _prizeStatescoinsText;
		public Scene.BitmapTextNode PrizeStatescoinsText { get { return _prizeStatescoinsText; } }

		protected Scene.Node _rounnd_4;
		public Scene.Node Rounnd_4 { get { return _rounnd_4; } }

		/// <summary>
		/// This field is searched under _rounnd_4 only after _rounnd_4 itself has resolved.
		/// rounnd_3, rounnd_2 and rounnd_1 follow the same pattern.
		/// </summary>
		protected Scene.BitmapTextNode _rounnd_4coinsText;
		public Scene.BitmapTextNode Rounnd_4coinsText { get { return _rounnd_4coinsText; } }

		protected Scene.Node _rounnd_3;
		public Scene.Node Rounnd_3 { get { return _rounnd_3; } }

		protected Scene.BitmapTextNode _rounnd_3coinsText;
		public Scene.BitmapTextNode Rounnd_3coinsText { get { return _rounnd_3coinsText; } }

		protected Scene.Node _rounnd_2;
		public Scene.Node Rounnd_2 { get { return _rounnd_2; } }

		protected Scene.BitmapTextNode _rounnd_2coinsText;
		public Scene.BitmapTextNode Rounnd_2coinsText { get { return _rounnd_2coinsText; } }

		protected Scene.Node _rounnd_1;
		public Scene.Node Rounnd_1 { get { return _rounnd_1; } }

		protected Scene.BitmapTextNode _rounnd_1coinsText;
		public Scene.BitmapTextNode Rounnd_1coinsText { get { return _rounnd_1coinsText; } }
		

        /// <summary>
        /// Returns the node given to the constructor, which is also attached as this view's child.
        /// </summary>
        public Scene.Node SceneRoot { get { return _root; } }

        /// <summary>
        /// Raised by OncloseBtnClicked when closeBtn fires Clicked. Nothing is marshalled when
        /// forwarding, so subscribers run within the button's Clicked call.
        /// </summary>
        public event Action closeBtnClicked;

        /// <summary>
        /// Passes the root's Game and ContentManager to the base Node so this wrapper shares them
        /// with the subtree. BoundingRect is copied and the root is attached before
        /// InitializeComponent runs. If any node is missing, the constructor throws
        /// ViewVerificationException, so a partly resolved view is never returned.
        /// </summary>
        public DicePopupsroundMapPopupViewBase(Scene.Node root) : base(root.Game, root.ContentManager)
        {
			Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // InitializeComponent is private and called only here, so each instance resolves its
            // node references exactly once.
            InitializeComponent(root);
        }

        /// <summary>
        /// This only traces and defers to Node. No lookup happens here because InitializeComponent
        /// already ran in the constructor.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Deinitialization leaves the click handler attached; it is detached only in Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
			Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves nodes top-down: _modes from _root, most others from _modes, the prize nodes
        /// from _prizeStates, and each coinsText from its own round node. Each search starts from a
        /// field assigned just before it, so moving a search ahead of its parent's would call
        /// BfSearch on null. The Clicked subscription comes last, so it is made only after every
        /// lookup has succeeded.
        /// </summary>
        private void InitializeComponent(Scene.Node root)
        {
            _root = root;
			
			_modes = _root.BfSearch<Scene.Node>("Modes");			
			if(_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			_soundStatesPopup = _modes.BfSearch<Scene.Node>("soundStatesPopup");			
			if(_soundStatesPopup == null)
				throw new ViewVerificationException("Can not find field _soundStatesPopup");
			_closeBtn = _modes.BfSearch<Scene.ButtonNode>("closeBtn");			
			if(_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");
			_rounnd_5 = _modes.BfSearch<Scene.Node>("rounnd_5");			
			if(_rounnd_5 == null)
				throw new ViewVerificationException("Can not find field _rounnd_5");
			_prizeStates = _rounnd_5.BfSearch<Scene.Node>("prizeStates");			
			if(_prizeStates == null)
				throw new ViewVerificationException("Can not find field _prizeStates");
			_amount = _prizeStates.BfSearch<Scene.BitmapTextNode>("amount");			
			if(_amount == null)
				throw new ViewVerificationException("Can not find field _amount");
			_boosterHolder = _prizeStates.BfSearch<Scene.Node>("boosterHolder");			
			if(_boosterHolder == null)
				throw new ViewVerificationException("Can not find field _boosterHolder");
			_prizeStatescoinsText = _prizeStates.BfSearch<Scene.BitmapTextNode>("coinsText");			
			if(_prizeStatescoinsText == null)
				throw new ViewVerificationException("Can not find field _prizeStatescoinsText");
			_rounnd_4 = _modes.BfSearch<Scene.Node>("rounnd_4");			
			if(_rounnd_4 == null)
				throw new ViewVerificationException("Can not find field _rounnd_4");
			_rounnd_4coinsText = _rounnd_4.BfSearch<Scene.BitmapTextNode>("coinsText");			
			if(_rounnd_4coinsText == null)
				throw new ViewVerificationException("Can not find field _rounnd_4coinsText");
			_rounnd_3 = _modes.BfSearch<Scene.Node>("rounnd_3");			
			if(_rounnd_3 == null)
				throw new ViewVerificationException("Can not find field _rounnd_3");
			_rounnd_3coinsText = _rounnd_3.BfSearch<Scene.BitmapTextNode>("coinsText");			
			if(_rounnd_3coinsText == null)
				throw new ViewVerificationException("Can not find field _rounnd_3coinsText");
			_rounnd_2 = _modes.BfSearch<Scene.Node>("rounnd_2");			
			if(_rounnd_2 == null)
				throw new ViewVerificationException("Can not find field _rounnd_2");
			_rounnd_2coinsText = _rounnd_2.BfSearch<Scene.BitmapTextNode>("coinsText");			
			if(_rounnd_2coinsText == null)
				throw new ViewVerificationException("Can not find field _rounnd_2coinsText");
			_rounnd_1 = _modes.BfSearch<Scene.Node>("rounnd_1");			
			if(_rounnd_1 == null)
				throw new ViewVerificationException("Can not find field _rounnd_1");
			_rounnd_1coinsText = _rounnd_1.BfSearch<Scene.BitmapTextNode>("coinsText");			
			if(_rounnd_1coinsText == null)
				throw new ViewVerificationException("Can not find field _rounnd_1coinsText");

            _closeBtn.Clicked += OncloseBtnClicked;
        }

		/// <summary>
		/// Hands the popup_hide send for the Modes state machine to ContextMarshaller.MarshalAsync
		/// on Game. The Info line is written on the calling thread before the marshaller is
		/// invoked.
		/// </summary>
		public void Modes_popup_hide()
		{
			Log.Info("Sending event Modes popup_hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_hide")));
		}

		/// <summary>
		/// With marshal true, the send goes through ContextMarshaller.Marshal instead of
		/// MarshalAsync. With marshal false, SendEvent is called directly on the calling thread and
		/// no log line is written.
		/// </summary>
		public void Modes_popup_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes popup_hide");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_hide")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("popup_hide"));
			}
		}

		/// <summary>
		/// Same shape as Modes_popup_hide, but with popup_show. Every group below repeats this pair
		/// of an async method and a _Sync variant, with a different node and event string.
		/// </summary>
		public void Modes_popup_show()
		{
			Log.Info("Sending event Modes popup_show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_show")));
		}

		public void Modes_popup_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes popup_show");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_show")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("popup_show"));
			}
		}

		/// <summary>
		/// popup_empty is the third entry of Popup0Collection and, like the other popup events,
		/// goes to the Modes state machine.
		/// </summary>
		public void Modes_popup_empty()
		{
			Log.Info("Sending event Modes popup_empty");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_empty")));
		}

		public void Modes_popup_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes popup_empty");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_empty")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("popup_empty"));
			}
		}
		/// <summary>
		/// soundStatesPopup receives five stage events: stageOpen start, play and stop, then
		/// stageComplete play and stop. Each string equals one of the Stage constants above.
		/// </summary>
		public void soundStatesPopup_stageOpen_sound_start()
		{
			Log.Info("Sending event soundStatesPopup stageOpen_sound_start");
			ContextMarshaller.MarshalAsync(Game, () => _soundStatesPopup.StateMachine.SendEvent(new ParamEvent<string>("stageOpen_sound_start")));
		}

		/// <summary>
		/// The lambda reads _soundStatesPopup when it runs, not when this method is called. This
		/// class sets the field only once, in InitializeComponent, so both moments see the same
		/// node.
		/// </summary>
		public void soundStatesPopup_stageOpen_sound_start_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event soundStatesPopup stageOpen_sound_start");
				ContextMarshaller.Marshal(Game, () => _soundStatesPopup.StateMachine.SendEvent(new ParamEvent<string>("stageOpen_sound_start")));
			}
			else
			{
				_soundStatesPopup.StateMachine.SendEvent(new ParamEvent<string>("stageOpen_sound_start"));
			}
		}

		public void soundStatesPopup_stageOpen_sound_play()
		{
			Log.Info("Sending event soundStatesPopup stageOpen_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _soundStatesPopup.StateMachine.SendEvent(new ParamEvent<string>("stageOpen_sound_play")));
		}

		public void soundStatesPopup_stageOpen_sound_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event soundStatesPopup stageOpen_sound_play");
				ContextMarshaller.Marshal(Game, () => _soundStatesPopup.StateMachine.SendEvent(new ParamEvent<string>("stageOpen_sound_play")));
			}
			else
			{
				_soundStatesPopup.StateMachine.SendEvent(new ParamEvent<string>("stageOpen_sound_play"));
			}
		}

		public void soundStatesPopup_stageOpen_sound_stop()
		{
			Log.Info("Sending event soundStatesPopup stageOpen_sound_stop");
			ContextMarshaller.MarshalAsync(Game, () => _soundStatesPopup.StateMachine.SendEvent(new ParamEvent<string>("stageOpen_sound_stop")));
		}

		public void soundStatesPopup_stageOpen_sound_stop_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event soundStatesPopup stageOpen_sound_stop");
				ContextMarshaller.Marshal(Game, () => _soundStatesPopup.StateMachine.SendEvent(new ParamEvent<string>("stageOpen_sound_stop")));
			}
			else
			{
				_soundStatesPopup.StateMachine.SendEvent(new ParamEvent<string>("stageOpen_sound_stop"));
			}
		}

		/// <summary>
		/// The stageComplete group has only play and stop, matching the two entries of
		/// StageCompleteSound0Collection.
		/// </summary>
		public void soundStatesPopup_stageComplete_sound_play()
		{
			Log.Info("Sending event soundStatesPopup stageComplete_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _soundStatesPopup.StateMachine.SendEvent(new ParamEvent<string>("stageComplete_sound_play")));
		}

		public void soundStatesPopup_stageComplete_sound_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event soundStatesPopup stageComplete_sound_play");
				ContextMarshaller.Marshal(Game, () => _soundStatesPopup.StateMachine.SendEvent(new ParamEvent<string>("stageComplete_sound_play")));
			}
			else
			{
				_soundStatesPopup.StateMachine.SendEvent(new ParamEvent<string>("stageComplete_sound_play"));
			}
		}

		public void soundStatesPopup_stageComplete_sound_stop()
		{
			Log.Info("Sending event soundStatesPopup stageComplete_sound_stop");
			ContextMarshaller.MarshalAsync(Game, () => _soundStatesPopup.StateMachine.SendEvent(new ParamEvent<string>("stageComplete_sound_stop")));
		}

		public void soundStatesPopup_stageComplete_sound_stop_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event soundStatesPopup stageComplete_sound_stop");
				ContextMarshaller.Marshal(Game, () => _soundStatesPopup.StateMachine.SendEvent(new ParamEvent<string>("stageComplete_sound_stop")));
			}
			else
			{
				_soundStatesPopup.StateMachine.SendEvent(new ParamEvent<string>("stageComplete_sound_stop"));
			}
		}
		/// <summary>
		/// closeBtn has its own state machine for sound_play and sound_stop, which is separate from
		/// the Clicked event handled by OncloseBtnClicked.
		/// </summary>
		public void closeBtn_sound_play()
		{
			Log.Info("Sending event closeBtn sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}

		public void closeBtn_sound_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event closeBtn sound_play");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}

		public void closeBtn_sound_stop()
		{
			Log.Info("Sending event closeBtn sound_stop");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}

		public void closeBtn_sound_stop_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event closeBtn sound_stop");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		/// <summary>
		/// rounnd_2 to rounnd_5 each take the same five round events. Here round_dis_to_active is
		/// RoundToFormat filled with dis and active.
		/// </summary>
		public void rounnd_5_round_dis_to_active()
		{
			Log.Info("Sending event rounnd_5 round_dis_to_active");
			ContextMarshaller.MarshalAsync(Game, () => _rounnd_5.StateMachine.SendEvent(new ParamEvent<string>("round_dis_to_active")));
		}

		/// <summary>
		/// Each method addresses a single round node. Moving the map on by one round, for example,
		/// takes two calls: rounnd_4_round_active_to_passed and then rounnd_5_round_dis_to_active.
		/// </summary>
		public void rounnd_5_round_dis_to_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rounnd_5 round_dis_to_active");
				ContextMarshaller.Marshal(Game, () => _rounnd_5.StateMachine.SendEvent(new ParamEvent<string>("round_dis_to_active")));
			}
			else
			{
				_rounnd_5.StateMachine.SendEvent(new ParamEvent<string>("round_dis_to_active"));
			}
		}

		public void rounnd_5_round_active()
		{
			Log.Info("Sending event rounnd_5 round_active");
			ContextMarshaller.MarshalAsync(Game, () => _rounnd_5.StateMachine.SendEvent(new ParamEvent<string>("round_active")));
		}

		public void rounnd_5_round_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rounnd_5 round_active");
				ContextMarshaller.Marshal(Game, () => _rounnd_5.StateMachine.SendEvent(new ParamEvent<string>("round_active")));
			}
			else
			{
				_rounnd_5.StateMachine.SendEvent(new ParamEvent<string>("round_active"));
			}
		}

		public void rounnd_5_round_active_to_passed()
		{
			Log.Info("Sending event rounnd_5 round_active_to_passed");
			ContextMarshaller.MarshalAsync(Game, () => _rounnd_5.StateMachine.SendEvent(new ParamEvent<string>("round_active_to_passed")));
		}

		public void rounnd_5_round_active_to_passed_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rounnd_5 round_active_to_passed");
				ContextMarshaller.Marshal(Game, () => _rounnd_5.StateMachine.SendEvent(new ParamEvent<string>("round_active_to_passed")));
			}
			else
			{
				_rounnd_5.StateMachine.SendEvent(new ParamEvent<string>("round_active_to_passed"));
			}
		}

		public void rounnd_5_round_passed()
		{
			Log.Info("Sending event rounnd_5 round_passed");
			ContextMarshaller.MarshalAsync(Game, () => _rounnd_5.StateMachine.SendEvent(new ParamEvent<string>("round_passed")));
		}

		public void rounnd_5_round_passed_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rounnd_5 round_passed");
				ContextMarshaller.Marshal(Game, () => _rounnd_5.StateMachine.SendEvent(new ParamEvent<string>("round_passed")));
			}
			else
			{
				_rounnd_5.StateMachine.SendEvent(new ParamEvent<string>("round_passed"));
			}
		}

		public void rounnd_5_round_dis()
		{
			Log.Info("Sending event rounnd_5 round_dis");
			ContextMarshaller.MarshalAsync(Game, () => _rounnd_5.StateMachine.SendEvent(new ParamEvent<string>("round_dis")));
		}

		public void rounnd_5_round_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rounnd_5 round_dis");
				ContextMarshaller.Marshal(Game, () => _rounnd_5.StateMachine.SendEvent(new ParamEvent<string>("round_dis")));
			}
			else
			{
				_rounnd_5.StateMachine.SendEvent(new ParamEvent<string>("round_dis"));
			}
		}
		/// <summary>
		/// prizeStates switches between prize_booster and prize_coins, the two entries of
		/// Prize0Collection. The nodes amount, boosterHolder and coinsText are resolved beneath it.
		/// </summary>
		public void prizeStates_prize_booster()
		{
			Log.Info("Sending event prizeStates prize_booster");
			ContextMarshaller.MarshalAsync(Game, () => _prizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_booster")));
		}

		public void prizeStates_prize_booster_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event prizeStates prize_booster");
				ContextMarshaller.Marshal(Game, () => _prizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_booster")));
			}
			else
			{
				_prizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_booster"));
			}
		}

		public void prizeStates_prize_coins()
		{
			Log.Info("Sending event prizeStates prize_coins");
			ContextMarshaller.MarshalAsync(Game, () => _prizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
		}

		public void prizeStates_prize_coins_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event prizeStates prize_coins");
				ContextMarshaller.Marshal(Game, () => _prizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
			}
			else
			{
				_prizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"));
			}
		}
		/// <summary>
		/// rounnd_4 takes the same events as rounnd_5, sent to its own node's state machine.
		/// </summary>
		public void rounnd_4_round_dis_to_active()
		{
			Log.Info("Sending event rounnd_4 round_dis_to_active");
			ContextMarshaller.MarshalAsync(Game, () => _rounnd_4.StateMachine.SendEvent(new ParamEvent<string>("round_dis_to_active")));
		}

		public void rounnd_4_round_dis_to_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rounnd_4 round_dis_to_active");
				ContextMarshaller.Marshal(Game, () => _rounnd_4.StateMachine.SendEvent(new ParamEvent<string>("round_dis_to_active")));
			}
			else
			{
				_rounnd_4.StateMachine.SendEvent(new ParamEvent<string>("round_dis_to_active"));
			}
		}

		public void rounnd_4_round_active()
		{
			Log.Info("Sending event rounnd_4 round_active");
			ContextMarshaller.MarshalAsync(Game, () => _rounnd_4.StateMachine.SendEvent(new ParamEvent<string>("round_active")));
		}

		public void rounnd_4_round_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rounnd_4 round_active");
				ContextMarshaller.Marshal(Game, () => _rounnd_4.StateMachine.SendEvent(new ParamEvent<string>("round_active")));
			}
			else
			{
				_rounnd_4.StateMachine.SendEvent(new ParamEvent<string>("round_active"));
			}
		}

		public void rounnd_4_round_active_to_passed()
		{
			Log.Info("Sending event rounnd_4 round_active_to_passed");
			ContextMarshaller.MarshalAsync(Game, () => _rounnd_4.StateMachine.SendEvent(new ParamEvent<string>("round_active_to_passed")));
		}

		public void rounnd_4_round_active_to_passed_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rounnd_4 round_active_to_passed");
				ContextMarshaller.Marshal(Game, () => _rounnd_4.StateMachine.SendEvent(new ParamEvent<string>("round_active_to_passed")));
			}
			else
			{
				_rounnd_4.StateMachine.SendEvent(new ParamEvent<string>("round_active_to_passed"));
			}
		}

		public void rounnd_4_round_passed()
		{
			Log.Info("Sending event rounnd_4 round_passed");
			ContextMarshaller.MarshalAsync(Game, () => _rounnd_4.StateMachine.SendEvent(new ParamEvent<string>("round_passed")));
		}

		public void rounnd_4_round_passed_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rounnd_4 round_passed");
				ContextMarshaller.Marshal(Game, () => _rounnd_4.StateMachine.SendEvent(new ParamEvent<string>("round_passed")));
			}
			else
			{
				_rounnd_4.StateMachine.SendEvent(new ParamEvent<string>("round_passed"));
			}
		}

		public void rounnd_4_round_dis()
		{
			Log.Info("Sending event rounnd_4 round_dis");
			ContextMarshaller.MarshalAsync(Game, () => _rounnd_4.StateMachine.SendEvent(new ParamEvent<string>("round_dis")));
		}

		public void rounnd_4_round_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rounnd_4 round_dis");
				ContextMarshaller.Marshal(Game, () => _rounnd_4.StateMachine.SendEvent(new ParamEvent<string>("round_dis")));
			}
			else
			{
				_rounnd_4.StateMachine.SendEvent(new ParamEvent<string>("round_dis"));
			}
		}
		/// <summary>
		/// rounnd_3 takes the same five events; only the target field differs.
		/// </summary>
		public void rounnd_3_round_dis_to_active()
		{
			Log.Info("Sending event rounnd_3 round_dis_to_active");
			ContextMarshaller.MarshalAsync(Game, () => _rounnd_3.StateMachine.SendEvent(new ParamEvent<string>("round_dis_to_active")));
		}

		public void rounnd_3_round_dis_to_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rounnd_3 round_dis_to_active");
				ContextMarshaller.Marshal(Game, () => _rounnd_3.StateMachine.SendEvent(new ParamEvent<string>("round_dis_to_active")));
			}
			else
			{
				_rounnd_3.StateMachine.SendEvent(new ParamEvent<string>("round_dis_to_active"));
			}
		}

		public void rounnd_3_round_active()
		{
			Log.Info("Sending event rounnd_3 round_active");
			ContextMarshaller.MarshalAsync(Game, () => _rounnd_3.StateMachine.SendEvent(new ParamEvent<string>("round_active")));
		}

		public void rounnd_3_round_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rounnd_3 round_active");
				ContextMarshaller.Marshal(Game, () => _rounnd_3.StateMachine.SendEvent(new ParamEvent<string>("round_active")));
			}
			else
			{
				_rounnd_3.StateMachine.SendEvent(new ParamEvent<string>("round_active"));
			}
		}

		public void rounnd_3_round_active_to_passed()
		{
			Log.Info("Sending event rounnd_3 round_active_to_passed");
			ContextMarshaller.MarshalAsync(Game, () => _rounnd_3.StateMachine.SendEvent(new ParamEvent<string>("round_active_to_passed")));
		}

		public void rounnd_3_round_active_to_passed_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rounnd_3 round_active_to_passed");
				ContextMarshaller.Marshal(Game, () => _rounnd_3.StateMachine.SendEvent(new ParamEvent<string>("round_active_to_passed")));
			}
			else
			{
				_rounnd_3.StateMachine.SendEvent(new ParamEvent<string>("round_active_to_passed"));
			}
		}

		public void rounnd_3_round_passed()
		{
			Log.Info("Sending event rounnd_3 round_passed");
			ContextMarshaller.MarshalAsync(Game, () => _rounnd_3.StateMachine.SendEvent(new ParamEvent<string>("round_passed")));
		}

		public void rounnd_3_round_passed_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rounnd_3 round_passed");
				ContextMarshaller.Marshal(Game, () => _rounnd_3.StateMachine.SendEvent(new ParamEvent<string>("round_passed")));
			}
			else
			{
				_rounnd_3.StateMachine.SendEvent(new ParamEvent<string>("round_passed"));
			}
		}

		public void rounnd_3_round_dis()
		{
			Log.Info("Sending event rounnd_3 round_dis");
			ContextMarshaller.MarshalAsync(Game, () => _rounnd_3.StateMachine.SendEvent(new ParamEvent<string>("round_dis")));
		}

		public void rounnd_3_round_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rounnd_3 round_dis");
				ContextMarshaller.Marshal(Game, () => _rounnd_3.StateMachine.SendEvent(new ParamEvent<string>("round_dis")));
			}
			else
			{
				_rounnd_3.StateMachine.SendEvent(new ParamEvent<string>("round_dis"));
			}
		}
		/// <summary>
		/// rounnd_2 takes the same five events as rounnd_3 to rounnd_5.
		/// </summary>
		public void rounnd_2_round_dis_to_active()
		{
			Log.Info("Sending event rounnd_2 round_dis_to_active");
			ContextMarshaller.MarshalAsync(Game, () => _rounnd_2.StateMachine.SendEvent(new ParamEvent<string>("round_dis_to_active")));
		}

		public void rounnd_2_round_dis_to_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rounnd_2 round_dis_to_active");
				ContextMarshaller.Marshal(Game, () => _rounnd_2.StateMachine.SendEvent(new ParamEvent<string>("round_dis_to_active")));
			}
			else
			{
				_rounnd_2.StateMachine.SendEvent(new ParamEvent<string>("round_dis_to_active"));
			}
		}

		public void rounnd_2_round_active()
		{
			Log.Info("Sending event rounnd_2 round_active");
			ContextMarshaller.MarshalAsync(Game, () => _rounnd_2.StateMachine.SendEvent(new ParamEvent<string>("round_active")));
		}

		public void rounnd_2_round_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rounnd_2 round_active");
				ContextMarshaller.Marshal(Game, () => _rounnd_2.StateMachine.SendEvent(new ParamEvent<string>("round_active")));
			}
			else
			{
				_rounnd_2.StateMachine.SendEvent(new ParamEvent<string>("round_active"));
			}
		}

		public void rounnd_2_round_active_to_passed()
		{
			Log.Info("Sending event rounnd_2 round_active_to_passed");
			ContextMarshaller.MarshalAsync(Game, () => _rounnd_2.StateMachine.SendEvent(new ParamEvent<string>("round_active_to_passed")));
		}

		public void rounnd_2_round_active_to_passed_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rounnd_2 round_active_to_passed");
				ContextMarshaller.Marshal(Game, () => _rounnd_2.StateMachine.SendEvent(new ParamEvent<string>("round_active_to_passed")));
			}
			else
			{
				_rounnd_2.StateMachine.SendEvent(new ParamEvent<string>("round_active_to_passed"));
			}
		}

		public void rounnd_2_round_passed()
		{
			Log.Info("Sending event rounnd_2 round_passed");
			ContextMarshaller.MarshalAsync(Game, () => _rounnd_2.StateMachine.SendEvent(new ParamEvent<string>("round_passed")));
		}

		public void rounnd_2_round_passed_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rounnd_2 round_passed");
				ContextMarshaller.Marshal(Game, () => _rounnd_2.StateMachine.SendEvent(new ParamEvent<string>("round_passed")));
			}
			else
			{
				_rounnd_2.StateMachine.SendEvent(new ParamEvent<string>("round_passed"));
			}
		}

		public void rounnd_2_round_dis()
		{
			Log.Info("Sending event rounnd_2 round_dis");
			ContextMarshaller.MarshalAsync(Game, () => _rounnd_2.StateMachine.SendEvent(new ParamEvent<string>("round_dis")));
		}

		public void rounnd_2_round_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rounnd_2 round_dis");
				ContextMarshaller.Marshal(Game, () => _rounnd_2.StateMachine.SendEvent(new ParamEvent<string>("round_dis")));
			}
			else
			{
				_rounnd_2.StateMachine.SendEvent(new ParamEvent<string>("round_dis"));
			}
		}
		/// <summary>
		/// rounnd_1 is offered four events, starting with round_active rather than the
		/// round_dis_to_active that rounnd_2 to rounnd_5 offer.
		/// </summary>
		public void rounnd_1_round_active()
		{
			Log.Info("Sending event rounnd_1 round_active");
			ContextMarshaller.MarshalAsync(Game, () => _rounnd_1.StateMachine.SendEvent(new ParamEvent<string>("round_active")));
		}

		public void rounnd_1_round_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rounnd_1 round_active");
				ContextMarshaller.Marshal(Game, () => _rounnd_1.StateMachine.SendEvent(new ParamEvent<string>("round_active")));
			}
			else
			{
				_rounnd_1.StateMachine.SendEvent(new ParamEvent<string>("round_active"));
			}
		}

		public void rounnd_1_round_active_to_passed()
		{
			Log.Info("Sending event rounnd_1 round_active_to_passed");
			ContextMarshaller.MarshalAsync(Game, () => _rounnd_1.StateMachine.SendEvent(new ParamEvent<string>("round_active_to_passed")));
		}

		public void rounnd_1_round_active_to_passed_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rounnd_1 round_active_to_passed");
				ContextMarshaller.Marshal(Game, () => _rounnd_1.StateMachine.SendEvent(new ParamEvent<string>("round_active_to_passed")));
			}
			else
			{
				_rounnd_1.StateMachine.SendEvent(new ParamEvent<string>("round_active_to_passed"));
			}
		}

		public void rounnd_1_round_passed()
		{
			Log.Info("Sending event rounnd_1 round_passed");
			ContextMarshaller.MarshalAsync(Game, () => _rounnd_1.StateMachine.SendEvent(new ParamEvent<string>("round_passed")));
		}

		public void rounnd_1_round_passed_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rounnd_1 round_passed");
				ContextMarshaller.Marshal(Game, () => _rounnd_1.StateMachine.SendEvent(new ParamEvent<string>("round_passed")));
			}
			else
			{
				_rounnd_1.StateMachine.SendEvent(new ParamEvent<string>("round_passed"));
			}
		}

		public void rounnd_1_round_dis()
		{
			Log.Info("Sending event rounnd_1 round_dis");
			ContextMarshaller.MarshalAsync(Game, () => _rounnd_1.StateMachine.SendEvent(new ParamEvent<string>("round_dis")));
		}

		/// <summary>
		/// Like every _Sync variant, passing marshal false here skips both the marshaller and the
		/// log.
		/// </summary>
		public void rounnd_1_round_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rounnd_1 round_dis");
				ContextMarshaller.Marshal(Game, () => _rounnd_1.StateMachine.SendEvent(new ParamEvent<string>("round_dis")));
			}
			else
			{
				_rounnd_1.StateMachine.SendEvent(new ParamEvent<string>("round_dis"));
			}
		}
		

        /// <summary>
        /// This handler is protected virtual so a subclass can react to the click. An override that
        /// does not call the base method stops closeBtnClicked from being raised. The
        /// null-conditional Invoke makes a click with no subscribers do nothing.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
			Log.Info("closeBtnClicked");
            closeBtnClicked?.Invoke();
        }

        /// <summary>
        /// Detaches OncloseBtnClicked before Node disposes, so the button no longer calls into this
        /// view. The null check covers a _closeBtn that was never assigned. The handler is removed
        /// whether disposing is true or false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
			Log.Trace("Dispose");
			if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
