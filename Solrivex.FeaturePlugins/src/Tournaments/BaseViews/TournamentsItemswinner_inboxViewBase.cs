/*
 * Wraps an existing scene-node tree as a view: the constructor adds the given root as a child and
 * InitializeComponent finds each named button, state node and text node under it, throwing
 * ViewVerificationException as soon as one is missing. The found nodes are exposed through
 * read-only properties. Paired methods send a fixed string event to one node's state machine,
 * either queued through ContextMarshaller.MarshalAsync or run through ContextMarshaller.Marshal or
 * directly. Clicks on the close, OK and info buttons pass through protected virtual handlers to
 * public events, and Dispose removes those three subscriptions.
 */
#pragma warning disable 109, 114, 219, 429, 168, 162
namespace Solrivex.FeaturePlugins.Tournaments.BaseViews {
    /// <summary>
    /// Holds no state of its own beyond node references found once at construction. Callers drive
    /// it only by sending state-machine events and by listening to the three click events, so a
    /// subclass adds behaviour by overriding the On...Clicked handlers or by calling the send
    /// methods.
    /// </summary>
    public class TournamentsItemswinner_inboxViewBase : global::Pulse.Scene.Node {
        /// <summary>
        /// Set first in InitializeComponent, and every other lookup starts from it or from a node
        /// found under it, so it must be the same node the constructor added as a child.
        /// </summary>
        protected global::Pulse.Scene.Node _root;
        protected global::Pulse.Scene.ButtonNode _closeBtn;
        protected global::Pulse.Scene.ButtonNode _okBtn;
        protected global::Pulse.Scene.Node _userPlaceStates;
        /// <summary>
        /// Parent scope for the four giftTextStates_N nodes and the four giftHolder_N nodes, which
        /// are searched from here rather than from _root. It must therefore be found before any of
        /// them.
        /// </summary>
        protected global::Pulse.Scene.Node _giftStates;
        /// <summary>
        /// Each giftTextStates_N node and the giftAmount text found beneath it form a pair. Index N
        /// matches the suffix of the node name searched for, so _giftTextStates_3 holds the node
        /// named giftTextStates_3.
        /// </summary>
        protected global::Pulse.Scene.Node _giftTextStates_3;
        /// <summary>
        /// Found by searching from _giftTextStates_3, not from the root, because all four text
        /// states use the same child name giftAmount. Starting from the parent keeps the four
        /// lookups on their own subtrees.
        /// </summary>
        protected global::Pulse.Scene.BitmapTextNode _giftTextStates_3giftAmount;
        protected global::Pulse.Scene.Node _giftTextStates_2;
        protected global::Pulse.Scene.BitmapTextNode _giftTextStates_2giftAmount;
        protected global::Pulse.Scene.Node _giftTextStates_1;
        protected global::Pulse.Scene.BitmapTextNode _giftTextStates_1giftAmount;
        protected global::Pulse.Scene.Node _giftTextStates_0;
        protected global::Pulse.Scene.BitmapTextNode _giftTextStates_0giftAmount;
        /// <summary>
        /// The four holder nodes have no events or handlers here. They are only found, checked for
        /// null and exposed, so any content placed in them is managed by callers.
        /// </summary>
        protected global::Pulse.Scene.Node _giftHolder_0;
        protected global::Pulse.Scene.Node _giftHolder_1;
        protected global::Pulse.Scene.Node _giftHolder_2;
        protected global::Pulse.Scene.Node _giftHolder_3;
        protected global::Pulse.Scene.ButtonNode _infoBtn;

        /// <summary>
        /// Returns the node passed to the constructor, which is also a child of this view. Changes
        /// made through it affect what this view shows.
        /// </summary>
        public global::Pulse.Scene.Node SceneRoot {
            get { return _root; }
        }

        public global::Pulse.Scene.ButtonNode CloseBtn {
            get { return _closeBtn; }
        }

        public global::Pulse.Scene.ButtonNode OkBtn {
            get { return _okBtn; }
        }

