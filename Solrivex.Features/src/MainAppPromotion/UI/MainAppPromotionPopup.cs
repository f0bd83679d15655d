/*
 * View for the main app promotion popup, built over a scene node tree. The constructor takes the
 * given root's bounds, adds the root as a child and looks up the two buttons by name, throwing if
 * either is missing. Button clicks are raised again as the VisitBtnClicked and CloseBtnClicked
 * events. The command methods send named state events to the close button's state machine through
 * Pulse.ContextMarshaller's MarshalAsync or Marshal, or directly. Dispose detaches the click
 * handlers.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Features.MainAppPromotion.UI
{
    public class MainAppPromotionPopup : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("MainAppPromotionPopup");



        // Root node for popup
        protected Node _root;




        // Button to confirm transition to the app store and log 'ok' to backend
        protected ButtonNode _visitBtn;

        // Close popup button 
        protected ButtonNode _closeBtn;

        public Node SceneRoot { get { return _root; } }
        public ButtonNode VisitBtn { get { return _visitBtn; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }

        public event Action VisitBtnClicked;
        public event Action CloseBtnClicked;

        /// <summary>
        /// The base node shares the root's Game and ContentManager, and the root's BoundingRect is
        /// copied before the root is added as a child.
        /// </summary>
        public MainAppPromotionPopup(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs inside the constructor, so a missing button throws ViewVerificationException
            // before any caller gets the popup.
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
        /// Breadth-first searches the root by node name; the visit button is the node named
        /// "Button", and the close button the node named "CloseBtn".
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            // Find all nodes
            _visitBtn =  _root.BfSearch<ButtonNode>("Button");
            if (_visitBtn == null)
                throw new ViewVerificationException("Can not find field _visitBtn");

            _closeBtn =  _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");

            // Subscribe to events
            _visitBtn.Clicked += OnVisitBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;


        }

        #region Commands
        /// <summary>
        /// Each async command logs and hands the event to MarshalAsync without awaiting the result.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }
        /// <summary>
        /// With marshal true, the event goes through Marshal on the game; with false, it is sent
        /// directly to the state machine and nothing is logged.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                Pulse.ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Same async and sync pair as hide, with the "up" event.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
        }
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// The two click sound commands follow the same pattern, with the "click_sound_play" and
        /// "click_sound_default" events.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
        }
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
        }
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        #endregion
        

        #region Events

        /// <summary>
        /// Raises VisitBtnClicked only when it has subscribers; the method is virtual so a subclass
        /// can change the response.
        /// </summary>
        protected virtual void OnVisitBtnClicked()
        {
            Log.Info("RateUsBtnClicked");
            VisitBtnClicked?.Invoke();
        }

        /// <summary>
        /// Raises CloseBtnClicked only when it has subscribers.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            CloseBtnClicked?.Invoke();
        }

        #endregion

        /// <summary>
        /// The null checks let Dispose run even when a button field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Cleanup
            if (null != _visitBtn)
                _visitBtn.Clicked -= OnVisitBtnClicked;
            if (null != _closeBtn)
                _closeBtn.Clicked -= OnCloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
