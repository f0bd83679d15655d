/*
 * Wraps a lobby widget whose ChiliChaseStates node switches among the "mild", "medium", "hot" and
 * "empty" states. That node holds a round-number text, a prize text, a timer text and three
 * progress bars, all exposed through read-only properties for callers to fill in. The constructor
 * adds the root as a child and resolves every node beneath ChiliChaseStates, throwing
 * ViewVerificationException if one is missing, and then hooks InfoBtn. Each state method sends its
 * event name to the ChiliChaseStates state machine, either through ContextMarshaller.Marshal or
 * directly. Dispose removes the InfoBtn handler before the base disposal.
 */
using System;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;
using MetroLog;
using Pulse.Utils;
using Solrivex.Common;
using Solrivex.BaseViews;
 

namespace Solrivex.BaseViews.Popups
{
    public class ChiliChaseInLobbyChiliChaseViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ChiliChaseInLobbyChiliChaseViewBase>();

        // Fields
        protected Node _root;
        /// <summary>
        /// Every other node is searched for beneath this one, so all of them must lie inside its
        /// subtree.
        /// </summary>
        protected Node _chiliChaseStates;
        protected ButtonNode _infoBtn;
        protected BitmapTextNode _roundNumberTxt;
        protected BitmapTextNode _prizeTxt;
        protected BitmapTextNode _timerTxt;
        protected ProgressBarNode _mildProgress;
        protected ProgressBarNode _mediumProgress;
        protected ProgressBarNode _hotProgress;

        /// <summary>
        /// These getters return the fields assigned in InitializeComponent, which are non-null once
        /// construction succeeds unless a subclass reassigns them.
        /// </summary>
        public BitmapTextNode RoundNumberTxt { get { return _roundNumberTxt; } }
        public BitmapTextNode PrizeTxt { get { return _prizeTxt; } }
        public BitmapTextNode TimerTxt { get { return _timerTxt; } }
        public ProgressBarNode MildProgress { get { return _mildProgress; } }
        public ProgressBarNode MediumProgress { get { return _mediumProgress; } }
        public ProgressBarNode HotProgress { get { return _hotProgress; } }

        // Events

        private event Action InfoBtnClicked;


        // Constructors
        public ChiliChaseInLobbyChiliChaseViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }


        // Methods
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

        private void InitializeComponent(Node root)
        {
            _root = root;
            _chiliChaseStates = _root.BfSearch<Node>("ChiliChaseStates");
            if (_chiliChaseStates == null) throw new ViewVerificationException("Can not find field _chiliChaseStates");
            _infoBtn = _chiliChaseStates.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
            _roundNumberTxt = _chiliChaseStates.BfSearch<BitmapTextNode>("RoundNumberTxt");
            if (_roundNumberTxt == null) throw new ViewVerificationException("Can not find field _roundNumberTxt");
            _prizeTxt = _chiliChaseStates.BfSearch<BitmapTextNode>("PrizeTxt");
            if (_prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeTxt");
            _timerTxt = _chiliChaseStates.BfSearch<BitmapTextNode>("TimerTxt");
            if (_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");
            _mildProgress = _chiliChaseStates.BfSearch<ProgressBarNode>("mildProgress");
            if (_mildProgress == null) throw new ViewVerificationException("Can not find field _mildProgress");
            _mediumProgress = _chiliChaseStates.BfSearch<ProgressBarNode>("mediumProgress");
            if (_mediumProgress == null) throw new ViewVerificationException("Can not find field _mediumProgress");
            _hotProgress = _chiliChaseStates.BfSearch<ProgressBarNode>("hotProgress");
            if (_hotProgress == null) throw new ViewVerificationException("Can not find field _hotProgress");
            
            _infoBtn.Clicked += OnInfoBtnClicked;

        }

        // State machine node: ChiliChaseStates (states: mild, medium, hot, empty)
        public void ChiliChaseStates_mild_Sync(bool marshal = true )
        {
            // With marshal true, the event goes through ContextMarshaller.Marshal and is logged;
            // with marshal false, it is sent straight to the state machine with no log entry. The
            // medium, hot and empty methods follow the same pattern with their own event name.
            if ( marshal )
            {
                Log.Info("Sending event ChiliChaseStates mild");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _chiliChaseStates.StateMachine.SendEvent(new ParamEvent<string>("mild"));
                });
            }
            else
            {
                _chiliChaseStates.StateMachine.SendEvent(new ParamEvent<string>("mild"));
            }
        }
        
        public void ChiliChaseStates_medium_Sync(bool marshal = true )
        {
            if ( marshal )
            {
                Log.Info("Sending event ChiliChaseStates medium");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _chiliChaseStates.StateMachine.SendEvent(new ParamEvent<string>("medium"));
                });
            }
            else
            {
                _chiliChaseStates.StateMachine.SendEvent(new ParamEvent<string>("medium"));
            }
        }
        
        public void ChiliChaseStates_hot_Sync(bool marshal = true )
        {
            if ( marshal )
            {
                Log.Info("Sending event ChiliChaseStates hot");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _chiliChaseStates.StateMachine.SendEvent(new ParamEvent<string>("hot"));
                });
            }
            else
            {
                _chiliChaseStates.StateMachine.SendEvent(new ParamEvent<string>("hot"));
            }
        }
        
        public void ChiliChaseStates_empty_Sync(bool marshal = true )
        {
            if ( marshal )
            {
                Log.Info("Sending event ChiliChaseStates empty");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _chiliChaseStates.StateMachine.SendEvent(new ParamEvent<string>("empty"));
                });
            }
            else
            {
                _chiliChaseStates.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");

            // The local copy of the private event keeps the null check and the invocation on one
            // delegate; because the method is virtual, a subclass can override the reaction to the
            // info click.
            var handler = InfoBtnClicked;
            if (handler != null)
                handler();
           
        }
        

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // The null check lets Dispose run even if _infoBtn was never assigned; unsubscribing
            // stops the button from calling into a disposed view.
            if (_infoBtn != null)
            {
                _infoBtn.Clicked -= OnInfoBtnClicked;
            }
            base.Dispose(disposing);
        }
    }
}
