/*
 * Wraps a loaded scene node tree as a view: it binds named descendants to fields, turns their
 * Clicked notifications into plain C# events, and offers one pair of methods per state-machine
 * event string. The constructor attaches the given root as this node's child. It then calls
 * InitializeComponent, which resolves every required node and throws ViewVerificationException on
 * the first one it cannot find; click handlers are attached only after all lookups succeed.
 * Callers change visual states through methods such as Modes_loading, each of which sends a
 * ParamEvent<string> to the target node's StateMachine, either through ContextMarshaller or
 * directly. Dispose detaches the same click handlers before base disposal runs.
 */
using System;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Events;
using Pulse;
using Pulse.Components;
using Solrivex.BaseViews;

namespace Solrivex.BaseViews
{
    /// <summary>
    /// The class is itself a Node that holds the supplied tree as a child. The fields below are
    /// references into that tree, set once by InitializeComponent, and each public getter returns
    /// its field unchanged. Subclasses can reassign the protected fields, but Dispose unsubscribes
    /// from whatever the button fields hold when it runs, so a button swapped in later would not
    /// match the handlers attached at construction.
    /// </summary>
    public class LobbyGiftsViewBase : Node
    {
        /// <summary>
        /// One static logger is shared by every instance. Lifecycle steps (constructor, initialize,
        /// deinitialize, dispose) log at Trace level, while state events and button clicks log at
        /// Info level, so Info output shows the traffic between caller and tree.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("LobbyGiftsViewBase");
        /// <summary>
        /// Holds the same node passed to the constructor, which is also added as this view's child.
        /// Every lookup in InitializeComponent starts from this node or from a node already found
        /// under it.
        /// </summary>
        protected Node _root;
        public Node SceneRoot { get { return _root; } }
        protected Node _treasureBoxPlaceLobby3;
        public Node TreasureBoxPlaceLobby3 { get { return _treasureBoxPlaceLobby3; } } 
        protected ButtonNode _closeBtn;
        public ButtonNode CloseBtn { get { return _closeBtn; } } 
        protected ButtonNode _inboxBtn;
        public ButtonNode InboxBtn { get { return _inboxBtn; } } 
        protected ButtonNode _sendGiftsBtn;
        public ButtonNode SendGiftsBtn { get { return _sendGiftsBtn; } } 
        /// <summary>
        /// _modes is the search scope for most later lookups, so it must be resolved before them.
        /// It is also the receiver of every Modes_* state event.
        /// </summary>
        protected Node _modes;
        public Node Modes { get { return _modes; } } 
        protected ButtonNode _showAllBTn;
        public ButtonNode ShowAllBTn { get { return _showAllBTn; } } 
        protected Node _infoHolder;
        public Node InfoHolder { get { return _infoHolder; } } 
        protected Node _giftsScrollingArea;
        public Node GiftsScrollingArea { get { return _giftsScrollingArea; } } 
        /// <summary>
        /// Serves only as the scope for finding inviteFeedBtn and as the receiver of the two
        /// inviteController_* events. No click is wired to it.
        /// </summary>
        protected Node _inviteController;
        public Node InviteController { get { return _inviteController; } } 
        protected ButtonNode _inviteFeedBtn;
        public ButtonNode InviteFeedBtn { get { return _inviteFeedBtn; } } 
        protected ButtonNode _supportBtn;
        public ButtonNode SupportBtn { get { return _supportBtn; } } 
        /// <summary>
        /// Scope for the timer, CollectBtn and FConnectBtn lookups, and the receiver of the
        /// ButtonStates_* events that switch between those controls.
        /// </summary>
        protected Node _buttonStates;
        public Node ButtonStates { get { return _buttonStates; } } 
        /// <summary>
        /// This is the only text node in the view, found under the tree name "timer". This class
        /// only locates it and never writes to it, so any countdown text must be set by other code
        /// through the Timer property.
        /// </summary>
        protected BitmapTextNode _timer;
        public BitmapTextNode Timer { get { return _timer; } } 
        protected ButtonNode _collectBtn;
        public ButtonNode CollectBtn { get { return _collectBtn; } } 
        protected ButtonNode _fConnectBtn;
        public ButtonNode FConnectBtn { get { return _fConnectBtn; } } 
        protected ButtonNode _retryBtn;
        public ButtonNode RetryBtn { get { return _retryBtn; } } 
        protected Node _slider;
        public Node Slider { get { return _slider; } } 
        protected Node _sliderBg;
        public Node SliderBg { get { return _sliderBg; } } 

