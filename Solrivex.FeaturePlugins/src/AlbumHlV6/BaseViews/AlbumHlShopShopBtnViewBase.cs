/*
 * Wraps a ready-made scene node tree as a view. The constructor adopts the given root as its only
 * child and copies its bounds. It then looks up four named descendants, and fails fast with
 * ViewVerificationException if any one is missing. Each public method sends one fixed string event
 * to the state machine of one of those nodes, in one of three ways: through
 * ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal, or directly on the calling
 * thread. Clicks on the store button are passed on through the storeBtnClicked event, and Dispose
 * detaches that handler.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    public class AlbumHlShopShopBtnViewBase : Node
    {
        /// <summary>
        /// Holds the node passed to the constructor; every other field below is found beneath it
        /// and assigned only in InitializeComponent.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected Node _tooltip;
        protected ButtonNode _storeBtn;
        protected BitmapTextNode _storeBtnText;

        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public Node Tooltip { get { return _tooltip; } }
        public ButtonNode StoreBtn { get { return _storeBtn; } }
        public BitmapTextNode StoreBtnText { get { return _storeBtnText; } }
        /// <summary>
        /// A single static logger is shared by all instances; the Info lines name the target node
        /// and event for each send.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlShopShopBtnViewBase");

        /// <summary>
        /// root must not be null, because root.Game and root.ContentManager are read for the base
        /// call before anything else runs.
        /// </summary>
        public AlbumHlShopShopBtnViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Bounds are copied before the root is added, so this wrapper covers the same area as
            // the content it holds.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // Lookups run after AddChild, so if one throws, the root has already been attached to
            // this node when the exception leaves the constructor.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line before the base behaviour.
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
        /// The searches are nested. Modes is searched from the root, tooltip and storeBtn only
        /// under Modes, and storeBtnText only under storeBtn. Moving any of these nodes out of its
        /// expected parent in the scene makes construction throw. The Clicked handler is attached
        /// last, only once every lookup has succeeded.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

            _tooltip = _modes.BfSearch<Node>("tooltip");
            if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");

            _storeBtn = _modes.BfSearch<ButtonNode>("storeBtn");
            if (_storeBtn == null) throw new ViewVerificationException("Can not find field _storeBtn");

            _storeBtnText = _storeBtn.BfSearch<BitmapTextNode>("storeBtnText");
            if (_storeBtnText == null) throw new ViewVerificationException("Can not find field _storeBtnText");

            _storeBtn.Clicked += OnstoreBtnClicked;
        }

        #region Modes API

        /// <summary>
        /// Sends "hide" to the Modes state machine through the async marshal, passing Game as the
        /// context.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal true, the same event goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync. With marshal false, it is sent on the current thread and no log line is
        /// written.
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
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Same pattern as Modes_hide, with the "default" event.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        #endregion
        #region Tooltip API

        /// <summary>
        /// The method name is the node prefix followed by the event name, so tooltip_tooltip_show
        /// sends "tooltip_show" to the tooltip node's own state machine, not to Modes.
        /// </summary>
        public void tooltip_tooltip_show()
        {
            Log.Info("Sending event tooltip tooltip_show");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
        }

        public void tooltip_tooltip_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_show");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
            }
        }

        public void tooltip_tooltip_freePack_show()
        {
            Log.Info("Sending event tooltip tooltip_freePack_show");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_freePack_show")));
        }

        public void tooltip_tooltip_freePack_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_freePack_show");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_freePack_show")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_freePack_show"));
            }
        }

        /// <summary>
        /// Sends "tooltip_empty"; the _Sync form below follows the same marshal-flag rule as the
        /// other pairs.
        /// </summary>
        public void tooltip_tooltip_empty()
        {
            Log.Info("Sending event tooltip tooltip_empty");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
        }

        public void tooltip_tooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_empty");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            }
        }
        #endregion
        #region StoreBtn API

        /// <summary>
        /// The storeBtn events go to the button's own state machine. They are separate from the
        /// Clicked relay, so sending "dis" here does not unhook storeBtnClicked.
        /// </summary>
        public void storeBtn_play_sound()
        {
            Log.Info("Sending event storeBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, () => _storeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        public void storeBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event storeBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _storeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _storeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void storeBtn_stop_sound()
        {
            Log.Info("Sending event storeBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => _storeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        public void storeBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event storeBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _storeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _storeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// Sends the "dis" event string exactly as written, through the async marshal.
        /// </summary>
        public void storeBtn_dis()
        {
            Log.Info("Sending event storeBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _storeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void storeBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event storeBtn dis");
                ContextMarshaller.Marshal(Game, () => _storeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _storeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends "up" to the button state machine; the paired _Sync method follows the same
        /// marshal-flag rule.
        /// </summary>
        public void storeBtn_up()
        {
            Log.Info("Sending event storeBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _storeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void storeBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event storeBtn up");
                ContextMarshaller.Marshal(Game, () => _storeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _storeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        #endregion
        #region ButtonNode delegates
        /// <summary>
        /// Raised with no arguments each time the store button's Clicked fires.
        /// </summary>
        public event Action storeBtnClicked;
        /// <summary>
        /// Virtual so that a subclass can react to clicks; an override that does not call base
        /// stops storeBtnClicked from being raised.
        /// </summary>
        protected virtual void OnstoreBtnClicked()
        {
            Log.Info("storeBtnClicked");
            // With no subscribers the field is null and the click only produces the log line.
            if (storeBtnClicked != null)
            {
                storeBtnClicked();
            }
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null check covers the case where construction failed before _storeBtn was found.
            // The handler is removed before base disposal runs.
            if (_storeBtn != null) _storeBtn.Clicked -= OnstoreBtnClicked;
            base.Dispose(disposing);
        }
    }
}
