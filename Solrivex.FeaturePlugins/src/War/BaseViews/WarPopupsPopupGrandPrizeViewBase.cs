#region Using Directives


using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

#endregion // Using

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    /// <summary>
    /// View base for the grand prize pop-up. It wraps the layout root and caches its named parts,
    /// and construction fails with ViewVerificationException if any part is missing.
    /// </summary>
    public class WarPopupsPopupGrandPrizeViewBase : Node
    {
        /// <summary>
        /// Logger instance used for logging the view events
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WarPopupsPopupGrandPrizeViewBase");

        /// <summary>
        /// Named node accessors for the view
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Found by breadth-first search from the root under "ShareChb". The search is
        /// case-sensitive as written, unlike the lower-case names of the other parts.
        /// </summary>
        protected CheckBoxNode _shareChb;
        /// <summary>
        /// Found from the root. The effects, booster holders and prize text below are searched only
        /// inside this node, so they must sit under it in the layout.
        /// </summary>
        protected Node _grandPrizeController;
        protected Node _explosionFXController;
        /// <summary>
        /// Both holders keep a child named "amount", and each is looked up within its own holder so
        /// the two texts cannot be mixed up.
        /// </summary>
        protected Node _boosterHolder_0;
        protected BitmapTextNode _boosterHolder_0amount;
        protected Node _boosterHolder_1;
        protected BitmapTextNode _boosterHolder_1amount;
        protected BitmapTextNode _grandPrizeTxt;
        protected ButtonNode _okBtn;

        /// <summary>
        /// Named node accessors for the view
        /// </summary>
        public Node SceneRoot { get { return _root; }}
        public CheckBoxNode ShareChb { get { return _shareChb; }}
        public Node GrandPrizeController { get { return _grandPrizeController; }}
        public Node ExplosionFXController { get { return _explosionFXController; }}
        public Node BoosterHolder_0 { get { return _boosterHolder_0; }}
        public BitmapTextNode BoosterHolder_0amount { get { return _boosterHolder_0amount; }}
        public Node BoosterHolder_1 { get { return _boosterHolder_1; }}
        public BitmapTextNode BoosterHolder_1amount { get { return _boosterHolder_1amount; }}
        public BitmapTextNode GrandPrizeTxt { get { return _grandPrizeTxt; }}
        public ButtonNode OkBtn { get { return _okBtn; }}

        /// <summary>
        /// Event handlers for widget and other named nodes
        /// </summary>
        public event Action ShareChbClicked;
        /// <summary>
        /// The lower-case name mirrors the layout node "okBtn". Renaming it breaks subscribers that
        /// bind to this event by name.
        /// </summary>
        public event Action okBtnClicked;

        /// <summary>
        /// This method initializes the view and binds event handlers to the view/model events based on the names (auto-binding)
        /// </summary>
        /// <param name="root">The root node for this view parsed from its layout file</param>
        public WarPopupsPopupGrandPrizeViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The bounds are copied before the root is added, so this node keeps the layout's size
            // rather than starting empty.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // The lookups run last, after the root has become a child of this node. An exception
            // here leaves a half-built object whose click handlers were never attached.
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
        /// Nodes and events setup
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            _shareChb = _root.BfSearch<CheckBoxNode>("ShareChb");
            if(_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
            _grandPrizeController = _root.BfSearch<Node>("grandPrizeController");
            if(_grandPrizeController == null) throw new ViewVerificationException("Can not find field _grandPrizeController");
            _explosionFXController = _grandPrizeController.BfSearch<Node>("explosionFXController");
            if(_explosionFXController == null) throw new ViewVerificationException("Can not find field _explosionFXController");
            _boosterHolder_0 = _grandPrizeController.BfSearch<Node>("boosterHolder_0");
            if(_boosterHolder_0 == null) throw new ViewVerificationException("Can not find field _boosterHolder_0");
            _boosterHolder_0amount = _boosterHolder_0.BfSearch<BitmapTextNode>("amount");
            if(_boosterHolder_0amount == null) throw new ViewVerificationException("Can not find field _boosterHolder_0amount");
            _boosterHolder_1 = _grandPrizeController.BfSearch<Node>("boosterHolder_1");
            if(_boosterHolder_1 == null) throw new ViewVerificationException("Can not find field _boosterHolder_1");
            _boosterHolder_1amount = _boosterHolder_1.BfSearch<BitmapTextNode>("amount");
            if(_boosterHolder_1amount == null) throw new ViewVerificationException("Can not find field _boosterHolder_1amount");
            _grandPrizeTxt = _grandPrizeController.BfSearch<BitmapTextNode>("grandPrizeTxt");
            if(_grandPrizeTxt == null) throw new ViewVerificationException("Can not find field _grandPrizeTxt");
            _okBtn = _root.BfSearch<ButtonNode>("okBtn");
            if(_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");

            _shareChb.Clicked += OnShareChbClicked;
            _okBtn.Clicked += OnokBtnClicked;
        }

        /// <summary>
        /// Sends an event named 'up' to the 'ShareChb' node's statemachine
        /// </summary>
        public void ShareChb_up()
        { 
            Log.Info("Sending event ShareChb up");
            // Queued to run on the game's update context without waiting. The event may be handled
            // after this method returns, in call order with other queued sends.
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Sends an event named 'up' to the 'ShareChb' node's statemachine
        /// </summary>
        /// <param name="marshal">bool that specifies if event sending should be marshaled on Context update thread</param>
        public void ShareChb_up_Sync(bool marshal = true)
        { 
            // When marshal is true the send runs through the game's update context. When false it
            // runs at once on the calling thread and is not logged, so pass false only when
            // already on that thread.
            if(marshal)
            {
                Log.Info("Sending event ShareChb up");
                // Unlike the plain variant, this uses Marshal rather than MarshalAsync, which is
                // the synchronous path through the update context.
                ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
            
        }

        /// <summary>
        /// Sends an event named 'hide' to the 'ShareChb' node's statemachine
        /// </summary>
        public void ShareChb_hide()
        { 
            Log.Info("Sending event ShareChb hide");
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Sends an event named 'hide' to the 'ShareChb' node's statemachine
        /// </summary>
        /// <param name="marshal">bool that specifies if event sending should be marshaled on Context update thread</param>
        public void ShareChb_hide_Sync(bool marshal = true)
        { 
            if(marshal)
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
        /// Sends an event named 'grandPrizeController_booster_1' to the 'grandPrizeController' node's statemachine
        /// </summary>
        public void grandPrizeController_grandPrizeController_booster_1()
        { 
            Log.Info("Sending event grandPrizeController grandPrizeController_booster_1");
            // The event string repeats the node name as a prefix, and the layout's state machine
            // must define a transition with this exact name.
            ContextMarshaller.MarshalAsync(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_1")));
        }

        /// <summary>
        /// Sends an event named 'grandPrizeController_booster_1' to the 'grandPrizeController' node's statemachine
        /// </summary>
        /// <param name="marshal">bool that specifies if event sending should be marshaled on Context update thread</param>
        public void grandPrizeController_grandPrizeController_booster_1_Sync(bool marshal = true)
        { 
            if(marshal)
            {
                Log.Info("Sending event grandPrizeController grandPrizeController_booster_1");
                ContextMarshaller.Marshal(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_1")));
            }
            else
            {
                _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_1"));
            }
            
        }

        /// <summary>
        /// Sends an event named 'grandPrizeController_booster_2' to the 'grandPrizeController' node's statemachine
        /// </summary>
        public void grandPrizeController_grandPrizeController_booster_2()
        { 
            Log.Info("Sending event grandPrizeController grandPrizeController_booster_2");
            ContextMarshaller.MarshalAsync(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_2")));
        }

        /// <summary>
        /// Sends an event named 'grandPrizeController_booster_2' to the 'grandPrizeController' node's statemachine
        /// </summary>
        /// <param name="marshal">bool that specifies if event sending should be marshaled on Context update thread</param>
        public void grandPrizeController_grandPrizeController_booster_2_Sync(bool marshal = true)
        { 
            if(marshal)
            {
                Log.Info("Sending event grandPrizeController grandPrizeController_booster_2");
                ContextMarshaller.Marshal(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_2")));
            }
            else
            {
                _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_2"));
            }
            
        }

        /// <summary>
        /// Sends an event named 'grandPrizeController_default' to the 'grandPrizeController' node's statemachine
        /// </summary>
        public void grandPrizeController_grandPrizeController_default()
        { 
            Log.Info("Sending event grandPrizeController grandPrizeController_default");
            // Sends the controller back to its "default" state. Which booster state was shown
            // before has no effect on this call.
            ContextMarshaller.MarshalAsync(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default")));
        }

        /// <summary>
        /// Sends an event named 'grandPrizeController_default' to the 'grandPrizeController' node's statemachine
        /// </summary>
        /// <param name="marshal">bool that specifies if event sending should be marshaled on Context update thread</param>
        public void grandPrizeController_grandPrizeController_default_Sync(bool marshal = true)
        { 
            if(marshal)
            {
                Log.Info("Sending event grandPrizeController grandPrizeController_default");
                ContextMarshaller.Marshal(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default")));
            }
            else
            {
                _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default"));
            }
            
        }

        /// <summary>
        /// Sends an event named 'explosionFXController_default' to the 'explosionFXController' node's statemachine
        /// </summary>
        public void explosionFXController_explosionFXController_default()
        { 
            Log.Info("Sending event explosionFXController explosionFXController_default");
            ContextMarshaller.MarshalAsync(Game, () => _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_default")));
        }

        /// <summary>
        /// Sends an event named 'explosionFXController_default' to the 'explosionFXController' node's statemachine
        /// </summary>
        /// <param name="marshal">bool that specifies if event sending should be marshaled on Context update thread</param>
        public void explosionFXController_explosionFXController_default_Sync(bool marshal = true)
        { 
            if(marshal)
            {
                Log.Info("Sending event explosionFXController explosionFXController_default");
                ContextMarshaller.Marshal(Game, () => _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_default")));
            }
            else
            {
                _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_default"));
            }
            
        }

        /// <summary>
        /// Sends an event named 'explosionFXController_anim' to the 'explosionFXController' node's statemachine
        /// </summary>
        public void explosionFXController_explosionFXController_anim()
        { 
            Log.Info("Sending event explosionFXController explosionFXController_anim");
            // The explosion effect has three states, "default", "anim" and "empty", and each has
            // its own named event.
            ContextMarshaller.MarshalAsync(Game, () => _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_anim")));
        }

        /// <summary>
        /// Sends an event named 'explosionFXController_anim' to the 'explosionFXController' node's statemachine
        /// </summary>
        /// <param name="marshal">bool that specifies if event sending should be marshaled on Context update thread</param>
        public void explosionFXController_explosionFXController_anim_Sync(bool marshal = true)
        { 
            if(marshal)
            {
                Log.Info("Sending event explosionFXController explosionFXController_anim");
                ContextMarshaller.Marshal(Game, () => _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_anim")));
            }
            else
            {
                _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_anim"));
            }
            
        }

        /// <summary>
        /// Sends an event named 'explosionFXController_empty' to the 'explosionFXController' node's statemachine
        /// </summary>
        public void explosionFXController_explosionFXController_empty()
        { 
            Log.Info("Sending event explosionFXController explosionFXController_empty");
            ContextMarshaller.MarshalAsync(Game, () => _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_empty")));
        }

        /// <summary>
        /// Sends an event named 'explosionFXController_empty' to the 'explosionFXController' node's statemachine
        /// </summary>
        /// <param name="marshal">bool that specifies if event sending should be marshaled on Context update thread</param>
        public void explosionFXController_explosionFXController_empty_Sync(bool marshal = true)
        { 
            if(marshal)
            {
                Log.Info("Sending event explosionFXController explosionFXController_empty");
                ContextMarshaller.Marshal(Game, () => _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_empty")));
            }
            else
            {
                _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_empty"));
            }
            
        }

        /// <summary>
        /// Virtual, so a derived view can intercept the click. An override that skips the base call
        /// stops ShareChbClicked from firing.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");
            // Local subscribers are optional, so a click with no subscribers only writes a log
            // entry.
            if(ShareChbClicked != null)
                ShareChbClicked();
        }

        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            if(okBtnClicked != null)
                okBtnClicked();
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Null checks cover disposal after a failed InitializeComponent, where some fields
            // were never assigned.
            if(_shareChb != null)_shareChb.Clicked -= OnShareChbClicked;
            if(_okBtn != null)_okBtn.Clicked -= OnokBtnClicked;

            // Handlers are detached before base disposal, so the child buttons no longer call back
            // into this view.
            base.Dispose(disposing);
        }
    }
}
