/*
 * Wraps a loaded scene node tree for the challenge win view, finding its named child nodes at
 * construction and exposing them as read-only properties. The constructor adopts the given root as
 * a child. InitializeComponent then looks each node up by name and wires the three clickable
 * controls to handlers that re-raise their clicks as public Action events. Paired methods send
 * fixed string events to the state machines of those nodes, either through ContextMarshaller with
 * the Game or directly. Dispose detaches the click handlers that InitializeComponent attached.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Utils;
using Pulse.Events;
using Pulse.Components;
using Solrivex.Common.View;
using MetroLog;


namespace Solrivex.Features.Challenges.BaseViews
{
    public class ChallengeChallengeWinViewBase : Node
    {
        /// <summary>
        /// The logger category is a fixed string, so messages from these base methods use this name
        /// even when the instance is a subclass.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChallengeChallengeWinViewBase");

        /// <summary>
        /// Each field is assigned once in InitializeComponent and is non-null after a successful
        /// construction, since any missing node throws. The fields are protected so subclasses can
        /// reach them, and the public properties below only read them.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected Node _winController;
        protected BitmapTextNode _boosterCount;
        protected Node _boosterHolder;
        protected BitmapTextNode _prizeText;
        protected ButtonNode _closeBtn;
        protected CheckBoxNode _shareCheckbox;
        protected ButtonNode _collectSubscribedPopupBtn;
        protected Node _newChallengeTextStates;

        public Node SceneRoot { get{ return _root; } }
        public Node Modes { get{ return _modes; } }
        public Node WinController { get{ return _winController; } }
        public BitmapTextNode BoosterCount { get{ return _boosterCount; } }
        public Node BoosterHolder { get{ return _boosterHolder; } }
        public BitmapTextNode PrizeText { get{ return _prizeText; } }
        public ButtonNode CloseBtn { get{ return _closeBtn; } }
        public CheckBoxNode ShareCheckbox { get{ return _shareCheckbox; } }
        public ButtonNode CollectSubscribedPopupBtn { get{ return _collectSubscribedPopupBtn; } }
        public Node NewChallengeTextStates { get{ return _newChallengeTextStates; } }

        /// <summary>
        /// Each event carries no arguments and is raised only from its matching On...Clicked
        /// handler, after the control's own Clicked fires.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action ShareCheckboxClicked;
        public event Action CollectSubscribedPopupBtnClicked;

        /// <summary>
        /// Takes Game and ContentManager from root for the base Node and copies root's BoundingRect
        /// so this wrapper covers the same area. It then adds root as a child before the lookups
        /// run. A null root fails at root.Game before the base constructor runs, and a missing
        /// named node makes construction throw ViewVerificationException.
        /// </summary>
        public ChallengeChallengeWinViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);

            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line on top of the base Node behaviour.
        /// </summary>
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
        /// Lookup order matters because _winController is searched under _modes, and boosterCount,
        /// boosterHolder and PrizeText are searched under _winController, so each parent must be
        /// found first. The other nodes are searched under _modes. Each null result throws at once,
        /// and the three Clicked subscriptions come last, so a failed lookup leaves no handler
        /// attached.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes"); if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _winController = _modes.BfSearch<Node>("winController"); if(_winController == null) throw new ViewVerificationException("Can not find field _winController");
            _boosterCount = _winController.BfSearch<BitmapTextNode>("boosterCount"); if(_boosterCount == null) throw new ViewVerificationException("Can not find field _boosterCount");
            _boosterHolder = _winController.BfSearch<Node>("boosterHolder"); if(_boosterHolder == null) throw new ViewVerificationException("Can not find field _boosterHolder");
            _prizeText = _winController.BfSearch<BitmapTextNode>("PrizeText"); if(_prizeText == null) throw new ViewVerificationException("Can not find field _prizeText");
            _closeBtn = _modes.BfSearch<ButtonNode>("CloseBtn"); if(_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _shareCheckbox = _modes.BfSearch<CheckBoxNode>("ShareCheckbox"); if(_shareCheckbox == null) throw new ViewVerificationException("Can not find field _shareCheckbox");
            _collectSubscribedPopupBtn = _modes.BfSearch<ButtonNode>("CollectSubscribedPopupBtn"); if(_collectSubscribedPopupBtn == null) throw new ViewVerificationException("Can not find field _collectSubscribedPopupBtn");
            _newChallengeTextStates = _modes.BfSearch<Node>("newChallengeTextStates"); if(_newChallengeTextStates == null) throw new ViewVerificationException("Can not find field _newChallengeTextStates");
            _closeBtn.Clicked += OnCloseBtnClicked;
            _shareCheckbox.Clicked += OnShareCheckboxClicked;
            _collectSubscribedPopupBtn.Clicked += OnCollectSubscribedPopupBtnClicked;
        }

    #region StateMachine methods
        /// <summary>
        /// Sends "one_booster" to the winController state machine by handing the send to
        /// ContextMarshaller.MarshalAsync with the Game. The log line is written on the calling
        /// side, before the hand-off.
        /// </summary>
        public void winController_one_booster()
        {
            Log.Info("Sending event winController one_booster");
            ContextMarshaller.MarshalAsync(Game, () => 
            {
                _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster"));
            });
        }
        /// <summary>
        /// With marshal true, logs and runs the send through ContextMarshaller.Marshal rather than
        /// MarshalAsync. With marshal false, calls SendEvent directly on the caller's thread and
        /// writes no log line. Every _Sync method below has this same shape.
        /// </summary>
        public void winController_one_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winController one_booster");
                ContextMarshaller.Marshal(Game, () => 
                {
                    _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster"));
                });
            }
            else
            {
                _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster"));
            }
        }
        /// <summary>
        /// Same as winController_one_booster but sends the "regular" event. Every non-Sync method
        /// in this region goes through MarshalAsync.
        /// </summary>
        public void winController_regular()
        {
            Log.Info("Sending event winController regular");
            ContextMarshaller.MarshalAsync(Game, () => 
            {
                _winController.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            });
        }
        public void winController_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winController regular");
                ContextMarshaller.Marshal(Game, () => 
                {
                    _winController.StateMachine.SendEvent(new ParamEvent<string>("regular"));
                });
            }
            else
            {
                _winController.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }
        /// <summary>
        /// The click sound events go to the CloseBtn node's own StateMachine and are separate from
        /// the Clicked handler wiring done in InitializeComponent.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => 
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            });
        }
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => 
                {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
                });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => 
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            });
        }
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => 
                {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
                });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// "up" and "hide" go to the ShareCheckbox state machine. These methods only send events
        /// and leave the Clicked subscription untouched.
        /// </summary>
        public void ShareCheckbox_up()
        {
            Log.Info("Sending event ShareCheckbox up");
            ContextMarshaller.MarshalAsync(Game, () => 
            {
                _shareCheckbox.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }
        public void ShareCheckbox_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareCheckbox up");
                ContextMarshaller.Marshal(Game, () => 
                {
                    _shareCheckbox.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            }
            else
            {
                _shareCheckbox.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        public void ShareCheckbox_hide()
        {
            Log.Info("Sending event ShareCheckbox hide");
            ContextMarshaller.MarshalAsync(Game, () => 
            {
                _shareCheckbox.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }
        public void ShareCheckbox_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareCheckbox hide");
                ContextMarshaller.Marshal(Game, () => 
                {
                    _shareCheckbox.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
            }
            else
            {
                _shareCheckbox.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Same click sound pair as CloseBtn, aimed at the CollectSubscribedPopupBtn state machine
        /// instead.
        /// </summary>
        public void CollectSubscribedPopupBtn_click_sound_play()
        {
            Log.Info("Sending event CollectSubscribedPopupBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => 
            {
                _collectSubscribedPopupBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            });
        }
        public void CollectSubscribedPopupBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CollectSubscribedPopupBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => 
                {
                    _collectSubscribedPopupBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
                });
            }
            else
            {
                _collectSubscribedPopupBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        public void CollectSubscribedPopupBtn_click_sound_default()
        {
            Log.Info("Sending event CollectSubscribedPopupBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => 
            {
                _collectSubscribedPopupBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            });
        }
        public void CollectSubscribedPopupBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CollectSubscribedPopupBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => 
                {
                    _collectSubscribedPopupBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
                });
            }
            else
            {
                _collectSubscribedPopupBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// text_hide and text_show go to the newChallengeTextStates node, which was found under
        /// Modes.
        /// </summary>
        public void newChallengeTextStates_text_hide()
        {
            Log.Info("Sending event newChallengeTextStates text_hide");
            ContextMarshaller.MarshalAsync(Game, () => 
            {
                _newChallengeTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide"));
            });
        }
        public void newChallengeTextStates_text_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event newChallengeTextStates text_hide");
                ContextMarshaller.Marshal(Game, () => 
                {
                    _newChallengeTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide"));
                });
            }
            else
            {
                _newChallengeTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide"));
            }
        }
        public void newChallengeTextStates_text_show()
        {
            Log.Info("Sending event newChallengeTextStates text_show");
            ContextMarshaller.MarshalAsync(Game, () => 
            {
                _newChallengeTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_show"));
            });
        }
        public void newChallengeTextStates_text_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event newChallengeTextStates text_show");
                ContextMarshaller.Marshal(Game, () => 
                {
                    _newChallengeTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_show"));
                });
            }
            else
            {
                _newChallengeTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_show"));
            }
        }
    #endregion

    #region External events handlers
        /// <summary>
        /// The null check avoids a NullReferenceException when nothing has subscribed. The method
        /// is virtual so a subclass can react to clicks, but an override that doesn't call base
        /// stops the public event from being raised.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (null != CloseBtnClicked)
            {
                CloseBtnClicked();
            }
        }
        protected virtual void OnShareCheckboxClicked()
        {
            Log.Info("ShareCheckboxClicked");
            if (null != ShareCheckboxClicked)
            {
                ShareCheckboxClicked();
            }
        }
        protected virtual void OnCollectSubscribedPopupBtnClicked()
        {
            Log.Info("CollectSubscribedPopupBtnClicked");
            if (null != CollectSubscribedPopupBtnClicked)
            {
                CollectSubscribedPopupBtnClicked();
            }
        }
    #endregion

        /// <summary>
        /// A field may be null if InitializeComponent never reached it, so each unsubscription is
        /// guarded. Handlers are removed before base.Dispose so the controls no longer call back
        /// into this view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (null != _closeBtn) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (null != _shareCheckbox) _shareCheckbox.Clicked -= OnShareCheckboxClicked;
            if (null != _collectSubscribedPopupBtn) _collectSubscribedPopupBtn.Clicked -= OnCollectSubscribedPopupBtnClicked;
            base.Dispose(disposing);
        }
    }
}
