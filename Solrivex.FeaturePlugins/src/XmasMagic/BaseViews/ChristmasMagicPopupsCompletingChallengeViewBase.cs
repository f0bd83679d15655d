using System;
using System.Linq;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using Pulse.Events;

using Solrivex.Common.View;



namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    ///<Summary>
    /// auto generated class
    ///</Summary>
    public class ChristmasMagicPopupsCompletingChallengeViewBase:Node
    {
        /// <summary>
        /// root node class field
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Returns the root passed to the constructor. That root is attached as a child before the
        /// named nodes are looked up.
        /// </summary>
        public Node SceneRoot{get{return _root;}}
        /// <summary>
        /// root child expose start modes> class field
        /// </summary>
        protected Node _modes;
        public Node Modes{get{return _modes;}}
        /// <summary>
        /// okBtn class field of type ButtonNode
        /// </summary>
        protected ButtonNode _okBtn;
        public ButtonNode OkBtn{get{return _okBtn;}}
        /// <summary>
        /// prizeText class field of type BitmapTextNode
        /// </summary>
        protected BitmapTextNode _prizeText;
        public BitmapTextNode PrizeText{get{return _prizeText;}}
        /// <summary>
        ///  action delegate for event okBtnClicked
        /// </summary>
        public event Action okBtnClicked;
        /// <summary>
        ///  Constructor of UI that accepts the scene tree root
        /// </summary>
        public ChristmasMagicPopupsCompletingChallengeViewBase (Node root) : base (root.Game, root.ContentManager)
        {
            // If a required node is missing, the constructor throws after the root has already
            // been added as a child.
            Log.Trace ("Constructor");

            // update the bounding rect of popup base with that of the scenetree root
            BoundingRect = root.BoundingRect;

            // shortcut connection to node base
            AddChild (root);
            // initialize local class members.
            InitializeComponent (root);

        }

        /// <Summary>
        /// Function kind of overrides OnInitialized() - called when the node is activated
        /// </Summary>
        protected override void OnInitialize()
        {
            Log.Trace ("OnInitialize");

            base.OnInitialize();
        }

        /// <Summary>
        /// Function kind of overrides OnDeinitialized() - called when the node is deactivated
        /// </Summary>
        protected override void OnDeinitialize ()
        {
            Log.Trace ("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <Summary>
        /// Function to tap into scene tree nodes and invoke events. Get references of all named nodes from code behind.
        /// </Summary>
        private void InitializeComponent (Node root)
        {
            // scene tree nodes
            _root = root; // root node class field
			
            // The OK button and prize text are searched under Modes, so Modes must be found first.
            // Construction fails here if it is absent.
            _modes = _root.BfSearch<Node>("Modes"); // get Modes from SceneRoot
            if (_modes == null)
                throw new ViewVerificationException ("Can not find field _modes");
			
            // Breadth-first search under Modes returns the shallowest "okBtn" of type ButtonNode.
            // A missing button throws ViewVerificationException.
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn"); // get okBtn from Modes
            if (_okBtn == null)
                throw new ViewVerificationException ("Can not find field _okBtn");
			
            _prizeText = _modes.BfSearch<BitmapTextNode>("prizeText"); // get prizeText from Modes
            if (_prizeText == null)
                throw new ViewVerificationException ("Can not find field _prizeText");
			
            //subscribe local delegate to button's clicked event
            _okBtn.Clicked += OnokBtnClicked;
			
        }
		
        /////////////////////////////////////////////// Start Scene Actions //////////////////////////////////////////////////////////////

        /// <summary>
        /// sends state machine event for Modes with show action (0)
        /// </summary>
        public void Modes_show()
        {
            Log.Info ("Sending event Modes show");
            // Queued to the game context and returns immediately. Use Modes_show_Sync when the
            // caller needs the state applied before continuing.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent (new ParamEvent<string> ("show")));
        }
		/// <summary>
        /// sends state machine event for Modes with show action (1)
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            // With marshal false the event is sent directly on the caller's thread and no log line
            // is written. This is only valid on the game context.
            if(marshal)
            {
            Log.Info ("Sending event Modes show");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent (new ParamEvent<string> ("show")));
            }
            else
            {
            _modes.StateMachine.SendEvent (new ParamEvent<string> ("show"));
            }
        }
        /// <summary>
        /// sends state machine event for Modes with default action (0)
        /// </summary>
        public void Modes_default()
        {
            Log.Info ("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent (new ParamEvent<string> ("default")));
        }
		/// <summary>
        /// sends state machine event for Modes with default action (1)
        /// </summary>
        public void Modes_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info ("Sending event Modes default");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent (new ParamEvent<string> ("default")));
            }
            else
            {
            _modes.StateMachine.SendEvent (new ParamEvent<string> ("default"));
            }
        }
        
        /// <summary>
        /// sends state machine event for okBtn with sound_play action (0)
        /// </summary>
        public void okBtn_sound_play()
        {
            Log.Info ("Sending event okBtn sound_play");
            // Sound state lives on the OK button. Send sound_stop before teardown so playback does
            // not outlive the popup.
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent (new ParamEvent<string> ("sound_play")));
        }
		/// <summary>
        /// sends state machine event for okBtn with sound_play action (1)
        /// </summary>
        public void okBtn_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info ("Sending event okBtn sound_play");
            ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent (new ParamEvent<string> ("sound_play")));
            }
            else
            {
            _okBtn.StateMachine.SendEvent (new ParamEvent<string> ("sound_play"));
            }
        }
        /// <summary>
        /// sends state machine event for okBtn with sound_stop action (0)
        /// </summary>
        public void okBtn_sound_stop()
        {
            Log.Info ("Sending event okBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent (new ParamEvent<string> ("sound_stop")));
        }
		/// <summary>
        /// sends state machine event for okBtn with sound_stop action (1)
        /// </summary>
        public void okBtn_sound_stop_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info ("Sending event okBtn sound_stop");
            ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent (new ParamEvent<string> ("sound_stop")));
            }
            else
            {
            _okBtn.StateMachine.SendEvent (new ParamEvent<string> ("sound_stop"));
            }
        }
        
         //////////////////////////////////////// End Scene Actions. /////////////////////////////////////

        /// <summary>
        ///  method that invokes the local and assigned event for the button
        /// </summary>

        protected virtual void OnokBtnClicked ()
        {
            Log.Info ("okBtnClicked");
            // The null check keeps a click with no subscribers from throwing.
            if (okBtnClicked != null) {
                okBtnClicked();
            }
        }
        /// <summary>
        /// Function to Dispose and remove delegates.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            Log.Trace ("Dispose");
            // unsubscribe
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;

            // Handlers are removed first so that disposing the children cannot trigger
            // OnokBtnClicked.
            base.Dispose(disposing);
        }

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger ("ChristmasMagicPopupsCompletingChallengeViewBase");
    }

}
