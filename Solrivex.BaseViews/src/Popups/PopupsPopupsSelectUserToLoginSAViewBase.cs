/*
 * Wraps a popup scene subtree that offers two user entries, a close button and an OK button. The
 * constructor adopts the given root node as its child and copies its bounds. It then looks up
 * every named node with BfSearch and throws ViewVerificationException on the first one that is
 * missing. It also hooks each node's Clicked event to a handler that re-raises a public event. The
 * semantic functions send string events to the buttons' state machines, either through
 * ContextMarshaller or directly, and Dispose unhooks the click handlers before base disposal.
 */
#pragma warning disable 649
#pragma warning disable 169

using System;
using System.Linq;
using Solrivex.Common.View;
using Pulse.Scene;
using Pulse.Components;
using Pulse;
using Pulse.Events;
using MetroLog;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPopupsSelectUserToLoginSAViewBase : Node
    {
        /// <summary>
        /// One logger is shared by all instances. Constructor, init and dispose steps log at Trace,
        /// while clicks and sent events log at Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsSelectUserToLoginSAViewBase");

        /// <summary>
        /// InitializeComponent is the only place these fields are assigned. Once the constructor
        /// returns, none of them is null.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// The _user1 text and avatar nodes are searched under _user1, not under _root. This is why
        /// both entries can use the same child names (NameText, LevelText, BalansText, XpText,
        /// avatar) and still resolve to separate nodes.
        /// </summary>
        protected CheckBoxNode _user1;
        protected TtfTextNode _user1NameText;
        protected BitmapTextNode _user1LevelText;
        protected BitmapTextNode _user1BalansText;
        protected BitmapTextNode _user1XpText;
        protected Node _user1avatar;
        protected CheckBoxNode _user0;
        protected TtfTextNode _user0NameText;
        protected BitmapTextNode _user0LevelText;
        protected BitmapTextNode _user0BalansText;
        protected BitmapTextNode _user0XpText;
        protected Node _user0avatar;
        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;
        /// <summary>
        /// Unlike the other text nodes, this one is found under _okBtn.
        /// </summary>
        protected BitmapTextNode _btnName;

        public Node SceneRoot { get { return _root; } }
        public CheckBoxNode User1 { get { return _user1; } }
        public TtfTextNode User1NameText { get { return _user1NameText; } }
        public BitmapTextNode User1LevelText { get { return _user1LevelText; } }
        public BitmapTextNode User1BalansText { get { return _user1BalansText; } }
        public BitmapTextNode User1XpText { get { return _user1XpText; } }
        public Node User1avatar { get { return _user1avatar; } }
        public CheckBoxNode User0 { get { return _user0; } }
        public TtfTextNode User0NameText { get { return _user0NameText; } }
        public BitmapTextNode User0LevelText { get { return _user0LevelText; } }
        public BitmapTextNode User0BalansText { get { return _user0BalansText; } }
        public BitmapTextNode User0XpText { get { return _user0XpText; } }
        public Node User0avatar { get { return _user0avatar; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public ButtonNode OkBtn { get { return _okBtn; } }
        public BitmapTextNode BtnName { get { return _btnName; } }

        /// <summary>
        /// Each event stays null until something subscribes, which is why the handlers check it
        /// before invoking.
        /// </summary>
        public event Action User1Clicked;
        public event Action User0Clicked;
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
                                                        
        /// <summary>
        /// The base node takes root's Game and ContentManager. Root is added as a child before the
        /// lookups run, so if a lookup throws, the half-built instance already holds root and its
        /// earlier click subscriptions.
        /// </summary>
        public PopupsPopupsSelectUserToLoginSAViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            
            // Copying root's BoundingRect makes the wrapper occupy exactly the area of the loaded
            // subtree.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            // If you override this, don't forget to remember to call base.OnInitialize()
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            // If you override this, don't forget to remember to call base.OnDeinitialize()
            base.OnDeinitialize();
        }

        // This method asserts that all the fields used in the view are valid
        // The asserts the implied that the child node values at non-null

        private void InitializeComponent(Node root)
        {
            _root = root;
            _user1 = _root.BfSearch<Pulse.Scene.CheckBoxNode>(@"User1");
            if (_user1 == null) throw new ViewVerificationException(@"Can not find field _user1");
            _user1NameText = _user1.BfSearch<Pulse.Scene.TtfTextNode>(@"NameText");
            if (_user1NameText == null) throw new ViewVerificationException(@"Can not find field _user1NameText");
            _user1LevelText = _user1.BfSearch<Pulse.Scene.BitmapTextNode>(@"LevelText");
            if (_user1LevelText == null) throw new ViewVerificationException(@"Can not find field _user1LevelText");
            _user1BalansText = _user1.BfSearch<Pulse.Scene.BitmapTextNode>(@"BalansText");
            if (_user1BalansText == null) throw new ViewVerificationException(@"Can not find field _user1BalansText");
            _user1XpText = _user1.BfSearch<Pulse.Scene.BitmapTextNode>(@"XpText");
            if (_user1XpText == null) throw new ViewVerificationException(@"Can not find field _user1XpText");
            _user1avatar = _user1.BfSearch<Node>(@"avatar");
            if (_user1avatar == null) throw new ViewVerificationException(@"Can not find field _user1avatar");
            _user0 = _root.BfSearch<Pulse.Scene.CheckBoxNode>(@"User0");
            if (_user0 == null) throw new ViewVerificationException(@"Can not find field _user0");
            _user0NameText = _user0.BfSearch<Pulse.Scene.TtfTextNode>(@"NameText");
            if (_user0NameText == null) throw new ViewVerificationException(@"Can not find field _user0NameText");
            _user0LevelText = _user0.BfSearch<Pulse.Scene.BitmapTextNode>(@"LevelText");
            if (_user0LevelText == null) throw new ViewVerificationException(@"Can not find field _user0LevelText");
            _user0BalansText = _user0.BfSearch<Pulse.Scene.BitmapTextNode>(@"BalansText");
            if (_user0BalansText == null) throw new ViewVerificationException(@"Can not find field _user0BalansText");
            _user0XpText = _user0.BfSearch<Pulse.Scene.BitmapTextNode>(@"XpText");
            if (_user0XpText == null) throw new ViewVerificationException(@"Can not find field _user0XpText");
            _user0avatar = _user0.BfSearch<Node>(@"avatar");
            if (_user0avatar == null) throw new ViewVerificationException(@"Can not find field _user0avatar");
            _closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>(@"CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException(@"Can not find field _closeBtn");
            _okBtn = _root.BfSearch<Pulse.Scene.ButtonNode>(@"OkBtn");
            if (_okBtn == null) throw new ViewVerificationException(@"Can not find field _okBtn");
            _btnName = _okBtn.BfSearch<Pulse.Scene.BitmapTextNode>(@"BtnName");
            if (_btnName == null) throw new ViewVerificationException(@"Can not find field _btnName");

            // Subscribe to events
            _user1.Clicked += OnUser1Clicked;
            _user0.Clicked += OnUser0Clicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
        }

        #region Semantic Functions
        /// <summary>
        /// This queues the "hide" event through ContextMarshaller.MarshalAsync for Game instead of
        /// touching the state machine on the calling thread. The _Sync variant uses Marshal
        /// instead.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info(@"Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void CloseBtn_hide_Sync(Boolean marshal = true)
        {
            // When marshal is false, the event goes straight to the state machine on the calling
            // thread, and no Info entry is written.
            if (marshal)
            {
                Log.Info(@"Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// This follows the same pattern as CloseBtn_hide but sends "up".
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info(@"Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info(@"Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// This sends "click_sound_play" to the close button's state machine. The reaction to the
        /// event depends on the states defined for that button.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info(@"Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info(@"Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// This sends "click_sound_default" through the asynchronous marshal path.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info(@"Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info(@"Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// The OK button exposes only the two click-sound events, with no hide or up.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info(@"Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// With the default marshal true, this goes through ContextMarshaller.Marshal. Passing
        /// false skips both the marshaller and the log entry.
        /// </summary>
        public void OkBtn_click_sound_play_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info(@"Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void OkBtn_click_sound_default()
        {
            Log.Info(@"Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void OkBtn_click_sound_default_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info(@"Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        #endregion Semantic Functions

        #region Event handlers
        /// <summary>
        /// These handlers are virtual. An override that does not call base will stop the matching
        /// public event from firing, although the Info log line would also be skipped.
        /// </summary>
        protected virtual void OnUser1Clicked()
        {
            Log.Info(@"User1Clicked");
            // The null check prevents a NullReferenceException when no one has subscribed. The
            // delegate is read twice, so a subscriber removed between the check and the call is
            // not guarded against.
            if( User1Clicked != null )
            {
                User1Clicked();
            }
        }
        protected virtual void OnUser0Clicked()
        {
            Log.Info(@"User0Clicked");
            if( User0Clicked != null )
            {
                User0Clicked();
            }
        }
        /// <summary>
        /// This is raised from _closeBtn.Clicked. The view itself only re-raises it, and any hiding
        /// or sound must come from a subscriber or from the semantic functions.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info(@"CloseBtnClicked");
            if( CloseBtnClicked != null )
            {
                CloseBtnClicked();
            }
        }
        protected virtual void OnOkBtnClicked()
        {
            Log.Info(@"OkBtnClicked");
            if( OkBtnClicked != null )
            {
                OkBtnClicked();
            }
        }
        #endregion Event handlers

        /// <summary>
        /// Each unsubscribe is guarded because a constructor that threw partway leaves later fields
        /// null. For example, a missing "CloseBtn" leaves _closeBtn and _okBtn null while _user1
        /// and _user0 are already hooked.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Unsubscribe from events
            if (_user1 != null) _user1.Clicked -= OnUser1Clicked;
            if (_user0 != null) _user0.Clicked -= OnUser0Clicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;

            // The handlers are detached before base disposal, so the child nodes no longer refer
            // back to this instance once it is disposed.
            base.Dispose(disposing);
        }
    }
}
