/*
 * Wraps a loaded popup node tree as a view: the constructor adopts the root's bounds, attaches it
 * as a child, then looks up the ParticipatedPopupsStates node and its PlayNowBtn and CloseBtn,
 * throwing ViewVerificationException if any is missing. Button clicks are relayed to the public
 * events through overridable handlers. The three *_Sync methods push a named string event into the
 * states node's state machine. Dispose detaches the click handlers before base disposal.
 */
using System;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class ParticipatedPopupsViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ParticipatedPopupsViewBase");

        protected Node _root;
        protected Node _participatedPopupsStates;
        protected ButtonNode _playNowBtn;
        protected ButtonNode _closeBtn;

        public event Action PlayNowBtnClicked;
        public event Action CloseBtnClicked;

        /// <summary>
        /// InitializeComponent runs last, so a missing node throws out of the constructor after
        /// root has already been added as a child.
        /// </summary>
        public ParticipatedPopupsViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            this.InitializeComponent(root);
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
        /// The buttons are searched only under the states node, not the whole root, so they must
        /// sit inside it; click handlers are attached only after all three lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _participatedPopupsStates = _root.BfSearch<Node>("ParticipatedPopupsStates");

            if (_participatedPopupsStates == null)
            {
                throw new ViewVerificationException("Can not find field _participatedPopupsStates");
            }

            _playNowBtn = _participatedPopupsStates.BfSearch<ButtonNode>("PlayNowBtn");

            if (_playNowBtn == null)
            {
                throw new ViewVerificationException("Can not find field _playNowBtn");
            }

            _closeBtn = _participatedPopupsStates.BfSearch<ButtonNode>("CloseBtn");

            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }

            _playNowBtn.Clicked += OnPlayNowBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// With marshal true (the default) the send is logged and handed to ContextMarshaller with
        /// Game instead of running here; with false it runs at once on the caller, unlogged. The
        /// two methods below follow the same pattern with other event strings.
        /// </summary>
        public void ParticipatedPopupsStates_participated_lost_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ParticipatedPopupsStates participated_lost");
                ContextMarshaller.Marshal(Game, () => {
                    this._participatedPopupsStates.StateMachine.SendEvent(new ParamEvent<string>("participated_lost"));
                });
            }
            else
            {
                this._participatedPopupsStates.StateMachine.SendEvent(new ParamEvent<string>("participated_lost"));
            }
        }

        public void ParticipatedPopupsStates_not_participated_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ParticipatedPopupsStates not_participated_win");
                ContextMarshaller.Marshal(Game, () => {
                    this._participatedPopupsStates.StateMachine.SendEvent(new ParamEvent<string>("not_participated_win"));
                });
            }
            else
            {
                this._participatedPopupsStates.StateMachine.SendEvent(new ParamEvent<string>("not_participated_win"));
            }
        }

        public void ParticipatedPopupsStates_not_participated_lost_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ParticipatedPopupsStates not_participated_lost");
                ContextMarshaller.Marshal(Game, () => {
                    this._participatedPopupsStates.StateMachine.SendEvent(new ParamEvent<string>("not_participated_lost"));
                });
            }
            else
            {
                this._participatedPopupsStates.StateMachine.SendEvent(new ParamEvent<string>("not_participated_lost"));
            }
        }

        protected virtual void OnPlayNowBtnClicked()
        {
            Log.Info("PlayNowBtnClicked");

            // The null check keeps a click with no subscribers from throwing.
            if (PlayNowBtnClicked != null)
            {
                PlayNowBtnClicked();
            }
        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// The null checks let Dispose run even when a button field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_playNowBtn != null)
            {
                _playNowBtn.Clicked -= OnPlayNowBtnClicked;
            }

            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }

            base.Dispose(disposing);
        }
    }
}
