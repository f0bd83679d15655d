/*
 * Wraps a loaded scene node as a locked-continent popup. The constructor adds the given root as a
 * child, copies its bounds, and then finds a modes node under the root and, beneath modes, a
 * closeBtn button and a continent text node; it throws ViewVerificationException if any of them is
 * missing. Clicks on closeBtn pass through the protected virtual OncloseBtnClicked to the public
 * closeBtnClicked event. The wrapper methods send fixed string events to the modes or closeBtn
 * state machine, through ContextMarshaller or directly when a Sync variant gets marshal false. The
 * continent node is exposed only through the Continent property.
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
    /// View class for FantasticRacePopupslockedMainlandPopupViewBase.
    /// </summary>
    public class FantasticRacePopupslockedMainlandPopupViewBase : Node
    {
        #region Logger

        /// <summary>
        /// Static and shared by all instances; the category string is the class name and tags the
        /// Trace and Info output below.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRacePopupslockedMainlandPopupViewBase");

        #endregion

        #region Fields

        /// <summary>
        /// Root node for FantasticRacePopupslockedMainlandPopupViewBase
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Visual node for modes
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Visual node for closeBtn
        /// </summary>
        protected ButtonNode _closeBtn;
        /// <summary>
        /// Visual node for continent
        /// </summary>
        protected BitmapTextNode _continent;

        #endregion

        #region Node Properties

        /// <summary>
        /// Scene root node for FantasticRacePopupslockedMainlandPopupViewBase
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        /// <summary>
        /// Visual node for modes
        /// </summary>
        public Node Modes { get { return _modes; } }
        /// <summary>
        /// Visual node for closeBtn
        /// </summary>
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        /// <summary>
        /// Visual node for continent
        /// </summary>
        public BitmapTextNode Continent { get { return _continent; } }

        #endregion

        #region Element Events

        /// <summary>
        /// Event for closeBtnClicked
        /// </summary>
        public event Action closeBtnClicked;

        #endregion

        #region Constructor/Initialization/Deinitialize

        /// <summary>
        /// Initializes a new instance of the <see cref="FantasticRacePopupslockedMainlandPopupViewBase"/> class.
        /// </summary>
        /// <param name="root">Root node.</param>
        public FantasticRacePopupslockedMainlandPopupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The root's bounds are copied once, so the wrapper covers the same area as the
            // wrapped scene; this code does not reflect later changes to the root.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // Runs after AddChild, so a lookup failure throws from the constructor with the root
            // already attached. A null root throws earlier, at root.Game in the base call.
            InitializeComponent(root);
        }

        /// <summary>
        /// Called on node Initialization
        /// </summary>
        protected override void OnInitialize()
        {
            // Adds only a trace line; the base call carries the node's normal initialization, so
            // overrides need to keep it.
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
        /// The lookups are nested: closeBtn and continent are searched under _modes, not under
        /// _root, so both must sit beneath the modes node. modes is resolved first, and if it is
        /// missing the other two lookups are never tried. The click handler is attached only after
        /// all three lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _continent = _modes.BfSearch<BitmapTextNode>("continent");
            if (_continent == null) throw new ViewVerificationException("Can not find field _continent");

            _closeBtn.Clicked += OncloseBtnClicked;
        }

        #endregion

        #region Event Wrappers

        /// <summary>
        /// Send event 'Europe'
        /// </summary>
        public void modes_Europe()
        {
            Log.Info("Sending event modes Europe");
            // The lambda reads _modes when it runs and builds the ParamEvent inside itself. The
            // five continent wrappers below differ only in the event string they send to the modes
            // state machine.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("Europe")));
        }

        /// <summary>
        /// Send synchronous event 'Europe'
        /// </summary>
        public void modes_Europe_Sync(bool marshal = true)
        {
            // With marshal true (the default), the send goes through ContextMarshaller.Marshal
            // with Game and is logged. With marshal false, SendEvent is called directly by the
            // current caller and no log line is written. Example: modes_Asia_Sync(false) sends
            // "Asia" to _modes immediately and logs nothing.
            if (marshal)
            {
                Log.Info("Sending event modes Europe");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("Europe")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("Europe"));
            }
        }

        /// <summary>
        /// Send event 'Australia'
        /// </summary>
        public void modes_Australia()
        {
            Log.Info("Sending event modes Australia");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("Australia")));
        }

        /// <summary>
        /// Send synchronous event 'Australia'
        /// </summary>
        public void modes_Australia_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event modes Australia");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("Australia")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("Australia"));
            }
        }

        /// <summary>
        /// Send event 'Africa'
        /// </summary>
        public void modes_Africa()
        {
            Log.Info("Sending event modes Africa");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("Africa")));
        }

        /// <summary>
        /// Send synchronous event 'Africa'
        /// </summary>
        public void modes_Africa_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event modes Africa");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("Africa")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("Africa"));
            }
        }

        /// <summary>
        /// Send event 'Asia'
        /// </summary>
        public void modes_Asia()
        {
            Log.Info("Sending event modes Asia");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("Asia")));
        }

        /// <summary>
        /// Send synchronous event 'Asia'
        /// </summary>
        public void modes_Asia_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event modes Asia");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("Asia")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("Asia"));
            }
        }

        /// <summary>
        /// Send event 'America'
        /// </summary>
        public void modes_America()
        {
            Log.Info("Sending event modes America");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("America")));
        }

        /// <summary>
        /// Send synchronous event 'America'
        /// </summary>
        public void modes_America_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event modes America");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("America")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("America"));
            }
        }

        /// <summary>
        /// Send event 'hide'
        /// </summary>
        public void modes_hide()
        {
            Log.Info("Sending event modes hide");
            // "hide" goes to the same modes state machine as the continent names, so the modes
            // node receives both the continent events and the hide event.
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
        public void closeBtn_play_sound()
        {
            Log.Info("Sending event closeBtn play_sound");
            // These sound events target closeBtn's own state machine, not the one on modes, even
            // though the button was found beneath modes.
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

        #endregion

        #region Event Handlers

        /// <summary>
        /// Called when closeBtn.Clicked triggered
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            // With no subscribers the event field is null, so a click is only logged. A subclass
            // override that skips base stops closeBtnClicked from being raised.
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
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

            // Removing the handler drops the button's delegate reference to this view, so a later
            // click no longer reaches it. The null check lets Dispose run even if _closeBtn was
            // never assigned.
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;

            base.Dispose(disposing);
        }

        #endregion
    }
}