        /// <summary>
        /// Each event here is raised with no arguments by its matching On...Clicked method, after
        /// that method logs the click. Subscribers learn only which button fired, not any state of
        /// the button or the tree.
        /// </summary>
        public event Action CloseBtnClicked;
         public event Action InboxBtnClicked;
         public event Action SendGiftsBtnClicked;
         public event Action ShowAllBTnClicked;
         /// <summary>
         /// Unlike its siblings, this event name begins with a lowercase letter. Subscribers must
         /// use inviteFeedBtnClicked exactly as spelled; no InviteFeedBtnClicked exists.
         /// </summary>
         public event Action inviteFeedBtnClicked;
         public event Action SupportBtnClicked;
         public event Action CollectBtnClicked;
         public event Action FConnectBtnClicked;
         public event Action RetryBtnClicked;

        /// <summary>
        /// The order of steps matters. The base receives Game and ContentManager from root.
        /// BoundingRect is then copied from root, root is attached as a child, and only after that
        /// are the named nodes resolved. If a lookup fails, the constructor throws
        /// ViewVerificationException and no instance reaches the caller, although by then root has
        /// already been added as a child of the half-built object.
        /// </summary>
        public LobbyGiftsViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }


        /// <summary>
        /// Adds only a trace line before deferring to base. A subclass overriding this should still
        /// call base.OnInitialize to keep whatever Node does at this stage.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
            
        }
        /// <summary>
        /// The counterpart of OnInitialize, with the same shape: a trace line, then the base call.
        /// It does not detach click handlers; that happens only in Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
            
        }
        
        /// <summary>
        /// Resolves every named node in a fixed order and throws at the first one that is missing.
        /// Button handlers are attached only at the end, so a failure part-way leaves no handler on
        /// any button. Parent nodes such as Modes, inviteController and ButtonStates are resolved
        /// before the nodes searched beneath them, and each null check ensures the next BfSearch is
        /// never called on a null scope.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _treasureBoxPlaceLobby3 = _root.BfSearch<Node>("TreasureBoxPlaceLobby3");
            if (_treasureBoxPlaceLobby3 == null) throw new ViewVerificationException("Can not find field _treasureBoxPlaceLobby3");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _inboxBtn = _root.BfSearch<ButtonNode>("InboxBtn");
            if (_inboxBtn == null) throw new ViewVerificationException("Can not find field _inboxBtn");
            _sendGiftsBtn = _root.BfSearch<ButtonNode>("SendGiftsBtn");
            if (_sendGiftsBtn == null) throw new ViewVerificationException("Can not find field _sendGiftsBtn");
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _showAllBTn = _modes.BfSearch<ButtonNode>("ShowAllBTn");
            if (_showAllBTn == null) throw new ViewVerificationException("Can not find field _showAllBTn");
            _infoHolder = _modes.BfSearch<Node>("InfoHolder");
            if (_infoHolder == null) throw new ViewVerificationException("Can not find field _infoHolder");
            _giftsScrollingArea = _modes.BfSearch<Node>("GiftsScrollingArea");
            if (_giftsScrollingArea == null) throw new ViewVerificationException("Can not find field _giftsScrollingArea");
            _inviteController = _modes.BfSearch<Node>("inviteController");
            if (_inviteController == null) throw new ViewVerificationException("Can not find field _inviteController");
            _inviteFeedBtn = _inviteController.BfSearch<ButtonNode>("inviteFeedBtn");
            if (_inviteFeedBtn == null) throw new ViewVerificationException("Can not find field _inviteFeedBtn");
            _supportBtn = _modes.BfSearch<ButtonNode>("SupportBtn");
            if (_supportBtn == null) throw new ViewVerificationException("Can not find field _supportBtn");
            _buttonStates = _modes.BfSearch<Node>("ButtonStates");
            if (_buttonStates == null) throw new ViewVerificationException("Can not find field _buttonStates");
            _timer = _buttonStates.BfSearch<BitmapTextNode>("timer");
            if (_timer == null) throw new ViewVerificationException("Can not find field _timer");
            _collectBtn = _buttonStates.BfSearch<ButtonNode>("CollectBtn");
            if (_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");
            _fConnectBtn = _buttonStates.BfSearch<ButtonNode>("FConnectBtn");
            if (_fConnectBtn == null) throw new ViewVerificationException("Can not find field _fConnectBtn");
            _retryBtn = _modes.BfSearch<ButtonNode>("RetryBtn");
            if (_retryBtn == null) throw new ViewVerificationException("Can not find field _retryBtn");
            _slider = _modes.BfSearch<Node>("Slider");
            if (_slider == null) throw new ViewVerificationException("Can not find field _slider");
            _sliderBg = _modes.BfSearch<Node>("SliderBg");
            if (_sliderBg == null) throw new ViewVerificationException("Can not find field _sliderBg");
            
            _closeBtn.Clicked += OnCloseBtnClicked;
            _inboxBtn.Clicked += OnInboxBtnClicked;
            _sendGiftsBtn.Clicked += OnSendGiftsBtnClicked;
            _showAllBTn.Clicked += OnShowAllBTnClicked;
            _inviteFeedBtn.Clicked += OninviteFeedBtnClicked;
            _supportBtn.Clicked += OnSupportBtnClicked;
            _collectBtn.Clicked += OnCollectBtnClicked;
            _fConnectBtn.Clicked += OnFConnectBtnClicked;
            _retryBtn.Clicked += OnRetryBtnClicked;
            
        }


        /// <summary>
        /// This is the first of many method pairs that share one shape. The async form logs, then
        /// passes a lambda to ContextMarshaller.MarshalAsync together with Game. When invoked, the
        /// lambda builds a new ParamEvent&lt;string&gt; and sends it to the button's StateMachine.
        /// Because the lambda reads _closeBtn at the time it runs, not when this method is called,
        /// it uses whatever the field holds at that moment.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// The _Sync form defaults to marshal true, which logs and uses ContextMarshaller.Marshal
        /// instead of MarshalAsync. With marshal false, it sends the event directly on the calling
        /// thread and writes no log line, so direct sends leave no Info trace.
        /// </summary>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event CloseBtn click_sound_play");
              ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
              _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// The same shape with the string "click_sound_default". Which state the button's machine
        /// enters for this string is decided by that machine, not by this class.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event CloseBtn click_sound_default");
              ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
              _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// This pair matches the CloseBtn pair except that the target is _inboxBtn. Method names
        /// join the target field and the exact event string, so InboxBtn_click_sound_play sends
        /// "click_sound_play".
        /// </summary>
        public void InboxBtn_click_sound_play()
        {
            Log.Info("Sending event InboxBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void InboxBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event InboxBtn click_sound_play");
              ContextMarshaller.Marshal(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
              _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void InboxBtn_click_sound_default()
        {
            Log.Info("Sending event InboxBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void InboxBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event InboxBtn click_sound_default");
              ContextMarshaller.Marshal(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
              _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// SendGiftsBtn uses the same two sound strings as the other buttons. Each call creates a
        /// new event object, so repeated calls send separate events rather than reusing one.
        /// </summary>
        public void SendGiftsBtn_click_sound_play()
        {
            Log.Info("Sending event SendGiftsBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _sendGiftsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void SendGiftsBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event SendGiftsBtn click_sound_play");
              ContextMarshaller.Marshal(Game, () => _sendGiftsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
              _sendGiftsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void SendGiftsBtn_click_sound_default()
        {
            Log.Info("Sending event SendGiftsBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _sendGiftsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void SendGiftsBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event SendGiftsBtn click_sound_default");
              ContextMarshaller.Marshal(Game, () => _sendGiftsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
              _sendGiftsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// The Modes_* methods all target _modes's StateMachine, and each sends a single string;
        /// for example, Modes_no_to_collect_invite sends "no_to_collect_invite". Nothing here
        /// tracks which mode is current, so a caller can send any string in any order, and the
        /// state machine alone decides how to respond.
        /// </summary>
        public void Modes_no_to_collect_invite()
        {
            Log.Info("Sending event Modes no_to_collect_invite");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("no_to_collect_invite")));
        }

        public void Modes_no_to_collect_invite_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event Modes no_to_collect_invite");
              ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("no_to_collect_invite")));
            } else {
              _modes.StateMachine.SendEvent(new ParamEvent<string>("no_to_collect_invite"));
            }
        }

        /// <summary>
        /// Sends "no_to_collect". It is a separate string from "no_to_collect_invite" and
        /// "no_to_collect_FB", and the three are not interchangeable.
        /// </summary>
        public void Modes_no_to_collect()
        {
            Log.Info("Sending event Modes no_to_collect");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("no_to_collect")));
        }

        public void Modes_no_to_collect_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event Modes no_to_collect");
              ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("no_to_collect")));
            } else {
              _modes.StateMachine.SendEvent(new ParamEvent<string>("no_to_collect"));
            }
        }

        /// <summary>
        /// Sends "hide_msg_gaby_btn". This string, "hide_msg_btn", "hide_msg_gaby" and "hide_msg"
        /// are four distinct events for the same machine.
        /// </summary>
        public void Modes_hide_msg_gaby_btn()
        {
            Log.Info("Sending event Modes hide_msg_gaby_btn");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_msg_gaby_btn")));
        }

        public void Modes_hide_msg_gaby_btn_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event Modes hide_msg_gaby_btn");
              ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_msg_gaby_btn")));
            } else {
              _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_msg_gaby_btn"));
            }
        }

        public void Modes_hide_msg_btn()
        {
            Log.Info("Sending event Modes hide_msg_btn");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_msg_btn")));
        }

        public void Modes_hide_msg_btn_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event Modes hide_msg_btn");
              ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_msg_btn")));
            } else {
              _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_msg_btn"));
            }
        }

        /// <summary>
        /// Sends "no_friends" to _modes. Like every method here, it returns nothing and gives no
        /// sign of whether the state machine accepted the event.
        /// </summary>
        public void Modes_no_friends()
        {
            Log.Info("Sending event Modes no_friends");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("no_friends")));
        }

        public void Modes_no_friends_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event Modes no_friends");
              ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("no_friends")));
            } else {
              _modes.StateMachine.SendEvent(new ParamEvent<string>("no_friends"));
            }
        }

        public void Modes_no_gifts_fb()
        {
            Log.Info("Sending event Modes no_gifts_fb");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("no_gifts_fb")));
        }

        public void Modes_no_gifts_fb_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event Modes no_gifts_fb");
              ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("no_gifts_fb")));
            } else {
              _modes.StateMachine.SendEvent(new ParamEvent<string>("no_gifts_fb"));
            }
        }

        public void Modes_no_gifts()
        {
            Log.Info("Sending event Modes no_gifts");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("no_gifts")));
        }

        public void Modes_no_gifts_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event Modes no_gifts");
              ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("no_gifts")));
            } else {
              _modes.StateMachine.SendEvent(new ParamEvent<string>("no_gifts"));
            }
        }

        /// <summary>
        /// Sends "loading" to _modes. The async form returns once MarshalAsync has been called, so
        /// code that must see the new state right after the call would use Modes_loading_Sync
        /// instead.
        /// </summary>
        public void Modes_loading()
        {
            Log.Info("Sending event Modes loading");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("loading")));
        }

        public void Modes_loading_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event Modes loading");
              ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("loading")));
            } else {
              _modes.StateMachine.SendEvent(new ParamEvent<string>("loading"));
            }
        }

        /// <summary>
        /// Sends "error" to _modes only. The retry button's own state is set separately through the
        /// RetryBtn_* methods.
        /// </summary>
        public void Modes_error()
        {
            Log.Info("Sending event Modes error");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("error")));
        }

        public void Modes_error_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event Modes error");
              ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("error")));
            } else {
              _modes.StateMachine.SendEvent(new ParamEvent<string>("error"));
            }
        }

        /// <summary>
        /// Sends "no_to_collect_FB" with an uppercase suffix. The string is case-sensitive as
        /// written and differs from "no_to_collect".
        /// </summary>
        public void Modes_no_to_collect_FB()
        {
            Log.Info("Sending event Modes no_to_collect_FB");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("no_to_collect_FB")));
        }

        public void Modes_no_to_collect_FB_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event Modes no_to_collect_FB");
              ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("no_to_collect_FB")));
            } else {
              _modes.StateMachine.SendEvent(new ParamEvent<string>("no_to_collect_FB"));
            }
        }

        public void Modes_hide_msg_gaby()
        {
            Log.Info("Sending event Modes hide_msg_gaby");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_msg_gaby")));
        }

        public void Modes_hide_msg_gaby_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event Modes hide_msg_gaby");
              ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_msg_gaby")));
            } else {
              _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_msg_gaby"));
            }
        }

        public void Modes_hide_msg()
        {
            Log.Info("Sending event Modes hide_msg");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_msg")));
        }

        public void Modes_hide_msg_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event Modes hide_msg");
              ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_msg")));
            } else {
              _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_msg"));
            }
        }

        /// <summary>
        /// Besides the sound events, ShowAllBTn takes "btn_hide" and "up". These strings go to the
        /// button's own machine, not to _modes, even though the button was found under _modes.
        /// </summary>
        public void ShowAllBTn_btn_hide()
        {
            Log.Info("Sending event ShowAllBTn btn_hide");
            ContextMarshaller.MarshalAsync(Game, () => _showAllBTn.StateMachine.SendEvent(new ParamEvent<string>("btn_hide")));
        }

        public void ShowAllBTn_btn_hide_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event ShowAllBTn btn_hide");
              ContextMarshaller.Marshal(Game, () => _showAllBTn.StateMachine.SendEvent(new ParamEvent<string>("btn_hide")));
            } else {
              _showAllBTn.StateMachine.SendEvent(new ParamEvent<string>("btn_hide"));
            }
        }

        /// <summary>
        /// Sends "up" to _showAllBTn. SupportBtn, CollectBtn and RetryBtn have their own methods
        /// that send the same string to their own machines.
        /// </summary>
        public void ShowAllBTn_up()
        {
            Log.Info("Sending event ShowAllBTn up");
            ContextMarshaller.MarshalAsync(Game, () => _showAllBTn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void ShowAllBTn_up_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event ShowAllBTn up");
              ContextMarshaller.Marshal(Game, () => _showAllBTn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
              _showAllBTn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void ShowAllBTn_click_sound_play()
        {
            Log.Info("Sending event ShowAllBTn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _showAllBTn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void ShowAllBTn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event ShowAllBTn click_sound_play");
              ContextMarshaller.Marshal(Game, () => _showAllBTn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
              _showAllBTn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void ShowAllBTn_click_sound_default()
        {
            Log.Info("Sending event ShowAllBTn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _showAllBTn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void ShowAllBTn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event ShowAllBTn click_sound_default");
              ContextMarshaller.Marshal(Game, () => _showAllBTn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
              _showAllBTn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// The string sent is "inviteController_hide", which starts with the node name. This is why
        /// the method name holds "inviteController" twice.
        /// </summary>
        public void inviteController_inviteController_hide()
        {
            Log.Info("Sending event inviteController inviteController_hide");
            ContextMarshaller.MarshalAsync(Game, () => _inviteController.StateMachine.SendEvent(new ParamEvent<string>("inviteController_hide")));
        }

        public void inviteController_inviteController_hide_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event inviteController inviteController_hide");
              ContextMarshaller.Marshal(Game, () => _inviteController.StateMachine.SendEvent(new ParamEvent<string>("inviteController_hide")));
            } else {
              _inviteController.StateMachine.SendEvent(new ParamEvent<string>("inviteController_hide"));
            }
        }

        /// <summary>
        /// Sends "inviteController_show" to the _inviteController machine, the counterpart of the
        /// hide method above.
        /// </summary>
        public void inviteController_inviteController_show()
        {
            Log.Info("Sending event inviteController inviteController_show");
            ContextMarshaller.MarshalAsync(Game, () => _inviteController.StateMachine.SendEvent(new ParamEvent<string>("inviteController_show")));
        }

        public void inviteController_inviteController_show_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event inviteController inviteController_show");
              ContextMarshaller.Marshal(Game, () => _inviteController.StateMachine.SendEvent(new ParamEvent<string>("inviteController_show")));
            } else {
              _inviteController.StateMachine.SendEvent(new ParamEvent<string>("inviteController_show"));
            }
        }

        /// <summary>
        /// inviteFeedBtn methods keep the lowercase name of the tree node and event, but their
        /// target is the _inviteFeedBtn field found under _inviteController.
        /// </summary>
        public void inviteFeedBtn_click_sound_play()
        {
            Log.Info("Sending event inviteFeedBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _inviteFeedBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void inviteFeedBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event inviteFeedBtn click_sound_play");
              ContextMarshaller.Marshal(Game, () => _inviteFeedBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
              _inviteFeedBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void inviteFeedBtn_click_sound_default()
        {
            Log.Info("Sending event inviteFeedBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _inviteFeedBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void inviteFeedBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event inviteFeedBtn click_sound_default");
              ContextMarshaller.Marshal(Game, () => _inviteFeedBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
              _inviteFeedBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Sends "dis" to the support button's machine. "dis" and "up" are the two non-sound
        /// strings this class sends to SupportBtn, CollectBtn and RetryBtn.
        /// </summary>
        public void SupportBtn_dis()
        {
            Log.Info("Sending event SupportBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void SupportBtn_dis_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event SupportBtn dis");
              ContextMarshaller.Marshal(Game, () => _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
              _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        public void SupportBtn_up()
        {
            Log.Info("Sending event SupportBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void SupportBtn_up_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event SupportBtn up");
              ContextMarshaller.Marshal(Game, () => _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
              _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sound events for the support button, identical in form to the other buttons' sound
        /// pairs.
        /// </summary>
        public void SupportBtn_click_sound_play()
        {
            Log.Info("Sending event SupportBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void SupportBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event SupportBtn click_sound_play");
              ContextMarshaller.Marshal(Game, () => _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
              _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void SupportBtn_click_sound_default()
        {
            Log.Info("Sending event SupportBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void SupportBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event SupportBtn click_sound_default");
              ContextMarshaller.Marshal(Game, () => _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
              _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// The ButtonStates_* methods send "fconnect", "fconnect_no_collect", "timer" or "collect"
        /// to _buttonStates, the parent under which _timer, _collectBtn and _fConnectBtn were
        /// found.
        /// </summary>
        public void ButtonStates_fconnect()
        {
            Log.Info("Sending event ButtonStates fconnect");
            ContextMarshaller.MarshalAsync(Game, () => _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("fconnect")));
        }

        public void ButtonStates_fconnect_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event ButtonStates fconnect");
              ContextMarshaller.Marshal(Game, () => _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("fconnect")));
            } else {
              _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("fconnect"));
            }
        }

        public void ButtonStates_fconnect_no_collect()
        {
            Log.Info("Sending event ButtonStates fconnect_no_collect");
            ContextMarshaller.MarshalAsync(Game, () => _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("fconnect_no_collect")));
        }

        public void ButtonStates_fconnect_no_collect_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event ButtonStates fconnect_no_collect");
              ContextMarshaller.Marshal(Game, () => _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("fconnect_no_collect")));
            } else {
              _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("fconnect_no_collect"));
            }
        }

        /// <summary>
        /// This sends the string "timer" to the _buttonStates machine. It does not touch the _timer
        /// text node or its text.
        /// </summary>
        public void ButtonStates_timer()
        {
            Log.Info("Sending event ButtonStates timer");
            ContextMarshaller.MarshalAsync(Game, () => _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("timer")));
        }

        public void ButtonStates_timer_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event ButtonStates timer");
              ContextMarshaller.Marshal(Game, () => _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("timer")));
            } else {
              _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("timer"));
            }
        }

        public void ButtonStates_collect()
        {
            Log.Info("Sending event ButtonStates collect");
            ContextMarshaller.MarshalAsync(Game, () => _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("collect")));
        }

        public void ButtonStates_collect_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event ButtonStates collect");
              ContextMarshaller.Marshal(Game, () => _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("collect")));
            } else {
              _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("collect"));
            }
        }

        /// <summary>
        /// Sends "dis" to the collect button's own machine, separately from ButtonStates_collect,
        /// which targets the parent node.
        /// </summary>
        public void CollectBtn_dis()
        {
            Log.Info("Sending event CollectBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void CollectBtn_dis_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event CollectBtn dis");
              ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
              _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends "up" to _collectBtn. The async and Sync variants send the same string and differ
        /// only in marshalling and logging.
        /// </summary>
        public void CollectBtn_up()
        {
            Log.Info("Sending event CollectBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CollectBtn_up_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event CollectBtn up");
              ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
              _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void CollectBtn_click_sound_play()
        {
            Log.Info("Sending event CollectBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CollectBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event CollectBtn click_sound_play");
              ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
              _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void CollectBtn_click_sound_default()
        {
            Log.Info("Sending event CollectBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CollectBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event CollectBtn click_sound_default");
              ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
              _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// FConnectBtn has only the two sound events. Its other visual states are reached through
        /// the ButtonStates_fconnect methods on its parent.
        /// </summary>
        public void FConnectBtn_click_sound_play()
        {
            Log.Info("Sending event FConnectBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _fConnectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void FConnectBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event FConnectBtn click_sound_play");
              ContextMarshaller.Marshal(Game, () => _fConnectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
              _fConnectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void FConnectBtn_click_sound_default()
        {
            Log.Info("Sending event FConnectBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _fConnectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void FConnectBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event FConnectBtn click_sound_default");
              ContextMarshaller.Marshal(Game, () => _fConnectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
              _fConnectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Sends "dis" to _retryBtn, which was found under _modes rather than _buttonStates.
        /// </summary>
        public void RetryBtn_dis()
        {
            Log.Info("Sending event RetryBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void RetryBtn_dis_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event RetryBtn dis");
              ContextMarshaller.Marshal(Game, () => _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
              _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        public void RetryBtn_up()
        {
            Log.Info("Sending event RetryBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void RetryBtn_up_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event RetryBtn up");
              ContextMarshaller.Marshal(Game, () => _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
              _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sound events for the retry button, following the same async and Sync shape as all the
        /// pairs above.
        /// </summary>
        public void RetryBtn_click_sound_play()
        {
            Log.Info("Sending event RetryBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void RetryBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event RetryBtn click_sound_play");
              ContextMarshaller.Marshal(Game, () => _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
              _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void RetryBtn_click_sound_default()
        {
            Log.Info("Sending event RetryBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// This is the last _Sync method. As in every other one, marshal false bypasses
        /// ContextMarshaller and logging entirely.
        /// </summary>
        public void RetryBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal) {
              Log.Info("Sending event RetryBtn click_sound_default");
              ContextMarshaller.Marshal(Game, () => _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
              _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Subscribed to _closeBtn.Clicked in InitializeComponent. It logs, then raises
        /// CloseBtnClicked if anything is subscribed; with no subscribers, the click is only
        /// logged. Because it is protected virtual, a subclass can react here, but an override that
        /// does not call base stops the public event from being raised.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Same pattern for the inbox button: a log line, then InboxBtnClicked if any subscriber is
        /// attached.
        /// </summary>
        protected virtual void OnInboxBtnClicked()
        {
            Log.Info("InboxBtnClicked");
            if (InboxBtnClicked != null)
            {
                InboxBtnClicked();
            }
        }

        protected virtual void OnSendGiftsBtnClicked()
        {
            Log.Info("SendGiftsBtnClicked");
            if (SendGiftsBtnClicked != null)
            {
                SendGiftsBtnClicked();
            }
        }

        /// <summary>
        /// Raises ShowAllBTnClicked. The button's own state changes, such as "btn_hide", are not
        /// sent from here and must be triggered by the caller.
        /// </summary>
        protected virtual void OnShowAllBTnClicked()
        {
            Log.Info("ShowAllBTnClicked");
            if (ShowAllBTnClicked != null)
            {
                ShowAllBTnClicked();
            }
        }

        /// <summary>
        /// The handler name also keeps the lowercase spelling: OninviteFeedBtnClicked raises
        /// inviteFeedBtnClicked.
        /// </summary>
        protected virtual void OninviteFeedBtnClicked()
        {
            Log.Info("inviteFeedBtnClicked");
            if (inviteFeedBtnClicked != null)
            {
                inviteFeedBtnClicked();
            }
        }

        protected virtual void OnSupportBtnClicked()
        {
            Log.Info("SupportBtnClicked");
            if (SupportBtnClicked != null)
            {
                SupportBtnClicked();
            }
        }

        /// <summary>
        /// Raises CollectBtnClicked. Whether a click reaches here while the button is in its "dis"
        /// state depends on ButtonNode, not on this class.
        /// </summary>
        protected virtual void OnCollectBtnClicked()
        {
            Log.Info("CollectBtnClicked");
            if (CollectBtnClicked != null)
            {
                CollectBtnClicked();
            }
        }

        protected virtual void OnFConnectBtnClicked()
        {
            Log.Info("FConnectBtnClicked");
            if (FConnectBtnClicked != null)
            {
                FConnectBtnClicked();
            }
        }

        /// <summary>
        /// This is the last click forwarder. It raises RetryBtnClicked, following the same
        /// null-check-then-invoke pattern as the eight before it.
        /// </summary>
        protected virtual void OnRetryBtnClicked()
        {
            Log.Info("RetryBtnClicked");
            if (RetryBtnClicked != null)
            {
                RetryBtnClicked();
            }
        }


        /// <summary>
        /// Removes the nine click handlers and then disposes the base. The removal runs whatever
        /// the value of disposing is. Each field is checked for null first, so an unassigned button
        /// field does not throw here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_inboxBtn != null) _inboxBtn.Clicked -= OnInboxBtnClicked;
            if (_sendGiftsBtn != null) _sendGiftsBtn.Clicked -= OnSendGiftsBtnClicked;
            if (_showAllBTn != null) _showAllBTn.Clicked -= OnShowAllBTnClicked;
            if (_inviteFeedBtn != null) _inviteFeedBtn.Clicked -= OninviteFeedBtnClicked;
            if (_supportBtn != null) _supportBtn.Clicked -= OnSupportBtnClicked;
            if (_collectBtn != null) _collectBtn.Clicked -= OnCollectBtnClicked;
            if (_fConnectBtn != null) _fConnectBtn.Clicked -= OnFConnectBtnClicked;
            if (_retryBtn != null) _retryBtn.Clicked -= OnRetryBtnClicked;
            
            // The base is disposed only after every handler has been removed from the buttons.
            base.Dispose(disposing);
        }
    }
}