        public global::Pulse.Scene.Node UserPlaceStates {
            get { return _userPlaceStates; }
        }

        public global::Pulse.Scene.Node GiftStates {
            get { return _giftStates; }
        }

        public global::Pulse.Scene.Node GiftTextStates_3 {
            get { return _giftTextStates_3; }
        }

        public global::Pulse.Scene.BitmapTextNode GiftTextStates_3giftAmount {
            get { return _giftTextStates_3giftAmount; }
        }

        public global::Pulse.Scene.Node GiftTextStates_2 {
            get { return _giftTextStates_2; }
        }

        public global::Pulse.Scene.BitmapTextNode GiftTextStates_2giftAmount {
            get { return _giftTextStates_2giftAmount; }
        }

        public global::Pulse.Scene.Node GiftTextStates_1 {
            get { return _giftTextStates_1; }
        }

        public global::Pulse.Scene.BitmapTextNode GiftTextStates_1giftAmount {
            get { return _giftTextStates_1giftAmount; }
        }

        public global::Pulse.Scene.Node GiftTextStates_0 {
            get { return _giftTextStates_0; }
        }

        public global::Pulse.Scene.BitmapTextNode GiftTextStates_0giftAmount {
            get { return _giftTextStates_0giftAmount; }
        }

        public global::Pulse.Scene.Node GiftHolder_0 {
            get { return _giftHolder_0; }
        }

        public global::Pulse.Scene.Node GiftHolder_1 {
            get { return _giftHolder_1; }
        }

        public global::Pulse.Scene.Node GiftHolder_2 {
            get { return _giftHolder_2; }
        }

        public global::Pulse.Scene.Node GiftHolder_3 {
            get { return _giftHolder_3; }
        }

        public global::Pulse.Scene.ButtonNode InfoBtn {
            get { return _infoBtn; }
        }

        /// <summary>
        /// Raised only from OnCloseBtnClicked. The same pattern applies to OkBtnClicked and
        /// InfoBtnClicked: if no one has subscribed, a click is just logged and nothing else
        /// happens.
        /// </summary>
        public event System.Action CloseBtnClicked;

        public event System.Action OkBtnClicked;

        public event System.Action InfoBtnClicked;

