/*
 * Wraps a scene subtree for one lobby gift feed entry and exposes its named child nodes,
 * state-machine triggers and click events. The constructor adopts the given root as a child,
 * copies its bounds and resolves a fixed set of nodes by name, throwing ViewVerificationException
 * for the first one it cannot find. Clicks on the delete and accept buttons go through virtual
 * handlers and are raised as the public DeleteBtnClicked and AcceptBtnClicked events. Paired
 * methods send fixed string events to the state machines of the two buttons and the TextMode node,
 * through ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal, or directly. Dispose
 * detaches both click handlers before base disposal.
 */
using Solrivex.Common;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews
{
    public class LobbyGiftFeedItemViewBase : Node
    {
        /// <summary>
        /// One logger shared by every instance and named after the class, so trace and info lines
        /// from all feed items share one source.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(LobbyGiftFeedItemViewBase));

        #region Scene fields

        /// <summary>
        /// Holds the root passed to the constructor; every lookup in InitializeComponent starts
        /// from it or from a node found under it.
        /// </summary>
        protected Node _root;

        protected ButtonNode _deleteBtn;

        protected ButtonNode _acceptBtn;

        /// <summary>
        /// Looked up inside _acceptBtn rather than _root, so a node named "BtnName" must sit under
        /// the accept button or construction fails.
        /// </summary>
        protected BitmapTextNode _btnName;

        /// <summary>
        /// Container for the text and avatar nodes; the searches for _infoText, _nameText,
        /// _requestText, _sentText, _t1 and _avatarR are scoped to it.
        /// </summary>
        protected Node _textMode;

        protected BitmapTextNode _infoText;

        protected TtfTextNode _nameText;

        protected TtfTextNode _requestText;

        protected TtfTextNode _sentText;

        protected TtfTextNode _t1;

        /// <summary>
        /// Parent for the _userAva search, so "UserAva" must sit under the "avatarR" node.
        /// </summary>
        protected RenderTargetOutputNode _avatarR;

        protected Node _userAva;

        #endregion

        #region Properties

        /// <summary>
        /// These read-only properties return the fields set during construction; there are no
        /// setters, so the references stay fixed for the object's lifetime.
        /// </summary>
        public Node SceneRoot { get { return _root; } }

        public ButtonNode DeleteBtn { get { return _deleteBtn; } }

        public ButtonNode AcceptBtn { get { return _acceptBtn; } }

        public BitmapTextNode BtnName { get { return _btnName; } }

        public Node TextMode { get { return _textMode; } }

        public BitmapTextNode InfoText { get { return _infoText; } }

        public TtfTextNode NameText { get { return _nameText; } }

        public TtfTextNode RequestText { get { return _requestText; } }

        public TtfTextNode SentText { get { return _sentText; } }

        public TtfTextNode T1 { get { return _t1; } }

        public RenderTargetOutputNode AvatarR { get { return _avatarR; } }

        public Node UserAva { get { return _userAva; } }

        #endregion

        #region Events

        /// <summary>
        /// Raised by OnDeleteBtnClicked; when nothing is subscribed, a click only writes a log
        /// line.
        /// </summary>
        public event Action DeleteBtnClicked;

        public event Action AcceptBtnClicked;

        #endregion

        /// <param name="root"></param>
        public LobbyGiftFeedItemViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The wrapper takes the root's bounding rectangle, so it reports the same extent as
            // the content it contains.
            BoundingRect = root.BoundingRect;

            // The root becomes a child of this node before any lookup runs.
            AddChild(root);

            // Runs last; if a named node is missing, the constructor throws after the root has
            // already been added as a child.
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            // Only adds trace logging around the base behaviour; OnDeinitialize does the same.
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <param name="root"></param>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _deleteBtn = _root.BfSearch<ButtonNode>("DeleteBtn");
            if (_deleteBtn == null)
              throw new ViewVerificationException("Can not find field _deleteBtn");
            _acceptBtn = _root.BfSearch<ButtonNode>("AcceptBtn");
            if (_acceptBtn == null)
              throw new ViewVerificationException("Can not find field _acceptBtn");
            _btnName = _acceptBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_btnName == null)
              throw new ViewVerificationException("Can not find field _btnName");
            _textMode = _root.BfSearch<Node>("TextMode");
            if (_textMode == null)
              throw new ViewVerificationException("Can not find field _textMode");
            _infoText = _textMode.BfSearch<BitmapTextNode>("InfoText");
            if (_infoText == null)
              throw new ViewVerificationException("Can not find field _infoText");
            _nameText = _textMode.BfSearch<TtfTextNode>("NameText");
            if (_nameText == null)
              throw new ViewVerificationException("Can not find field _nameText");
            _requestText = _textMode.BfSearch<TtfTextNode>("RequestText");
            if (_requestText == null)
              throw new ViewVerificationException("Can not find field _requestText");
            _sentText = _textMode.BfSearch<TtfTextNode>("sentText");
            if (_sentText == null)
              throw new ViewVerificationException("Can not find field _sentText");
            _t1 = _textMode.BfSearch<TtfTextNode>("t1");
            if (_t1 == null)
              throw new ViewVerificationException("Can not find field _t1");
            _avatarR = _textMode.BfSearch<RenderTargetOutputNode>("avatarR");
            if (_avatarR == null)
              throw new ViewVerificationException("Can not find field _avatarR");
            _userAva = _avatarR.BfSearch<Node>("UserAva");
            if (_userAva == null)
              throw new ViewVerificationException("Can not find field _userAva");

            _deleteBtn.Clicked += OnDeleteBtnClicked;
            _acceptBtn.Clicked += OnAcceptBtnClicked;
        }

        /// <summary>
        /// The fire-and-forget form logs, then passes Game and a lambda to MarshalAsync; the lambda
        /// reads _deleteBtn only when it runs.
        /// </summary>
        public void DeleteBtn_click_sound_play()
        {
            Log.Info("Sending event DeleteBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _deleteBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
        }

        /// <param name="marshal"></param>
        public void DeleteBtn_click_sound_play_Sync(bool marshal = true)
        {
            // With marshal true, the event is logged and routed through ContextMarshaller.Marshal;
            // with false, it is sent straight on the calling thread with no log entry.
            if (marshal)
            {
                Log.Info("Sending event DeleteBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _deleteBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
            }
            else
            {
                _deleteBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
            }
        }

        public void DeleteBtn_click_sound_default()
        {
            Log.Info("Sending event DeleteBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _deleteBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
        }

        /// <param name="marshal"></param>
        public void DeleteBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event DeleteBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _deleteBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
            }
            else
            {
                _deleteBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
            }
        }

        /// <summary>
        /// "upSend" and "upAccept" go to the accept button's state machine; the strings are passed
        /// unchanged as the ParamEvent payload.
        /// </summary>
        public void AcceptBtn_upSend()
        {
            Log.Info("Sending event AcceptBtn upSend");
            ContextMarshaller.MarshalAsync(Game, () => _acceptBtn.StateMachine.SendEvent(new ParamEvent<String>("upSend")));
        }

        /// <param name="marshal"></param>
        public void AcceptBtn_upSend_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AcceptBtn upSend");
                ContextMarshaller.Marshal(Game, () => _acceptBtn.StateMachine.SendEvent(new ParamEvent<String>("upSend")));
            }
            else
            {
                _acceptBtn.StateMachine.SendEvent(new ParamEvent<String>("upSend"));
            }
        }

        public void AcceptBtn_upAccept()
        {
            Log.Info("Sending event AcceptBtn upAccept");
            ContextMarshaller.MarshalAsync(Game, () => _acceptBtn.StateMachine.SendEvent(new ParamEvent<String>("upAccept")));
        }

        /// <param name="marshal"></param>
        public void AcceptBtn_upAccept_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AcceptBtn upAccept");
                ContextMarshaller.Marshal(Game, () => _acceptBtn.StateMachine.SendEvent(new ParamEvent<String>("upAccept")));
            }
            else
            {
                _acceptBtn.StateMachine.SendEvent(new ParamEvent<String>("upAccept"));
            }
        }

        /// <summary>
        /// The accept button accepts the same two sound events as the delete button, sent to its
        /// own state machine.
        /// </summary>
        public void AcceptBtn_click_sound_play()
        {
            Log.Info("Sending event AcceptBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _acceptBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
        }

        /// <param name="marshal"></param>
        public void AcceptBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AcceptBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _acceptBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
            }
            else
            {
                _acceptBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
            }
        }

        public void AcceptBtn_click_sound_default()
        {
            Log.Info("Sending event AcceptBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _acceptBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
        }

        /// <param name="marshal"></param>
        public void AcceptBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AcceptBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _acceptBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
            }
            else
            {
                _acceptBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
            }
        }

        /// <summary>
        /// The TextMode methods target _textMode's state machine instead of a button, using "sent",
        /// "sent_no_avatar" or "requests".
        /// </summary>
        public void TextMode_sent()
        {
            Log.Info("Sending event TextMode sent");
            ContextMarshaller.MarshalAsync(Game, () => _textMode.StateMachine.SendEvent(new ParamEvent<String>("sent")));
        }

        /// <param name="marshal"></param>
        public void TextMode_sent_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TextMode sent");
                ContextMarshaller.Marshal(Game, () => _textMode.StateMachine.SendEvent(new ParamEvent<String>("sent")));
            }
            else
            {
                _textMode.StateMachine.SendEvent(new ParamEvent<String>("sent"));
            }
        }

        /// <summary>
        /// Differs from TextMode_sent only in the event string, "sent_no_avatar" instead of "sent".
        /// </summary>
        public void TextMode_sent_no_avatar()
        {
            Log.Info("Sending event TextMode sent_no_avatar");
            ContextMarshaller.MarshalAsync(Game, () => _textMode.StateMachine.SendEvent(new ParamEvent<String>("sent_no_avatar")));
        }

        /// <param name="marshal"></param>
        public void TextMode_sent_no_avatar_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TextMode sent_no_avatar");
                ContextMarshaller.Marshal(Game, () => _textMode.StateMachine.SendEvent(new ParamEvent<String>("sent_no_avatar")));
            }
            else
            {
                _textMode.StateMachine.SendEvent(new ParamEvent<String>("sent_no_avatar"));
            }
        }

        /// <summary>
        /// Sends "requests" to the same TextMode state machine as the two sent events.
        /// </summary>
        public void TextMode_requests()
        {
            Log.Info("Sending event TextMode requests");
            ContextMarshaller.MarshalAsync(Game, () => _textMode.StateMachine.SendEvent(new ParamEvent<String>("requests")));
        }

        /// <param name="marshal"></param>
        public void TextMode_requests_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TextMode requests");
                ContextMarshaller.Marshal(Game, () => _textMode.StateMachine.SendEvent(new ParamEvent<String>("requests")));
            }
            else
            {
                _textMode.StateMachine.SendEvent(new ParamEvent<String>("requests"));
            }
        }

        /// <summary>
        /// Virtual so a subclass can react to the click; an override that skips the base call also
        /// stops DeleteBtnClicked from firing.
        /// </summary>
        protected virtual void OnDeleteBtnClicked()
        {
            Log.Info("DeleteBtnClicked");

            // The null check skips invocation when there are no subscribers, so a click with no
            // listeners only logs.
            if (DeleteBtnClicked != null)
            {
                DeleteBtnClicked();
            }
        }

        /// <summary>
        /// Mirrors OnDeleteBtnClicked for the accept button and the AcceptBtnClicked event.
        /// </summary>
        protected virtual void OnAcceptBtnClicked()
        {
            Log.Info("AcceptBtnClicked");

            if (AcceptBtnClicked != null)
            {
                AcceptBtnClicked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Each removal is null-guarded, so Dispose does not throw on a field that was never
            // assigned.
            if (_deleteBtn != null)
                _deleteBtn.Clicked -= OnDeleteBtnClicked;
            if (_acceptBtn != null)
                _acceptBtn.Clicked -= OnAcceptBtnClicked;

            // Base disposal runs only after both handlers are detached, so no click is relayed to
            // this object once disposal has begun.
            base.Dispose(disposing);
        }
    }
}
