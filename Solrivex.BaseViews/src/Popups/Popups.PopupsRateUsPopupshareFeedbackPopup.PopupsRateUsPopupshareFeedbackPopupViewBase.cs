/*
 * Wraps a loaded popup scene subtree as a view node. The constructor adopts the given root as a
 * child, finds a close button and a No/Yes button pair by name beneath it, and throws
 * ViewVerificationException when any of them is missing. Clicks on those three buttons pass
 * through protected virtual handlers to public parameterless events, so callers can react without
 * touching the buttons. The other public methods each send one fixed string event to one node's
 * state machine, either through ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal,
 * or directly on the calling thread. Dispose removes the click subscriptions before the base node
 * is disposed.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;


namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Subclasses may override the three click handlers, but each public event fires only if the
    /// override still calls the base handler, because the buttons are subscribed to the virtual
    /// methods.
    /// </summary>
    public class PopupsRateUsPopupshareFeedbackPopupViewBase: Node
    {
        /// <summary>
        /// One static logger serves every instance; the string passed in is its category name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsRateUsPopupshareFeedbackPopupViewBase", null);

        #region State Machine Fields

        /// <summary>
        /// The scene root given to the constructor, exposed through SceneRoot.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// The first node named "Modes" found under the root; the close button and the second Modes
        /// node are searched below it, and its state machine receives the hide, show and empty
        /// events.
        /// </summary>
        protected Node _rootModes;
        protected ButtonNode _closeBtn;
        /// <summary>
        /// A second "Modes" lookup that starts from _rootModes rather than from the root; NoBtn and
        /// YesBtn are searched only below this node.
        /// </summary>
        protected Node _modesModes;
        protected ButtonNode _noBtn;
        protected ButtonNode _yesBtn;
        
        #endregion
    
        #region Public fields
        
        /// <summary>
        /// These read-only accessors return fields that are set once in InitializeComponent and are
        /// non-null once construction succeeds.
        /// </summary>
        public Node SceneRoot { get { return _root; } }

        public Node RootModes { get { return _rootModes;} }
        
        public ButtonNode CloseBtn { get { return _closeBtn;} }
        
        public Node ModesModes { get { return _modesModes;} }
        
        public ButtonNode NoBtn { get { return _noBtn;} }
        
        public ButtonNode YesBtn { get { return _yesBtn;} }
        
        #endregion

        #region Events

        /// <summary>
        /// Raised by OnCloseBtnClicked; when nothing is subscribed, the click is only logged.
        /// </summary>
        public event Action CloseBtnClicked;

        public event Action NoBtnClicked;

        public event Action YesBtnClicked;

        #endregion
        
        #region States

        #region Fields

        #endregion

        #region Methods

        /// <summary>
        /// Logs, then gives ContextMarshaller.MarshalAsync a lambda that sends "hide" to the Modes
        /// state machine; every other method without the _Sync suffix follows this pattern with its
        /// own node and event name.
        /// </summary>
        public void RootModes_hide()
        {
            Log.Info("Sending event RootModes hide");
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent (new ParamEvent<string>("hide")));
        }
        
        /// <summary>
        /// With marshal true, the same lambda goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync; with marshal false, SendEvent runs directly on the caller's thread and
        /// nothing is logged. Every _Sync method below has this shape.
        /// </summary>
        public void RootModes_hide_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event RootModes hide");
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent (new ParamEvent<string>("hide")));
            }
            else
            {
                // Each send builds a new ParamEvent carrying the event name as its parameter.
                _rootModes.StateMachine.SendEvent (new ParamEvent<string>("hide"));
            }
        }

        public void RootModes_show()
        {
            Log.Info("Sending event RootModes show");
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent (new ParamEvent<string>("show")));
        }
        
        public void RootModes_show_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event RootModes show");
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent (new ParamEvent<string>("show")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent (new ParamEvent<string>("show"));
            }
        }

        public void RootModes_empty()
        {
            Log.Info("Sending event RootModes empty");
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent (new ParamEvent<string>("empty")));
        }
        
        public void RootModes_empty_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event RootModes empty");
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent (new ParamEvent<string>("empty")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent (new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// Targets the close button's own state machine rather than the Modes node's, so these
        /// events change only that button.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent (new ParamEvent<string>("hide")));
        }
        
        public void CloseBtn_hide_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent (new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent (new ParamEvent<string>("hide"));
            }
        }

        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent (new ParamEvent<string>("up")));
        }
        
        public void CloseBtn_up_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent (new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent (new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// click_sound_play and click_sound_default are separate events; sending one does not send
        /// the other.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent (new ParamEvent<string>("click_sound_play")));
        }
        
        public void CloseBtn_click_sound_play_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent (new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent (new ParamEvent<string>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent (new ParamEvent<string>("click_sound_default")));
        }
        
        public void CloseBtn_click_sound_default_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent (new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent (new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// The No and Yes buttons get only the two sound events here; they have no hide or up
        /// methods.
        /// </summary>
        public void NoBtn_click_sound_play()
        {
            Log.Info("Sending event NoBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _noBtn.StateMachine.SendEvent (new ParamEvent<string>("click_sound_play")));
        }
        
        public void NoBtn_click_sound_play_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event NoBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _noBtn.StateMachine.SendEvent (new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _noBtn.StateMachine.SendEvent (new ParamEvent<string>("click_sound_play"));
            }
        }

        public void NoBtn_click_sound_default()
        {
            Log.Info("Sending event NoBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _noBtn.StateMachine.SendEvent (new ParamEvent<string>("click_sound_default")));
        }
        
        public void NoBtn_click_sound_default_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event NoBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _noBtn.StateMachine.SendEvent (new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _noBtn.StateMachine.SendEvent (new ParamEvent<string>("click_sound_default"));
            }
        }

        public void YesBtn_click_sound_play()
        {
            Log.Info("Sending event YesBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _yesBtn.StateMachine.SendEvent (new ParamEvent<string>("click_sound_play")));
        }
        
        public void YesBtn_click_sound_play_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event YesBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _yesBtn.StateMachine.SendEvent (new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _yesBtn.StateMachine.SendEvent (new ParamEvent<string>("click_sound_play"));
            }
        }

        public void YesBtn_click_sound_default()
        {
            Log.Info("Sending event YesBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _yesBtn.StateMachine.SendEvent (new ParamEvent<string>("click_sound_default")));
        }
        
        public void YesBtn_click_sound_default_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event YesBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _yesBtn.StateMachine.SendEvent (new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _yesBtn.StateMachine.SendEvent (new ParamEvent<string>("click_sound_default"));
            }
        }
        #endregion
        #endregion
        
        #region Constructors

        /// <summary>
        /// The order matters. The base node takes Game and ContentManager from root, copies root's
        /// BoundingRect so both cover the same area, adds root as a child, and only then resolves
        /// the named nodes. If a node is missing, the constructor throws.
        /// </summary>
        public PopupsRateUsPopupshareFeedbackPopupViewBase(Node root): base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            
            InitializeComponent(root);
        }

        #endregion
        
        #region Node Methods

        /// <summary>
        /// Adds a trace before the base initialization and nothing else.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            
            base.OnInitialize();
        }

        /// <summary>
        /// Adds a trace before the base deinitialization; click subscriptions stay in place until
        /// Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
        
            base.OnDeinitialize();
        }
        
        #endregion

        #region Methods
        
        /// <summary>
        /// Each lookup searches inside the node found by the previous one (root, then Modes, then
        /// the inner Modes, then the buttons), so the steps cannot be reordered. The first lookup
        /// that returns null throws ViewVerificationException. Handlers are subscribed only after
        /// all five lookups succeed, so a failed lookup leaves no click subscriptions behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _rootModes = _root.BfSearch<Node>("Modes");
            if(_rootModes == null)  throw new ViewVerificationException("Can not find field _rootModes");

            _closeBtn = _rootModes.BfSearch<ButtonNode>("CloseBtn");
            if(_closeBtn == null)  throw new ViewVerificationException("Can not find field _closeBtn");

            _modesModes = _rootModes.BfSearch<Node>("Modes");
            if(_modesModes == null)  throw new ViewVerificationException("Can not find field _modesModes");

            _noBtn = _modesModes.BfSearch<ButtonNode>("NoBtn");
            if(_noBtn == null)  throw new ViewVerificationException("Can not find field _noBtn");

            _yesBtn = _modesModes.BfSearch<ButtonNode>("YesBtn");
            if(_yesBtn == null)  throw new ViewVerificationException("Can not find field _yesBtn");


            _closeBtn.Clicked += OnCloseBtnClicked;
            _noBtn.Clicked += OnNoBtnClicked;
            _yesBtn.Clicked += OnYesBtnClicked;
        }

        /// <summary>
        /// Subscribed to _closeBtn.Clicked. The null-conditional Invoke means a click with no
        /// listeners produces only the log line.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            CloseBtnClicked?.Invoke();
        }
        
        /// <summary>
        /// Subscribed to _noBtn.Clicked; it is forwarded the same way as the close button.
        /// </summary>
        protected virtual void OnNoBtnClicked()
        {
            Log.Info("NoBtnClicked");
            NoBtnClicked?.Invoke();
        }
        
        /// <summary>
        /// Subscribed to _yesBtn.Clicked; it is forwarded the same way as the close button.
        /// </summary>
        protected virtual void OnYesBtnClicked()
        {
            Log.Info("YesBtnClicked");
            YesBtnClicked?.Invoke();
        }
        


        /// <summary>
        /// Unsubscribes the three handlers before base disposal, so the buttons no longer hold
        /// references to this view; the null checks skip any field left unassigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_noBtn != null) _noBtn.Clicked -= OnNoBtnClicked;
            if (_yesBtn != null) _yesBtn.Clicked -= OnYesBtnClicked;

            // Base disposal runs last, after the subscriptions are removed.
            base.Dispose(disposing);
        }
        
        #endregion
    }
}
