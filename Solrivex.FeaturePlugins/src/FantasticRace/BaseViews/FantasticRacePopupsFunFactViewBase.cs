/*
 * Wraps a loaded scene node as a popup view with two buttons. The constructor adds the given root
 * as a child, copies its bounds, and looks up closeBtn and nextBtn by name, throwing
 * ViewVerificationException if either is absent. Clicks flow from each ButtonNode's Clicked event
 * into the protected virtual handlers, which re-raise them as closeBtnClicked and nextBtnClicked
 * for outside subscribers. In the other direction, the wrapper methods send fixed string events to
 * the state machine of the root or of a button, either through ContextMarshaller or, for a Sync
 * variant called with marshal false, directly. Dispose detaches both click handlers before the
 * base disposal.
 */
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
    /// View class for FantasticRacePopupsFunFactViewBase.
    /// </summary>
    public class FantasticRacePopupsFunFactViewBase : Node
    {
        #region Logger

        /// <summary>
        /// Static, so every instance shares one logger; the category string is the class name and
        /// tags all the Trace and Info lines below.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRacePopupsFunFactViewBase");

        #endregion

        #region Fields

        /// <summary>
        /// Root node for FantasticRacePopupsFunFactViewBase
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Visual node for closeBtn
        /// </summary>
        protected ButtonNode _closeBtn;
        /// <summary>
        /// Visual node for nextBtn
        /// </summary>
        protected ButtonNode _nextBtn;

        #endregion

        #region Node Properties

        /// <summary>
        /// Scene root node for FantasticRacePopupsFunFactViewBase
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        /// <summary>
        /// Visual node for closeBtn
        /// </summary>
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        /// <summary>
        /// Visual node for nextBtn
        /// </summary>
        public ButtonNode NextBtn { get { return _nextBtn; } }

        #endregion

        #region Element Events

        /// <summary>
        /// Event for closeBtnClicked
        /// </summary>
        public event Action closeBtnClicked;

        /// <summary>
        /// Event for nextBtnClicked
        /// </summary>
        public event Action nextBtnClicked;

        #endregion

        #region Constructor/Initialization/Deinitialize

        /// <summary>
        /// Initializes a new instance of the <see cref="FantasticRacePopupsFunFactViewBase"/> class.
        /// </summary>
        /// <param name="root">Root node.</param>
        public FantasticRacePopupsFunFactViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The bounds are copied once at construction, so the wrapper covers the same area as
            // the scene it wraps; this code does not track later changes to the root's
            // BoundingRect.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // Runs after AddChild, so a failed lookup throws out of the constructor with the root
            // already attached. A null root fails even earlier, at root.Game in the base call,
            // with a NullReferenceException.
            InitializeComponent(root);
        }

        /// <summary>
        /// Called on node Initialization
        /// </summary>
        protected override void OnInitialize()
        {
            // Only adds trace logging; the base call keeps the node's normal initialization, so a
            // subclass override should keep the base chain intact.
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
        /// Binds the fields to named nodes under the root and then wires the clicks. Each lookup
        /// that returns null throws ViewVerificationException naming the field, so a scene without
        /// closeBtn never reaches the nextBtn lookup. Subscriptions happen only after both lookups
        /// succeed, so a failed construction leaves no handler attached to either button.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _nextBtn = _root.BfSearch<ButtonNode>("nextBtn");
            if (_nextBtn == null) throw new ViewVerificationException("Can not find field _nextBtn");

            _closeBtn.Clicked += OncloseBtnClicked;
            _nextBtn.Clicked += OnnextBtnClicked;
        }

        #endregion

        #region Event Wrappers

        /// <summary>
        /// Send event 'Europe'
        /// </summary>
        public void Root_Europe()
        {
            Log.Info("Sending event Root Europe");
            // The lambda reads _root when it runs, not when Root_Europe is called, and builds the
            // ParamEvent inside itself. Every Root_ and button wrapper below has this same shape
            // and differs only in the event string and the target node.
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("Europe")));
        }

        /// <summary>
        /// Send synchronous event 'Europe'
        /// </summary>
        public void Root_Europe_Sync(bool marshal = true)
        {
            // With marshal true (the default), the send goes through ContextMarshaller.Marshal
            // with Game and is logged. With marshal false, SendEvent is called straight away by
            // the current caller and nothing is logged. Example: Root_Europe_Sync(false) sends
            // "Europe" to _root's state machine immediately, with no log line.
            if (marshal)
            {
                Log.Info("Sending event Root Europe");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("Europe")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("Europe"));
            }
        }

        /// <summary>
        /// Send event 'Australia'
        /// </summary>
        public void Root_Australia()
        {
            Log.Info("Sending event Root Australia");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("Australia")));
        }

        /// <summary>
        /// Send synchronous event 'Australia'
        /// </summary>
        public void Root_Australia_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root Australia");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("Australia")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("Australia"));
            }
        }

        /// <summary>
        /// Send event 'Africa'
        /// </summary>
        public void Root_Africa()
        {
            Log.Info("Sending event Root Africa");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("Africa")));
        }

        /// <summary>
        /// Send synchronous event 'Africa'
        /// </summary>
        public void Root_Africa_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root Africa");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("Africa")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("Africa"));
            }
        }

        /// <summary>
        /// Send event 'Asia'
        /// </summary>
        public void Root_Asia()
        {
            Log.Info("Sending event Root Asia");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("Asia")));
        }

        /// <summary>
        /// Send synchronous event 'Asia'
        /// </summary>
        public void Root_Asia_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root Asia");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("Asia")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("Asia"));
            }
        }

        /// <summary>
        /// Send event 'America'
        /// </summary>
        public void Root_America()
        {
            Log.Info("Sending event Root America");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("America")));
        }

        /// <summary>
        /// Send synchronous event 'America'
        /// </summary>
        public void Root_America_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root America");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("America")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("America"));
            }
        }

        /// <summary>
        /// Send event 'default'
        /// </summary>
        public void Root_default()
        {
            Log.Info("Sending event Root default");
            // "default" is simply another event name passed to the root's state machine; the code
            // treats it the same way as the continent names above.
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        /// <summary>
        /// Send synchronous event 'default'
        /// </summary>
        public void Root_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root default");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Send event 'play_sound'
        /// </summary>
        public void closeBtn_play_sound()
        {
            Log.Info("Sending event closeBtn play_sound");
            // Targets the closeBtn node's own state machine rather than the root's, so these sound
            // events reach the button found in InitializeComponent.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        /// <summary>
        /// Send synchronous event 'play_sound'
        /// </summary>
        public void closeBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        /// <summary>
        /// Send event 'stop_sound'
        /// </summary>
        public void closeBtn_stop_sound()
        {
            Log.Info("Sending event closeBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        /// <summary>
        /// Send synchronous event 'stop_sound'
        /// </summary>
        public void closeBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// Send event 'play_sound'
        /// </summary>
        public void nextBtn_play_sound()
        {
            Log.Info("Sending event nextBtn play_sound");
            // Same pattern as the closeBtn pair, aimed at _nextBtn instead; the two buttons'
            // play_sound and stop_sound events go to separate state machines.
            ContextMarshaller.MarshalAsync(Game, () => _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        /// <summary>
        /// Send synchronous event 'play_sound'
        /// </summary>
        public void nextBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event nextBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        /// <summary>
        /// Send event 'stop_sound'
        /// </summary>
        public void nextBtn_stop_sound()
        {
            Log.Info("Sending event nextBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        /// <summary>
        /// Send synchronous event 'stop_sound'
        /// </summary>
        public void nextBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event nextBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Called when closeBtn.Clicked triggered
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            // With no subscribers the event field is null, so a click is only logged. A subclass
            // that overrides this handler without calling base stops closeBtnClicked from firing.
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }

        /// <summary>
        /// Called when nextBtn.Clicked triggered
        /// </summary>
        protected virtual void OnnextBtnClicked()
        {
            Log.Info("nextBtnClicked");
            // The same null guard as the close handler: a next click with no subscriber to
            // nextBtnClicked produces only the log line.
            if (nextBtnClicked != null)
            {
                nextBtnClicked();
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

            // Unsubscribing drops the buttons' delegate references to this view, so a click after
            // disposal no longer reaches the handlers. The null checks let Dispose run even when
            // InitializeComponent never assigned the fields.
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_nextBtn != null) _nextBtn.Clicked -= OnnextBtnClicked;

            base.Dispose(disposing);
        }

        #endregion
    }
}
