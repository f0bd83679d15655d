using System;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
    /// <summary>
    /// View class for FantasticRacePopupsheadBackPopupViewBase.
    /// </summary>
    public class FantasticRacePopupsheadBackPopupViewBase : Node
    {
        #region Logger

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRacePopupsheadBackPopupViewBase");

        #endregion

        #region Fields

        /// <summary>
        /// Root node for FantasticRacePopupsheadBackPopupViewBase
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Visual node for modes
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Visual node for okBtn
        /// </summary>
        protected ButtonNode _okBtn;

        #endregion

        #region Node Properties

        /// <summary>
        /// Scene root node for FantasticRacePopupsheadBackPopupViewBase
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        /// <summary>
        /// Visual node for modes
        /// </summary>
        public Node Modes { get { return _modes; } }
        /// <summary>
        /// Visual node for okBtn
        /// </summary>
        public ButtonNode OkBtn { get { return _okBtn; } }

        #endregion

        #region Element Events

        /// <summary>
        /// Event for okBtnClicked
        /// </summary>
        public event Action okBtnClicked;

        #endregion

        #region Constructor/Initialization/Deinitialize

        /// <summary>
        /// Initializes a new instance of the <see cref="FantasticRacePopupsheadBackPopupViewBase"/> class.
        /// </summary>
        /// <param name="root">Root node.</param>
        public FantasticRacePopupsheadBackPopupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Bounds are copied from the scene root before it is attached, matching the other
            // popup views.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // A missing "modes" or "okBtn" node throws here, so the view never exists without
            // both.
            InitializeComponent(root);
        }

        /// <summary>
        /// Called on node Initialization
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Called on Deinitialize
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// okBtn is searched under "modes", not the root, so a button placed outside that subtree
        /// fails verification even if it exists elsewhere in the scene.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");

            _okBtn.Clicked += OnokBtnClicked;
        }

        #endregion

        #region Event Wrappers

        /// <summary>
        /// Send event 'show'
        /// </summary>
        public void modes_show()
        {
            Log.Info("Sending event modes show");
            // Show and hide target the "modes" node's state machine, so a state machine on the
            // root never receives them.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// Send synchronous event 'show'
        /// </summary>
        public void modes_show_Sync(bool marshal = true)
        {
            // Passing false skips both marshalling and logging and is only valid when already on
            // the game's context.
            if (marshal)
            {
                Log.Info("Sending event modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Send event 'hide'
        /// </summary>
        public void modes_hide()
        {
            Log.Info("Sending event modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Send synchronous event 'hide'
        /// </summary>
        public void modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Send event 'play_sound'
        /// </summary>
        public void okBtn_play_sound()
        {
            Log.Info("Sending event okBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        /// <summary>
        /// Send synchronous event 'play_sound'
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

        /// <summary>
        /// Send event 'stop_sound'
        /// </summary>
        public void okBtn_stop_sound()
        {
            Log.Info("Sending event okBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        /// <summary>
        /// Send synchronous event 'stop_sound'
        /// </summary>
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

        #endregion

        #region Event Handlers

        /// <summary>
        /// Called when okBtn.Clicked triggered
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            // Raises okBtnClicked only when something is subscribed; an override that skips base
            // silences it.
            if (okBtnClicked != null)
            {
                okBtnClicked();
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes of this view.
        /// </summary>
        /// <param name="disposing">If set to <c>true</c> disposing.</param>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // The null check covers a constructor that threw before okBtn was found and wired.
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;

            base.Dispose(disposing);
        }

        #endregion
    }
}
