/*
 * Wraps an already-loaded scene node as a round-complete popup view. The constructor adds that
 * node as a child and looks up named descendants by breadth-first search, throwing
 * ViewVerificationException if any is missing. It exposes those nodes as properties. The action
 * methods send fixed string events to the state machines of the logo, win controller, indicator,
 * pepper states and next-round label, either through ContextMarshaller or directly. Clicks on the
 * collect button are forwarded to the CollectBtnClicked event until Dispose unsubscribes the
 * handler.
 */
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Graphics;
using MetroLog;
using Solrivex.Common.View;
using System;
using System.Diagnostics;

namespace Solrivex.BaseViews.Popups
{    
    public class PopupsChiliChasePopupsRoundCompleteViewBase : Node
    {                
        /// <summary>
        /// One static logger shared by every instance. Marshalled event sends log at Info level and
        /// lifecycle steps log at Trace level.
        /// </summary>
        private static readonly ILogger Log =
            LogManagerFactory.DefaultLogManager.GetLogger<PopupsChiliChasePopupsRoundCompleteViewBase>();        

        /// <summary>
        /// Holds the node passed to the constructor. It is assigned in InitializeComponent and is
        /// the search root for the top-level lookups.
        /// </summary>
        protected Node _root;

        protected Node _logo;

        /// <summary>
        /// Acts as the search parent for boosterCount, boosterHolder and WinTxt. Those nodes must
        /// sit beneath this node, not merely somewhere under the root.
        /// </summary>
        protected Node _winController;

        protected BitmapTextNode _boosterCount;

        protected Node _boosterHolder;

        protected BitmapTextNode _winTxt;

        protected Node _indicator;

        protected BitmapTextNode _roundNumberTxt;

        protected Node _pepperStates;

        /// <summary>
        /// Its Clicked event is subscribed at the end of InitializeComponent and unsubscribed in
        /// Dispose. It is also the search parent of NextRoundLbl.
        /// </summary>
        protected ButtonNode _collectBtn;

        /// <summary>
        /// Located under _collectBtn rather than under the root. It receives the "hide" and "show"
        /// events.
        /// </summary>
        protected Node _nextRoundLbl;

        #region Expose child nodes

        /// <summary>
        /// These getters return the fields without checks. After a successful constructor every one
        /// is non-null, because InitializeComponent throws on any failed lookup.
        /// </summary>
        public Node SceneRoot { get { return _root; } }

        public Node Logo { get { return _logo; } }

        public Node WinController { get { return _winController; } }

        public BitmapTextNode BoosterCount { get { return _boosterCount; } }

        public Node BoosterHolder { get { return _boosterHolder; } }

        public BitmapTextNode WinTxt { get { return _winTxt; } }

        public Node Indicator { get { return _indicator; } }

        public BitmapTextNode RoundNumberTxt { get { return _roundNumberTxt; } }

        public Node PepperStates { get { return _pepperStates; } }

        public ButtonNode CollectBtn { get { return _collectBtn; } }

        public Node NextRoundLbl { get { return _nextRoundLbl; } }

        #endregion        

        #region Generated actions        

        #region Logo actions

        /// <summary>
        /// Logs first, then hands Game and a lambda to ContextMarshaller.MarshalAsync. The lambda
        /// sends ParamEvent "medium" to the logo's state machine, and it reads _logo when it
        /// executes, not when it is handed over.
        /// </summary>
        public void logo_medium()
        {
            Log.Info("Sending event logo medium");
            ContextMarshaller.MarshalAsync(Game, () => _logo.StateMachine.SendEvent(new ParamEvent<string>("medium")));
        }

