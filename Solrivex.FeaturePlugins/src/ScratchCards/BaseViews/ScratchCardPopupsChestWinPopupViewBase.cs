/*
 * Wraps a loaded scene node for a chest-win popup. The constructor adopts the given root as its
 * child, and InitializeComponent then looks up a fixed tree of named child nodes, stores them in
 * protected fields exposed through read-only properties, and subscribes to the Clicked events of
 * the share checkbox and the two buttons. Those clicks come back through virtual On...Clicked
 * handlers, which re-raise them as public events. The public methods in the event-functions region
 * each send one fixed string event to a child node's state machine, either through
 * ContextMarshaller or, for the _Sync forms with marshal set to false, directly. Dispose removes
 * the three click subscriptions before the base class disposes.
 */
using System;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Events;
using MetroLog;
namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
    /// <summary>
    /// The constructor must receive a root that contains every named node InitializeComponent looks
    /// for, or construction ends in a ViewVerificationException.
    /// </summary>
    public class ScratchCardPopupsChestWinPopupViewBase : Node 
    {
        /// <summary>
        /// Set once in InitializeComponent to the constructor's root node; every other field is
        /// found by searching below it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Search parent for the checkbox, both buttons and grandPrizeController, and the target of
        /// the hide, show and empty state-machine events.
        /// </summary>
        protected Node _modes;
        protected CheckBoxNode _shareChb;
        protected ButtonNode _closeBtn;
        protected ButtonNode _collectBtn;
        /// <summary>
        /// Searched under Modes; itemFieldSize, prizeTxt and bgFieldSize are searched under this
        /// node, so it has to be found first.
        /// </summary>
        protected Node _grandPrizeController;
        /// <summary>
        /// Found under grandPrizeController and used as the search parent for amount and
        /// boosterHolder.
        /// </summary>
        protected Node _itemFieldSize;
        protected BitmapTextNode _amount;
        protected Node _boosterHolder;
        protected BitmapTextNode _prizeTxt;
        protected Node _bgFieldSize;

        /// <summary>
        /// Gives access to the wrapped root itself, not to this wrapper node.
        /// </summary>
        public Node SceneRoot { get { return _root; } }

        public Node Modes { get { return _modes; } }

        public CheckBoxNode ShareChb { get { return _shareChb; } }

        public ButtonNode CloseBtn { get { return _closeBtn; } }

        public ButtonNode CollectBtn { get { return _collectBtn; } }

        public Node GrandPrizeController { get { return _grandPrizeController; } }

        public Node ItemFieldSize { get { return _itemFieldSize; } }

        public BitmapTextNode Amount { get { return _amount; } }

        public Node BoosterHolder { get { return _boosterHolder; } }

        public BitmapTextNode PrizeTxt { get { return _prizeTxt; } }

        public Node BgFieldSize { get { return _bgFieldSize; } }

        /// <summary>
        /// Raised by OnShareChbClicked; nothing is invoked when no handler is attached.
        /// </summary>
        public event Action ShareChbClicked;
        public event Action closeBtnClicked;
        public event Action collectBtnClicked;

        /// <summary>
        /// Game and ContentManager come from the root, so the wrapper shares them with the scene it
        /// wraps.
        /// </summary>
        public ScratchCardPopupsChestWinPopupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copying the root's bounds makes the wrapper report the same area as its child.
            BoundingRect = root.BoundingRect;
            // The root is attached before InitializeComponent runs, so a missing node is detected
            // only after the root is already a child of this wrapper.
            AddChild(root);
            
            InitializeComponent(root);
        }

        /// <summary>
        /// Only adds a trace entry before deferring to the base implementation.
        /// </summary>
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
        /// Lookups run in a fixed order because each nested search uses a node found earlier. The
        /// first name that cannot be found throws ViewVerificationException and leaves the later
        /// fields null with no click handlers attached. For example, if grandPrizeController is
        /// missing, itemFieldSize, amount, boosterHolder, prizeTxt and bgFieldSize are never
        /// searched. Subscriptions are made only after all ten lookups succeed.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");

            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

            _shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");

            if (_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");

            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");

            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

            _collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");

            if (_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");

            _grandPrizeController = _modes.BfSearch<Node>("grandPrizeController");

            if (_grandPrizeController == null) throw new ViewVerificationException("Can not find field _grandPrizeController");

            _itemFieldSize = _grandPrizeController.BfSearch<Node>("itemFieldSize");

            if (_itemFieldSize == null) throw new ViewVerificationException("Can not find field _itemFieldSize");

            _amount = _itemFieldSize.BfSearch<BitmapTextNode>("amount");

            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");

            _boosterHolder = _itemFieldSize.BfSearch<Node>("boosterHolder");

            if (_boosterHolder == null) throw new ViewVerificationException("Can not find field _boosterHolder");

            _prizeTxt = _grandPrizeController.BfSearch<BitmapTextNode>("prizeTxt");

            if (_prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeTxt");

            _bgFieldSize = _grandPrizeController.BfSearch<Node>("bgFieldSize");

            if (_bgFieldSize == null) throw new ViewVerificationException("Can not find field _bgFieldSize");

			_shareChb.Clicked	+=	OnShareChbClicked;
			_closeBtn.Clicked	+=	OncloseBtnClicked;
			_collectBtn.Clicked	+=	OncollectBtnClicked;
        }

        #region Event functions

        /// <summary>
        /// Logs and then hands the send of the "hide" event to ContextMarshaller.MarshalAsync with
        /// the Game instance; the _Sync form below uses ContextMarshaller.Marshal instead.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");

            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal true this logs and goes through ContextMarshaller.Marshal; with marshal
        /// false it calls SendEvent at once on the caller's thread and writes no log entry.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event Modes hide");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
            	// This branch skips both the marshaller and the log line.
            	_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void Modes_show()
        {
            Log.Info("Sending event Modes show");

            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event Modes show");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
            	_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        public void Modes_empty()
        {
            Log.Info("Sending event Modes empty");

            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void Modes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event Modes empty");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
            	_modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// Same pattern as the Modes methods, but the "up" event goes to the share checkbox's own
        /// state machine.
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
        /// The "sound_play" and "sound_stop" events go to the state machine of the button named in
        /// the method, not to Modes.
        /// </summary>
        public void closeBtn_sound_play()
        {
            Log.Info("Sending event closeBtn sound_play");

            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }

        public void closeBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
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
            if (marshal)
            {
				Log.Info("Sending event closeBtn sound_stop");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
            	_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }

        public void collectBtn_sound_play()
        {
            Log.Info("Sending event collectBtn sound_play");

            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }

        public void collectBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event collectBtn sound_play");
				ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
            	_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }

        public void collectBtn_sound_stop()
        {
            Log.Info("Sending event collectBtn sound_stop");

            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }

        public void collectBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event collectBtn sound_stop");
				ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
            	_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }

        /// <summary>
        /// The event string repeats the node name, so the state machine receives
        /// "grandPrizeController_booster", not "booster".
        /// </summary>
        public void grandPrizeController_grandPrizeController_booster()
        {
            Log.Info("Sending event grandPrizeController grandPrizeController_booster");

            ContextMarshaller.MarshalAsync(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster")));
        }

        public void grandPrizeController_grandPrizeController_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event grandPrizeController grandPrizeController_booster");
				ContextMarshaller.Marshal(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster")));
			}
			else
			{
            	_grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster"));
            }
        }

        /// <summary>
        /// Counterpart that sends "grandPrizeController_default" to the same node.
        /// </summary>
        public void grandPrizeController_grandPrizeController_default()
        {
            Log.Info("Sending event grandPrizeController grandPrizeController_default");

            ContextMarshaller.MarshalAsync(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default")));
        }

        public void grandPrizeController_grandPrizeController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event grandPrizeController grandPrizeController_default");
				ContextMarshaller.Marshal(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default")));
			}
			else
			{
            	_grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default"));
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Virtual so a subclass can act on the click; an override that skips the base call stops
        /// ShareChbClicked from being raised.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");

            // With no subscriber the event field is null, so the check avoids a
            // NullReferenceException and the click is only logged.
            if (ShareChbClicked != null)
            {
                ShareChbClicked();
            }
        }

        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");

            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }

        /// <summary>
        /// Same re-raise pattern for the collect button; collectBtnClicked fires only when a
        /// handler is attached.
        /// </summary>
        protected virtual void OncollectBtnClicked()
        {
            Log.Info("collectBtnClicked");

            if (collectBtnClicked != null)
            {
                collectBtnClicked();
            }
        }

        #endregion

        /// <summary>
        /// Unsubscribes the three handlers that InitializeComponent attached; the null checks cover
        /// fields left unassigned because a lookup threw first.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

			if (_shareChb != null)	_shareChb.Clicked	-=	OnShareChbClicked;
			if (_closeBtn != null)	_closeBtn.Clicked	-=	OncloseBtnClicked;
			if (_collectBtn != null)	_collectBtn.Clicked	-=	OncollectBtnClicked;
            base.Dispose(disposing);
        }

        /// <summary>
        /// A static field initializer, so the logger exists before the constructor's first
        /// Log.Trace call; entries carry the class name as the logger name.
        /// </summary>
        static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardPopupsChestWinPopupViewBase");
    }
}
