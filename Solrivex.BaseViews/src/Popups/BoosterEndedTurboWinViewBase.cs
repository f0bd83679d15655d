/*
 * Wraps a loaded popup node tree whose Modes node switches between "no_win" and "win" states. It
 * exposes the coin text and share checkbox, and republishes the close and back-to-game clicks as
 * public events. The constructor adopts the given root as a child and resolves every named node
 * before it attaches any click handler, so a missing node makes construction throw
 * ViewVerificationException. State changes reach the Modes and ShareChb state machines through
 * ContextMarshaller, and Dispose detaches the three click handlers before the base disposal.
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
    public class BoosterEndedTurboWinViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<BoosterEndedTurboWinViewBase>();

        // Fields
        protected Node _root;
        /// <summary>
        /// The buttons, the coin text and the checkbox are searched for beneath this node, not from
        /// _root, so they must sit inside its subtree.
        /// </summary>
        protected Node _modes;
        protected ButtonNode _closeBtn;
        protected ButtonNode _backToGameBtn;
        protected BitmapTextNode _win_coins;
        protected CheckBoxNode _shareChb;

        public BitmapTextNode Win_coins { get { return _win_coins; } }
        public CheckBoxNode ShareChb { get { return _shareChb; } }

        // Events
        public event Action CloseBtnClicked;

        public event Action BackToGameBtnClicked;

        private event Action ShareChbClicked;


        // Constructors
        public BoosterEndedTurboWinViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The bounds are copied before AddChild, so this wrapper covers the same area as the
            // content it hosts.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs after root has become a child and throws on the first of Modes, CloseBtn,
            // BackToGameBtn, win_coins or ShareChb that is missing.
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
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _backToGameBtn = _modes.BfSearch<ButtonNode>("BackToGameBtn");
            if (_backToGameBtn == null) throw new ViewVerificationException("Can not find field _backToGameBtn");
            _win_coins = _modes.BfSearch<BitmapTextNode>("win_coins");
            if (_win_coins == null) throw new ViewVerificationException("Can not find field _win_coins");
            _shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
            if (_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
            
            _closeBtn.Clicked += OnCloseBtnClicked;

            _backToGameBtn.Clicked += OnBackToGameBtnClicked;

            _shareChb.Clicked += OnShareChbClicked;

        }

        // State machine node: Modes (states: no_win, win)
        public void Modes_no_win()
        {
            Log.Info("Sending event Modes no_win");

            // This method uses MarshalAsync, unlike ShareChb_up_Sync, which uses Marshal; the
            // string is the event name that the Modes state machine receives.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("no_win"));
            });
        }
        
        public void Modes_win()
        {
            Log.Info("Sending event Modes win");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("win"));
            });
        }
        
        // State machine node: ShareChb (states: up)
        public void ShareChb_up_Sync(bool marshal = true )
        {
            // When marshal is false, the event goes straight to the state machine, bypassing
            // ContextMarshaller and writing no log entry.
            if ( marshal )
            {
                Log.Info("Sending event ShareChb up");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            // The delegate is copied to a local so the null test and the call see the same
            // subscriber list; if there are no subscribers, the click is only logged.
            var handler = CloseBtnClicked;
            if (handler != null)
                handler();
           
        }
        protected virtual void OnBackToGameBtnClicked()
        {
            Log.Info("BackToGameBtnClicked");

            var handler = BackToGameBtnClicked;
            if (handler != null)
                handler();
           
        }
        /// <summary>
        /// Raises the private ShareChbClicked event; because the method is virtual, a subclass can
        /// override how the checkbox click is handled.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");

            var handler = ShareChbClicked;
            if (handler != null)
                handler();
           
        }
        

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // The null checks let disposal skip any button field that was never assigned;
            // unsubscribing stops the nodes from calling back into a disposed view.
            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }
            if (_backToGameBtn != null)
            {
                _backToGameBtn.Clicked -= OnBackToGameBtnClicked;
            }
            if (_shareChb != null)
            {
                _shareChb.Clicked -= OnShareChbClicked;
            }
            base.Dispose(disposing);
        }
    }
}
