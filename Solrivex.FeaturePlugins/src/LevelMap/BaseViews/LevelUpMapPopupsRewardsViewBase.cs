/*
 * Wraps a loaded scene node tree for a level-up rewards popup. The constructor adopts the given
 * root as a child, copies its bounds, and resolves the named sub-nodes, throwing
 * ViewVerificationException when one is absent. Public methods send fixed string events to the
 * state machines of the Modes node and the ok button. Each has two forms: one marshalled through
 * ContextMarshaller.MarshalAsync, and a _Sync form that uses Marshal or calls the state machine
 * directly. Button clicks are forwarded to the two public events, and Dispose detaches those
 * button handlers before base disposal.
 */
using MetroLog;
using System;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.LevelMap.BaseViews
{
    /// <summary>
    /// Base class for LevelUpMapPopupsRewardsView
    /// </summary>
    public class LevelUpMapPopupsRewardsViewBase : Node
    {
        /// <summary>
        /// Holds the node passed to the constructor; assigned in InitializeComponent and exposed as
        /// SceneRoot.
        /// </summary>
        protected Node _root;
        public Node SceneRoot { get { return _root; } }

        protected Node _modes;
        public Node Modes { get { return _modes; } }
        protected ButtonNode _closeBtn;
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        protected BitmapTextNode _levelText;
        public BitmapTextNode LevelText { get { return _levelText; } }
        protected BitmapTextNode _coinsBoostText;
        public BitmapTextNode CoinsBoostText { get { return _coinsBoostText; } }
        protected BitmapTextNode _coinsText;
        public BitmapTextNode CoinsText { get { return _coinsText; } }
        protected Node _itemsPlaceholder;
        public Node ItemsPlaceholder { get { return _itemsPlaceholder; } }
        protected ButtonNode _okBtn;
        public ButtonNode OkBtn { get { return _okBtn; } }

        /// <summary>
        /// Raised by OncloseBtnClicked and OnokBtnClicked when the matching button's Clicked fires.
        /// </summary>
        public event Action closeBtnClicked;
        public event Action okBtnClicked;


        /// <summary>
        /// Bounds are copied and the root is attached before lookups run, so if a lookup throws,
        /// the root is already a child of this node.
        /// </summary>
        public LevelUpMapPopupsRewardsViewBase(Node root)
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
        /// Only Modes is searched from the root; every other node is searched inside Modes, so it
        /// must sit beneath Modes. Each result is checked right after its lookup, so the exception
        /// names the first missing one. Click handlers are attached only after all lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _levelText = _modes.BfSearch<BitmapTextNode>("levelText");
            if (_levelText == null) throw new ViewVerificationException("Can not find field _levelText");
            _coinsBoostText = _modes.BfSearch<BitmapTextNode>("coinsBoostText");
            if (_coinsBoostText == null) throw new ViewVerificationException("Can not find field _coinsBoostText");
            _coinsText = _modes.BfSearch<BitmapTextNode>("coinsText");
            if (_coinsText == null) throw new ViewVerificationException("Can not find field _coinsText");
            _itemsPlaceholder = _modes.BfSearch<Node>("itemsPlaceholder");
            if (_itemsPlaceholder == null) throw new ViewVerificationException("Can not find field _itemsPlaceholder");
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");

            _closeBtn.Clicked += OncloseBtnClicked;
            _okBtn.Clicked += OnokBtnClicked;
        }

        /// <summary>
        /// Logs, then passes the send to ContextMarshaller.MarshalAsync with Game, unlike the _Sync
        /// form, which uses Marshal.
        /// </summary>
        public void Modes_show_gaby()
        {
            Log.Info("Sending event Modes show_gaby");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_gaby")) );
        }

        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal. With false the state
        /// machine is called directly on the caller's thread, and no log line is written.
        /// </summary>
        public void Modes_show_gaby_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show_gaby");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_gaby")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show_gaby"));
            }
        }
        /// <summary>
        /// Same pattern as the show_gaby pair, sending "show_boosters".
        /// </summary>
        public void Modes_show_boosters()
        {
            Log.Info("Sending event Modes show_boosters");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_boosters")) );
        }

        public void Modes_show_boosters_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show_boosters");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_boosters")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show_boosters"));
            }
        }
        /// <summary>
        /// Same pattern, sending "show_coins" to Modes.
        /// </summary>
        public void Modes_show_coins()
        {
            Log.Info("Sending event Modes show_coins");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_coins")) );
        }

        public void Modes_show_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show_coins");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_coins")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show_coins"));
            }
        }
        /// <summary>
        /// Same pattern, sending "hide" to Modes.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")) );
        }

        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }


        /// <summary>
        /// Same async pattern, but the event goes to the ok button's own state machine rather than
        /// to Modes.
        /// </summary>
        public void okBtn_play_sound()
        {
            Log.Info("Sending event okBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")) );
        }

        /// <summary>
        /// marshal false skips both ContextMarshaller and logging, as in the Modes variants.
        /// </summary>
        public void okBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }
        public void okBtn_stop_sound()
        {
            Log.Info("Sending event okBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")) );
        }

        public void okBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// Virtual so a subclass can react before or instead of raising the event. The null check
        /// means a click with no subscribers is only logged.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            if (okBtnClicked != null)
            {
                okBtnClicked();
            }
        }


        /// <summary>
        /// The null checks let disposal run even when a button field was never assigned because a
        /// lookup failed. Handlers are removed before base disposal so the buttons stop calling
        /// into this instance.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null)_closeBtn.Clicked -= OncloseBtnClicked;
            if (_okBtn != null)_okBtn.Clicked -= OnokBtnClicked;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Static, so one logger is shared by every instance and is ready before the constructor's
        /// first Trace call.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapPopupsRewardsViewBase");
    }
}
