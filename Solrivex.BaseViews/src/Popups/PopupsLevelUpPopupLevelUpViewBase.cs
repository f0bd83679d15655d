/*
 * Wraps a prebuilt scene node as a level-up popup view. The constructor copies the root's bounds,
 * adds the root as a child, then finds named descendants with BfSearch and keeps them in fields.
 * The close button, collect button and share checkbox each have their Clicked event forwarded to a
 * public C# event through a virtual handler, and Dispose detaches these handlers. Each remaining
 * public method sends one fixed string event to one node's StateMachine. The plain method goes
 * through ContextMarshaller.MarshalAsync, and its _Sync twin goes through
 * ContextMarshaller.Marshal, or sends directly when marshal is false.
 */
using System;
using Pulse;
using Pulse.Utils;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;
using Solrivex.Common.View;

using ButtonNode = Pulse.Scene.ButtonNode;
using BitmapTextNode = Pulse.Scene.BitmapTextNode;
using CheckBoxNode = Pulse.Scene.CheckBoxNode;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Every node field is assigned once in InitializeComponent, and the getters below return those
    /// same references.
    /// </summary>
    public class PopupsLevelUpPopupLevelUpViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// The logger name matches the class name: lifecycle calls log at Trace level, while events
        /// and clicks log at Info level.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsLevelUpPopupLevelUpViewBase");

        /// <summary>
        /// These events are raised only from the On...Clicked handlers, and they stay null until
        /// something subscribes.
        /// </summary>
        public event Action closeBtnClicked;
        public event Action ShareChbClicked;
        public event Action collectBtnClicked;

        /// <summary>
        /// Lookups start from _root, except VIPBonusText and LevelUpBonusText, which are searched
        /// under _winStates.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected ButtonNode _closeBtn;
        protected BitmapTextNode _loyaltyPointsText;
        protected CheckBoxNode _shareChb;
        protected ButtonNode _collectBtn;
        /// <summary>
        /// Because VIPBonusText and LevelUpBonusText are searched from this node, the layout must
        /// place both of them inside WinStates.
        /// </summary>
        protected Pulse.Scene.Node _winStates;
        protected BitmapTextNode _vIPBonusText;
        protected BitmapTextNode _levelUpBonusText;
        protected BitmapTextNode _coinsText;
        protected BitmapTextNode _levelText;

        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public BitmapTextNode LoyaltyPointsText { get { return _loyaltyPointsText; } }
        public CheckBoxNode ShareChb { get { return _shareChb; } }
        public ButtonNode CollectBtn { get { return _collectBtn; } }
        public Pulse.Scene.Node WinStates { get { return _winStates; } }
        public BitmapTextNode VIPBonusText { get { return _vIPBonusText; } }
        public BitmapTextNode LevelUpBonusText { get { return _levelUpBonusText; } }
        public BitmapTextNode CoinsText { get { return _coinsText; } }
        public BitmapTextNode LevelText { get { return _levelText; } }

        /// <summary>
        /// root.Game is read before the body runs, so a null root throws NullReferenceException
        /// before anything else happens.
        /// </summary>
        public PopupsLevelUpPopupLevelUpViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The bounds are copied from root, so this wrapper reports the same rectangle as the
            // scene it holds.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // This runs after AddChild. If a node is missing, the constructor throws, but root has
            // already been added as a child.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only logs and defers to the base node.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Only logs and defers to the base node; the click handlers are detached in Dispose, not
        /// here.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// Lookups run in a fixed order, and the first missing node throws at once, leaving later
        /// fields null. The Clicked handlers are attached only after every lookup succeeds, so a
        /// throw leaves no handler on any node.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("closeBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException(string.Format("Can not find field _closeBtn"));
            _loyaltyPointsText = _root.BfSearch<Pulse.Scene.BitmapTextNode>("LoyaltyPointsText");
            if (_loyaltyPointsText == null)
                throw new ViewVerificationException(string.Format("Can not find field _loyaltyPointsText"));
            _shareChb = _root.BfSearch<Pulse.Scene.CheckBoxNode>("ShareChb");
            if (_shareChb == null)
                throw new ViewVerificationException(string.Format("Can not find field _shareChb"));
            _collectBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("collectBtn");
            if (_collectBtn == null)
                throw new ViewVerificationException(string.Format("Can not find field _collectBtn"));
            _winStates = _root.BfSearch<Pulse.Scene.Node>("WinStates");
            if (_winStates == null)
                throw new ViewVerificationException(string.Format("Can not find field _winStates"));
            _vIPBonusText = _winStates.BfSearch<Pulse.Scene.BitmapTextNode>("VIPBonusText");
            if (_vIPBonusText == null)
                throw new ViewVerificationException(string.Format("Can not find field _vIPBonusText"));
            _levelUpBonusText = _winStates.BfSearch<Pulse.Scene.BitmapTextNode>("LevelUpBonusText");
            if (_levelUpBonusText == null)
                throw new ViewVerificationException(string.Format("Can not find field _levelUpBonusText"));
            _coinsText = _root.BfSearch<Pulse.Scene.BitmapTextNode>("CoinsText");
            if (_coinsText == null)
                throw new ViewVerificationException(string.Format("Can not find field _coinsText"));
            _levelText = _root.BfSearch<Pulse.Scene.BitmapTextNode>("LevelText");
            if (_levelText == null)
                throw new ViewVerificationException(string.Format("Can not find field _levelText"));

            _closeBtn.Clicked += OncloseBtnClicked;
            _shareChb.Clicked += OnShareChbClicked;
            _collectBtn.Clicked += OncollectBtnClicked;
        }

        /// <summary>
        /// Logs, then hands the send to ContextMarshaller.MarshalAsync with Game. The only
        /// difference from Root_maxBet_Sync(true) is which marshaller call is used.
        /// </summary>
        public void Root_maxBet()
        {
            Log.Info("Sending event Root maxBet");
            ContextMarshaller.MarshalAsync(Game, delegate() { _root.StateMachine.SendEvent(new ParamEvent<string>("maxBet")); });
        }

        /// <summary>
        /// With marshal true, the send goes through ContextMarshaller.Marshal. With marshal false,
        /// it runs on the calling thread with no log, so the caller must already be in the right
        /// context.
        /// </summary>
        public void Root_maxBet_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event Root maxBet");
                ContextMarshaller.Marshal(Game, delegate() { _root.StateMachine.SendEvent(new ParamEvent<string>("maxBet")); });
			}
			else
			{
				// This direct branch skips the Info log that the marshalled branch writes.
				_root.StateMachine.SendEvent(new ParamEvent<string>("maxBet"));
			}
        }

        /// <summary>
        /// Same pattern as Root_maxBet, but it sends "default" to the root state machine.
        /// </summary>
        public void Root_default()
        {
            Log.Info("Sending event Root default");
            ContextMarshaller.MarshalAsync(Game, delegate() { _root.StateMachine.SendEvent(new ParamEvent<string>("default")); });
        }

        /// <summary>
        /// Same as Root_maxBet_Sync, but it sends "default". Passing false sends it immediately
        /// with no log.
        /// </summary>
        public void Root_default_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event Root default");
                ContextMarshaller.Marshal(Game, delegate() { _root.StateMachine.SendEvent(new ParamEvent<string>("default")); });
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
        }

        /// <summary>
        /// Sends "click_sound_play" to the close button's own state machine, not the root's.
        /// </summary>
        public void closeBtn_click_sound_play()
        {
            Log.Info("Sending event closeBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, delegate() { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
        }

        /// <summary>
        /// Passing marshal false sends "click_sound_play" on the current thread with no log.
        /// </summary>
        public void closeBtn_click_sound_play_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event closeBtn click_sound_play");
                ContextMarshaller.Marshal(Game, delegate() { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
        }

        /// <summary>
        /// Same as closeBtn_click_sound_play, but it sends "click_sound_default".
        /// </summary>
        public void closeBtn_click_sound_default()
        {
            Log.Info("Sending event closeBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, delegate() { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
        }

        /// <summary>
        /// Passing marshal false sends "click_sound_default" on the current thread with no log.
        /// </summary>
        public void closeBtn_click_sound_default_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event closeBtn click_sound_default");
                ContextMarshaller.Marshal(Game, delegate() { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
        }

        /// <summary>
        /// Sends "up" to the share checkbox's state machine.
        /// </summary>
        public void ShareChb_up()
        {
            Log.Info("Sending event ShareChb up");
            ContextMarshaller.MarshalAsync(Game, delegate() { _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")); });
        }

        /// <summary>
        /// Passing marshal false sends "up" on the current thread with no log.
        /// </summary>
        public void ShareChb_up_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event ShareChb up");
                ContextMarshaller.Marshal(Game, delegate() { _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")); });
			}
			else
			{
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
        }

        /// <summary>
        /// Sends "hide" to the share checkbox's state machine.
        /// </summary>
        public void ShareChb_hide()
        {
            Log.Info("Sending event ShareChb hide");
            ContextMarshaller.MarshalAsync(Game, delegate() { _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

        /// <summary>
        /// Passing marshal false sends "hide" on the current thread with no log.
        /// </summary>
        public void ShareChb_hide_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event ShareChb hide");
                ContextMarshaller.Marshal(Game, delegate() { _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
			}
			else
			{
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
        }

        /// <summary>
        /// Sends "click_sound_play" to the collect button's state machine; it mirrors the close
        /// button method.
        /// </summary>
        public void collectBtn_click_sound_play()
        {
            Log.Info("Sending event collectBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, delegate() { _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
        }

        /// <summary>
        /// Passing marshal false sends "click_sound_play" on the current thread with no log.
        /// </summary>
        public void collectBtn_click_sound_play_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event collectBtn click_sound_play");
                ContextMarshaller.Marshal(Game, delegate() { _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
			}
			else
			{
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
        }

        /// <summary>
        /// Sends "click_sound_default" to the collect button's state machine.
        /// </summary>
        public void collectBtn_click_sound_default()
        {
            Log.Info("Sending event collectBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, delegate() { _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
        }

        /// <summary>
        /// Passing marshal false sends "click_sound_default" on the current thread with no log.
        /// </summary>
        public void collectBtn_click_sound_default_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event collectBtn click_sound_default");
                ContextMarshaller.Marshal(Game, delegate() { _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
			}
			else
			{
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
        }

        /// <summary>
        /// Sends "win_no_mult" to the WinStates node, which holds the two bonus texts.
        /// </summary>
        public void WinStates_win_no_mult()
        {
            Log.Info("Sending event WinStates win_no_mult");
            ContextMarshaller.MarshalAsync(Game, delegate() { _winStates.StateMachine.SendEvent(new ParamEvent<string>("win_no_mult")); });
        }

        /// <summary>
        /// Passing marshal false sends "win_no_mult" on the current thread with no log.
        /// </summary>
        public void WinStates_win_no_mult_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event WinStates win_no_mult");
                ContextMarshaller.Marshal(Game, delegate() { _winStates.StateMachine.SendEvent(new ParamEvent<string>("win_no_mult")); });
			}
			else
			{
				_winStates.StateMachine.SendEvent(new ParamEvent<string>("win_no_mult"));
			}
        }

        /// <summary>
        /// Sends "win_default" to the WinStates node.
        /// </summary>
        public void WinStates_win_default()
        {
            Log.Info("Sending event WinStates win_default");
            ContextMarshaller.MarshalAsync(Game, delegate() { _winStates.StateMachine.SendEvent(new ParamEvent<string>("win_default")); });
        }

        /// <summary>
        /// Passing marshal false sends "win_default" on the current thread with no log.
        /// </summary>
        public void WinStates_win_default_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event WinStates win_default");
                ContextMarshaller.Marshal(Game, delegate() { _winStates.StateMachine.SendEvent(new ParamEvent<string>("win_default")); });
			}
			else
			{
				_winStates.StateMachine.SendEvent(new ParamEvent<string>("win_default"));
			}
        }

        /// <summary>
        /// This handler is attached to _closeBtn.Clicked. It always logs, then raises
        /// closeBtnClicked only if it has subscribers. An override that skips base stops the
        /// forwarding.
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
        /// This handler is attached to _shareChb.Clicked and forwards the click to ShareChbClicked
        /// in the same way.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");

            if (ShareChbClicked != null)
            {
                ShareChbClicked();
            }
        }

        /// <summary>
        /// This handler is attached to _collectBtn.Clicked and forwards the click to
        /// collectBtnClicked in the same way.
        /// </summary>
        protected virtual void OncollectBtnClicked()
        {
            Log.Info("collectBtnClicked");

            if (collectBtnClicked != null)
            {
                collectBtnClicked();
            }
        }

        /// <summary>
        /// The three Clicked handlers are detached before base.Dispose, and each detach is guarded
        /// so a null field is skipped.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
            if (_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;
            base.Dispose(disposing);
        }
    }
}