        /// <summary>
        /// Reads Game and ContentManager from root for the base constructor, so a null root fails
        /// there before anything is logged. BoundingRect is copied from root before root is added
        /// as a child, and lookups run only after AddChild. If a required node is missing,
        /// InitializeComponent throws out of the constructor and the instance is never returned to
        /// the caller.
        /// </summary>
        public TournamentsItemswinner_inboxViewBase(global::Pulse.Scene.Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line around the base behaviour. Any extra setup belongs after
        /// base.OnInitialize().
        /// </summary>
        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize: a trace line, then the base behaviour. Click subscriptions are not
        /// removed here; they are removed in Dispose.
        /// </summary>
        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Looks up fourteen named nodes in a fixed order: parents before children, because
        /// _giftStates and each giftTextStates_N are dereferenced to search their own subtrees.
        /// Each result is null-checked and throws ViewVerificationException naming the field, so a
        /// renamed or missing node in the scene stops construction at the first gap. Click handlers
        /// are attached only after all lookups succeed. A failed lookup therefore leaves no
        /// subscription behind, but fields set before the failure stay assigned.
        /// </summary>
        private void InitializeComponent(global::Pulse.Scene.Node root) {
            _root = root;
            _closeBtn = _root.BfSearch<global::Pulse.Scene.ButtonNode>("CloseBtn");
            if(_closeBtn == null)
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            _okBtn = _root.BfSearch<global::Pulse.Scene.ButtonNode>("OkBtn");
            if(_okBtn == null)
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn");
            _userPlaceStates = _root.BfSearch<global::Pulse.Scene.Node>("userPlaceStates");
            if(_userPlaceStates == null)
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _userPlaceStates");
            _giftStates = _root.BfSearch<global::Pulse.Scene.Node>("giftStates");
            if(_giftStates == null)
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _giftStates");
            _giftTextStates_3 = _giftStates.BfSearch<global::Pulse.Scene.Node>("giftTextStates_3");
            if(_giftTextStates_3 == null)
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _giftTextStates_3");
            _giftTextStates_3giftAmount = _giftTextStates_3.BfSearch<global::Pulse.Scene.BitmapTextNode>("giftAmount");
            if(_giftTextStates_3giftAmount == null)
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _giftTextStates_3giftAmount");
            _giftTextStates_2 = _giftStates.BfSearch<global::Pulse.Scene.Node>("giftTextStates_2");
            if(_giftTextStates_2 == null)
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _giftTextStates_2");
            _giftTextStates_2giftAmount = _giftTextStates_2.BfSearch<global::Pulse.Scene.BitmapTextNode>("giftAmount");
            if(_giftTextStates_2giftAmount == null)
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _giftTextStates_2giftAmount");
            _giftTextStates_1 = _giftStates.BfSearch<global::Pulse.Scene.Node>("giftTextStates_1");
            if(_giftTextStates_1 == null)
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _giftTextStates_1");
            _giftTextStates_1giftAmount = _giftTextStates_1.BfSearch<global::Pulse.Scene.BitmapTextNode>("giftAmount");
            if(_giftTextStates_1giftAmount == null)
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _giftTextStates_1giftAmount");
            _giftTextStates_0 = _giftStates.BfSearch<global::Pulse.Scene.Node>("giftTextStates_0");
            if(_giftTextStates_0 == null)
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _giftTextStates_0");
            _giftTextStates_0giftAmount = _giftTextStates_0.BfSearch<global::Pulse.Scene.BitmapTextNode>("giftAmount");
            if(_giftTextStates_0giftAmount == null)
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _giftTextStates_0giftAmount");
            _giftHolder_0 = _giftStates.BfSearch<global::Pulse.Scene.Node>("giftHolder_0");
            if(_giftHolder_0 == null)
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _giftHolder_0");
            _giftHolder_1 = _giftStates.BfSearch<global::Pulse.Scene.Node>("giftHolder_1");
            if(_giftHolder_1 == null)
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _giftHolder_1");
            _giftHolder_2 = _giftStates.BfSearch<global::Pulse.Scene.Node>("giftHolder_2");
            if(_giftHolder_2 == null)
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _giftHolder_2");
            _giftHolder_3 = _giftStates.BfSearch<global::Pulse.Scene.Node>("giftHolder_3");
            if(_giftHolder_3 == null)
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _giftHolder_3");
            _infoBtn = _root.BfSearch<global::Pulse.Scene.ButtonNode>("InfoBtn");
            if(_infoBtn == null)
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _infoBtn");
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }

        /// <summary>
        /// Logs, then hands a delegate that sends the click_sound_play event to the close button's
        /// state machine to ContextMarshaller.MarshalAsync for Game. Every non-_Sync send method
        /// below follows this shape and differs only in target node and event name.
        /// </summary>
        public void CloseBtn_click_sound_play() {
            Log.Info("Sending event CloseBtn click_sound_play");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, delegate() {
                _closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("click_sound_play"));
            });
        }