        /// <summary>
        /// With marshal true, the send is logged and routed through ContextMarshaller.Marshal. With
        /// marshal false, the event is sent directly on the calling thread and no log entry is
        /// written.
        /// </summary>
        public void logo_medium_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event logo medium");
                ContextMarshaller.Marshal(Game, () => _logo.StateMachine.SendEvent(new ParamEvent<string>("medium")));
            }
            else
            {
                _logo.StateMachine.SendEvent(new ParamEvent<string>("medium"));
            }
        }

        /// <summary>
        /// Same pattern as logo_medium, with the event string "hot".
        /// </summary>
        public void logo_hot()
        {
            Log.Info("Sending event logo hot");
            ContextMarshaller.MarshalAsync(Game, () => _logo.StateMachine.SendEvent(new ParamEvent<string>("hot")));
        }

        public void logo_hot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event logo hot");
                ContextMarshaller.Marshal(Game, () => _logo.StateMachine.SendEvent(new ParamEvent<string>("hot")));
            }
            else
            {
                _logo.StateMachine.SendEvent(new ParamEvent<string>("hot"));
            }
        }

        /// <summary>
        /// Same pattern with "mild". The logo, indicator and pepperStates nodes all accept this
        /// same trio of events: medium, hot and mild.
        /// </summary>
        public void logo_mild()
        {
            Log.Info("Sending event logo mild");
            ContextMarshaller.MarshalAsync(Game, () => _logo.StateMachine.SendEvent(new ParamEvent<string>("mild")));
        }

        public void logo_mild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event logo mild");
                ContextMarshaller.Marshal(Game, () => _logo.StateMachine.SendEvent(new ParamEvent<string>("mild")));
            }
            else
            {
                _logo.StateMachine.SendEvent(new ParamEvent<string>("mild"));
            }
        }
        #endregion
        #region WinController actions

        /// <summary>
        /// The event string "one_booster" keeps its underscore and matches the method-name suffix
        /// exactly.
        /// </summary>
        public void winController_one_booster()
        {
            Log.Info("Sending event winController one_booster");
            ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
        }

        public void winController_one_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winController one_booster");
                ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
            }
            else
            {
                _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster"));
            }
        }

        public void winController_regular()
        {
            Log.Info("Sending event winController regular");
            ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("regular")));
        }

        /// <summary>
        /// Sync form of the "regular" send. Passing false skips both the marshaller and the log.
        /// </summary>
        public void winController_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winController regular");
                ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            }
            else
            {
                _winController.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }
        #endregion
        #region Indicator actions

        /// <summary>
        /// Same three-event scheme as the logo, aimed at the indicator's state machine.
        /// </summary>
        public void indicator_medium()
        {
            Log.Info("Sending event indicator medium");
            ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("medium")));
        }

        public void indicator_medium_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicator medium");
                ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("medium")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("medium"));
            }
        }

        public void indicator_hot()
        {
            Log.Info("Sending event indicator hot");
            ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("hot")));
        }

        public void indicator_hot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicator hot");
                ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("hot")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("hot"));
            }
        }

        public void indicator_mild()
        {
            Log.Info("Sending event indicator mild");
            ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("mild")));
        }

        public void indicator_mild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicator mild");
                ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("mild")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("mild"));
            }
        }
        #endregion
        #region PepperStates actions

        /// <summary>
        /// Sends "medium" to the pepperStates state machine through MarshalAsync after logging.
        /// </summary>
        public void pepperStates_medium()
        {
            Log.Info("Sending event pepperStates medium");
            ContextMarshaller.MarshalAsync(Game, () => _pepperStates.StateMachine.SendEvent(new ParamEvent<string>("medium")));
        }

        public void pepperStates_medium_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pepperStates medium");
                ContextMarshaller.Marshal(Game, () => _pepperStates.StateMachine.SendEvent(new ParamEvent<string>("medium")));
            }
            else
            {
                _pepperStates.StateMachine.SendEvent(new ParamEvent<string>("medium"));
            }
        }

        public void pepperStates_hot()
        {
            Log.Info("Sending event pepperStates hot");
            ContextMarshaller.MarshalAsync(Game, () => _pepperStates.StateMachine.SendEvent(new ParamEvent<string>("hot")));
        }

        public void pepperStates_hot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pepperStates hot");
                ContextMarshaller.Marshal(Game, () => _pepperStates.StateMachine.SendEvent(new ParamEvent<string>("hot")));
            }
            else
            {
                _pepperStates.StateMachine.SendEvent(new ParamEvent<string>("hot"));
            }
        }

        public void pepperStates_mild()
        {
            Log.Info("Sending event pepperStates mild");
            ContextMarshaller.MarshalAsync(Game, () => _pepperStates.StateMachine.SendEvent(new ParamEvent<string>("mild")));
        }

        public void pepperStates_mild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pepperStates mild");
                ContextMarshaller.Marshal(Game, () => _pepperStates.StateMachine.SendEvent(new ParamEvent<string>("mild")));
            }
            else
            {
                _pepperStates.StateMachine.SendEvent(new ParamEvent<string>("mild"));
            }
        }
        #endregion
        #region NextRoundLbl actions

        /// <summary>
        /// Unlike the other action groups, these method names keep the node's capital N. The event
        /// strings themselves are lowercase "hide" and "show".
        /// </summary>
        public void NextRoundLbl_hide()
        {
            Log.Info("Sending event NextRoundLbl hide");
            ContextMarshaller.MarshalAsync(Game, () => _nextRoundLbl.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void NextRoundLbl_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event NextRoundLbl hide");
                ContextMarshaller.Marshal(Game, () => _nextRoundLbl.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _nextRoundLbl.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void NextRoundLbl_show()
        {
            Log.Info("Sending event NextRoundLbl show");
            ContextMarshaller.MarshalAsync(Game, () => _nextRoundLbl.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// Show counterpart of NextRoundLbl_hide_Sync, with the same marshal/direct split.
        /// </summary>
        public void NextRoundLbl_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event NextRoundLbl show");
                ContextMarshaller.Marshal(Game, () => _nextRoundLbl.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _nextRoundLbl.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        #endregion
        #endregion            
        #region UI events to notify presenter

        /// <summary>
        /// Raised with no arguments by OnCollectBtnClicked whenever the collect button fires
        /// Clicked.
        /// </summary>
        public event Action CollectBtnClicked;       

        #endregion

        /// <summary>
        /// The base node is built from the root's Game and ContentManager. The root is added as a
        /// child before the lookups run. If a lookup throws, the exception leaves the constructor
        /// after AddChild has already happened.
        /// </summary>
        public PopupsChiliChasePopupsRoundCompleteViewBase(Node root) 
            : base(root.Game, root.ContentManager) 
        {            
            Log.Trace("Constructor");
            // Copies the root's bounding rectangle so this wrapper covers the same area as the
            // content it holds.
            BoundingRect = root.BoundingRect; 
            
            AddChild(root);
            
            InitializeComponent(root);                                        
        }                       
        
        /// <summary>
        /// Adds only a trace entry; all initialization work is delegated to the base class.
        /// </summary>
        protected override void OnInitialize()
        {            
            Log.Trace("OnInitialize");
            
            base.OnInitialize();
        }

        /// <summary>
        /// Adds only a trace entry before base deinitialization. Event unsubscription happens in
        /// Dispose, not here.
        /// </summary>
        protected override void OnDeinitialize()
        {            
            Log.Trace("OnDeinitialize");
            
            base.OnDeinitialize();
        }
        
        /// <summary>
        /// Each field is found with a typed BfSearch and null-checked at once. The order matters:
        /// _winController must be found before its three children, and _collectBtn before
        /// NextRoundLbl, because those later searches start from the earlier results. The click
        /// handler is attached only after every lookup has succeeded.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _logo = _root.BfSearch<Node>("logo");
            if (_logo == null)
                throw new ViewVerificationException("Can not find field _logo");
            
            _winController = _root.BfSearch<Node>("winController");
            if (_winController == null)
                throw new ViewVerificationException("Can not find field _winController");
            
            _boosterCount = _winController.BfSearch<BitmapTextNode>("boosterCount");
            if (_boosterCount == null)
                throw new ViewVerificationException("Can not find field _boosterCount");
            
            _boosterHolder = _winController.BfSearch<Node>("boosterHolder");
            if (_boosterHolder == null)
                throw new ViewVerificationException("Can not find field _boosterHolder");
            
            _winTxt = _winController.BfSearch<BitmapTextNode>("WinTxt");
            if (_winTxt == null)
                throw new ViewVerificationException("Can not find field _winTxt");
            
            _indicator = _root.BfSearch<Node>("indicator");
            if (_indicator == null)
                throw new ViewVerificationException("Can not find field _indicator");
            
            _roundNumberTxt = _root.BfSearch<BitmapTextNode>("roundNumberTxt");
            if (_roundNumberTxt == null)
                throw new ViewVerificationException("Can not find field _roundNumberTxt");
            
            _pepperStates = _root.BfSearch<Node>("pepperStates");
            if (_pepperStates == null)
                throw new ViewVerificationException("Can not find field _pepperStates");
            
            _collectBtn = _root.BfSearch<ButtonNode>("CollectBtn");
            if (_collectBtn == null)
                throw new ViewVerificationException("Can not find field _collectBtn");
            
            _nextRoundLbl = _collectBtn.BfSearch<Node>("NextRoundLbl");
            if (_nextRoundLbl == null)
                throw new ViewVerificationException("Can not find field _nextRoundLbl");
            
            _collectBtn.Clicked += OnCollectBtnClicked;
        }
        
        #region To notify presenter

        /// <summary>
        /// Logs the click, then invokes CollectBtnClicked only when at least one handler is
        /// attached. Subclasses may override this to change or extend the forwarding.
        /// </summary>
        protected virtual void OnCollectBtnClicked()
        {
            Log.Info("CollectBtnClicked");
            if (CollectBtnClicked != null)
            {
                CollectBtnClicked();
            }            
        }

        #endregion

        /// <summary>
        /// Detaches the click handler before base disposal. The null check covers the case where
        /// _collectBtn was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            if (_collectBtn != null) _collectBtn.Clicked -= OnCollectBtnClicked;

            base.Dispose(disposing);
        }
    }
}