        /// <summary>
        /// With marshal true (the default), the send goes through ContextMarshaller.Marshal instead
        /// of MarshalAsync. With marshal false, it calls SendEvent at once on the calling thread
        /// and writes no log line. Every _Sync method below uses this same two-branch shape.
        /// </summary>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event CloseBtn click_sound_play");
                global::Pulse.ContextMarshaller.Marshal(Game, delegate() {
                    _closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("click_sound_play"));
                });
            } else {
                _closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Same queued send as CloseBtn_click_sound_play, with the event name click_sound_default,
        /// to the same close-button state machine.
        /// </summary>
        public void CloseBtn_click_sound_default() {
            Log.Info("Sending event CloseBtn click_sound_default");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, delegate() {
                _closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("click_sound_default"));
            });
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event CloseBtn click_sound_default");
                global::Pulse.ContextMarshaller.Marshal(Game, delegate() {
                    _closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("click_sound_default"));
                });
            } else {
                _closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Sends hide to the close button's state machine. What the button does on that event
        /// depends on its state machine, not on this class.
        /// </summary>
        public void CloseBtn_hide() {
            Log.Info("Sending event CloseBtn hide");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, delegate() {
                _closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hide"));
            });
        }

        public void CloseBtn_hide_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event CloseBtn hide");
                global::Pulse.ContextMarshaller.Marshal(Game, delegate() {
                    _closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hide"));
                });
            } else {
                _closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends up to the close button. It reaches only the state machine; it does not raise
        /// CloseBtnClicked or call OnCloseBtnClicked.
        /// </summary>
        public void CloseBtn_up() {
            Log.Info("Sending event CloseBtn up");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, delegate() {
                _closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("up"));
            });
        }

        public void CloseBtn_up_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event CloseBtn up");
                global::Pulse.ContextMarshaller.Marshal(Game, delegate() {
                    _closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("up"));
                });
            } else {
                _closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The four userPlaceStates methods (place_3, place_2, place_another, place_1) each send
        /// one event name to the same state machine. When two are sent in turn, the later one is
        /// the last event that state machine receives.
        /// </summary>
        public void userPlaceStates_place_3() {
            Log.Info("Sending event userPlaceStates place_3");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, delegate() {
                _userPlaceStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("place_3"));
            });
        }

        public void userPlaceStates_place_3_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event userPlaceStates place_3");
                global::Pulse.ContextMarshaller.Marshal(Game, delegate() {
                    _userPlaceStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("place_3"));
                });
            } else {
                _userPlaceStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("place_3"));
            }
        }

        public void userPlaceStates_place_2() {
            Log.Info("Sending event userPlaceStates place_2");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, delegate() {
                _userPlaceStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("place_2"));
            });
        }

        public void userPlaceStates_place_2_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event userPlaceStates place_2");
                global::Pulse.ContextMarshaller.Marshal(Game, delegate() {
                    _userPlaceStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("place_2"));
                });
            } else {
                _userPlaceStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("place_2"));
            }
        }

        /// <summary>
        /// place_another is the one userPlaceStates event without a number in its name. It is sent
        /// exactly like the numbered ones.
        /// </summary>
        public void userPlaceStates_place_another() {
            Log.Info("Sending event userPlaceStates place_another");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, delegate() {
                _userPlaceStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("place_another"));
            });
        }

        public void userPlaceStates_place_another_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event userPlaceStates place_another");
                global::Pulse.ContextMarshaller.Marshal(Game, delegate() {
                    _userPlaceStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("place_another"));
                });
            } else {
                _userPlaceStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("place_another"));
            }
        }

        public void userPlaceStates_place_1() {
            Log.Info("Sending event userPlaceStates place_1");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, delegate() {
                _userPlaceStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("place_1"));
            });
        }

        public void userPlaceStates_place_1_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event userPlaceStates place_1");
                global::Pulse.ContextMarshaller.Marshal(Game, delegate() {
                    _userPlaceStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("place_1"));
                });
            } else {
                _userPlaceStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("place_1"));
            }
        }

        /// <summary>
        /// The giftStates methods send gifts_4, gifts_3, gifts_2, gifts_1 or gifts_empty to
        /// _giftStates. These events go only to that parent node; the giftTextStates_N children are
        /// driven by their own send methods below.
        /// </summary>
        public void giftStates_gifts_4() {
            Log.Info("Sending event giftStates gifts_4");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, delegate() {
                _giftStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("gifts_4"));
            });
        }

        public void giftStates_gifts_4_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event giftStates gifts_4");
                global::Pulse.ContextMarshaller.Marshal(Game, delegate() {
                    _giftStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("gifts_4"));
                });
            } else {
                _giftStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("gifts_4"));
            }
        }

        public void giftStates_gifts_3() {
            Log.Info("Sending event giftStates gifts_3");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, delegate() {
                _giftStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("gifts_3"));
            });
        }

        public void giftStates_gifts_3_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event giftStates gifts_3");
                global::Pulse.ContextMarshaller.Marshal(Game, delegate() {
                    _giftStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("gifts_3"));
                });
            } else {
                _giftStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("gifts_3"));
            }
        }

        public void giftStates_gifts_2() {
            Log.Info("Sending event giftStates gifts_2");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, delegate() {
                _giftStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("gifts_2"));
            });
        }

        public void giftStates_gifts_2_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event giftStates gifts_2");
                global::Pulse.ContextMarshaller.Marshal(Game, delegate() {
                    _giftStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("gifts_2"));
                });
            } else {
                _giftStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("gifts_2"));
            }
        }

        public void giftStates_gifts_1() {
            Log.Info("Sending event giftStates gifts_1");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, delegate() {
                _giftStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("gifts_1"));
            });
        }

        public void giftStates_gifts_1_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event giftStates gifts_1");
                global::Pulse.ContextMarshaller.Marshal(Game, delegate() {
                    _giftStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("gifts_1"));
                });
            } else {
                _giftStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("gifts_1"));
            }
        }

        /// <summary>
        /// Sends gifts_empty, the fifth giftStates event, in the same way as the numbered ones.
        /// </summary>
        public void giftStates_gifts_empty() {
            Log.Info("Sending event giftStates gifts_empty");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, delegate() {
                _giftStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("gifts_empty"));
            });
        }

        public void giftStates_gifts_empty_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event giftStates gifts_empty");
                global::Pulse.ContextMarshaller.Marshal(Game, delegate() {
                    _giftStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("gifts_empty"));
                });
            } else {
                _giftStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("gifts_empty"));
            }
        }

        /// <summary>
        /// For each giftTextStates_N there are two events, text_itemGift and text_coins. These
        /// methods address only the named state node; the giftAmount text beneath it is exposed
        /// through a property and is not set here.
        /// </summary>
        public void giftTextStates_3_text_itemGift() {
            Log.Info("Sending event giftTextStates_3 text_itemGift");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, delegate() {
                _giftTextStates_3.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("text_itemGift"));
            });
        }

        public void giftTextStates_3_text_itemGift_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event giftTextStates_3 text_itemGift");
                global::Pulse.ContextMarshaller.Marshal(Game, delegate() {
                    _giftTextStates_3.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("text_itemGift"));
                });
            } else {
                _giftTextStates_3.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("text_itemGift"));
            }
        }

        /// <summary>
        /// Same target as giftTextStates_3_text_itemGift, with the event name text_coins.
        /// </summary>
        public void giftTextStates_3_text_coins() {
            Log.Info("Sending event giftTextStates_3 text_coins");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, delegate() {
                _giftTextStates_3.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("text_coins"));
            });
        }

        public void giftTextStates_3_text_coins_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event giftTextStates_3 text_coins");
                global::Pulse.ContextMarshaller.Marshal(Game, delegate() {
                    _giftTextStates_3.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("text_coins"));
                });
            } else {
                _giftTextStates_3.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("text_coins"));
            }
        }

        /// <summary>
        /// Same pair of events as for index 3, sent to _giftTextStates_2.
        /// </summary>
        public void giftTextStates_2_text_itemGift() {
            Log.Info("Sending event giftTextStates_2 text_itemGift");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, delegate() {
                _giftTextStates_2.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("text_itemGift"));
            });
        }

        public void giftTextStates_2_text_itemGift_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event giftTextStates_2 text_itemGift");
                global::Pulse.ContextMarshaller.Marshal(Game, delegate() {
                    _giftTextStates_2.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("text_itemGift"));
                });
            } else {
                _giftTextStates_2.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("text_itemGift"));
            }
        }

        public void giftTextStates_2_text_coins() {
            Log.Info("Sending event giftTextStates_2 text_coins");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, delegate() {
                _giftTextStates_2.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("text_coins"));
            });
        }

        public void giftTextStates_2_text_coins_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event giftTextStates_2 text_coins");
                global::Pulse.ContextMarshaller.Marshal(Game, delegate() {
                    _giftTextStates_2.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("text_coins"));
                });
            } else {
                _giftTextStates_2.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("text_coins"));
            }
        }

        /// <summary>
        /// Same pair of events, sent to _giftTextStates_1.
        /// </summary>
        public void giftTextStates_1_text_itemGift() {
            Log.Info("Sending event giftTextStates_1 text_itemGift");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, delegate() {
                _giftTextStates_1.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("text_itemGift"));
            });
        }

        public void giftTextStates_1_text_itemGift_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event giftTextStates_1 text_itemGift");
                global::Pulse.ContextMarshaller.Marshal(Game, delegate() {
                    _giftTextStates_1.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("text_itemGift"));
                });
            } else {
                _giftTextStates_1.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("text_itemGift"));
            }
        }

        public void giftTextStates_1_text_coins() {
            Log.Info("Sending event giftTextStates_1 text_coins");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, delegate() {
                _giftTextStates_1.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("text_coins"));
            });
        }

        public void giftTextStates_1_text_coins_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event giftTextStates_1 text_coins");
                global::Pulse.ContextMarshaller.Marshal(Game, delegate() {
                    _giftTextStates_1.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("text_coins"));
                });
            } else {
                _giftTextStates_1.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("text_coins"));
            }
        }

        /// <summary>
        /// Same pair of events, sent to _giftTextStates_0. The index in the method name always
        /// matches the field it targets.
        /// </summary>
        public void giftTextStates_0_text_itemGift() {
            Log.Info("Sending event giftTextStates_0 text_itemGift");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, delegate() {
                _giftTextStates_0.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("text_itemGift"));
            });
        }

        public void giftTextStates_0_text_itemGift_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event giftTextStates_0 text_itemGift");
                global::Pulse.ContextMarshaller.Marshal(Game, delegate() {
                    _giftTextStates_0.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("text_itemGift"));
                });
            } else {
                _giftTextStates_0.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("text_itemGift"));
            }
        }

        public void giftTextStates_0_text_coins() {
            Log.Info("Sending event giftTextStates_0 text_coins");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, delegate() {
                _giftTextStates_0.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("text_coins"));
            });
        }

        public void giftTextStates_0_text_coins_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event giftTextStates_0 text_coins");
                global::Pulse.ContextMarshaller.Marshal(Game, delegate() {
                    _giftTextStates_0.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("text_coins"));
                });
            } else {
                _giftTextStates_0.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("text_coins"));
            }
        }

        /// <summary>
        /// Attached to _closeBtn.Clicked in InitializeComponent. It logs, then invokes
        /// CloseBtnClicked only when it has subscribers, which avoids a null delegate call. An
        /// override that skips base will stop the public event from firing.
        /// </summary>
        protected virtual void OnCloseBtnClicked() {
            Log.Info("CloseBtnClicked");
            if(CloseBtnClicked != null) {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Same relay for the OK button: logs, then raises OkBtnClicked if it has subscribers.
        /// </summary>
        protected virtual void OnOkBtnClicked() {
            Log.Info("OkBtnClicked");
            if(OkBtnClicked != null) {
                OkBtnClicked();
            }
        }

        /// <summary>
        /// Same relay for the info button, raising InfoBtnClicked.
        /// </summary>
        protected virtual void OnInfoBtnClicked() {
            Log.Info("InfoBtnClicked");
            if(InfoBtnClicked != null) {
                InfoBtnClicked();
            }
        }

        /// <summary>
        /// Detaches the three click handlers before base disposal, so later clicks no longer reach
        /// this view's events. The null checks cover an instance whose constructor threw before
        /// those fields were set.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            if(_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if(_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if(_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
            base.Dispose(disposing);
        }
        /// <summary>
        /// Static and shared by all instances. It is created when the type is first used, under the
        /// class name as a fixed string.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("TournamentsItemswinner_inboxViewBase");
    }
}
#pragma warning restore 109, 114, 219, 429, 168, 162
