/*
 * Wraps an already loaded scene node tree as a view. The constructor copies the root's bounds,
 * attaches the root as a child and then looks up five named descendants, failing with
 * ViewVerificationException if any is missing. Clicks on the two buttons pass through overridable
 * handlers to public events, and Dispose detaches those handlers. The remaining public methods
 * send fixed string events to the state machines of the title and chip nodes, through
 * Game.MarshalAsync, through Game.Marshal, or directly when the Sync variant is given marshal
 * false.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
    public class FantasticRaceItemsInboxDailyCompensationViewBase : Node
    {
        /// <summary>
        /// Holds the root passed to the constructor; the other node fields are descendants of it
        /// found by name.
        /// </summary>
        protected Node _root;
        protected BitmapTextNode _amount;
        protected ButtonNode _okBtn;
        protected Node _titleController;
        protected Node _chip_type;
        protected ButtonNode _infoBtn;
        
        public Node SceneRoot => _root;
        public BitmapTextNode Amount => _amount;
        public ButtonNode OkBtn => _okBtn;
        public Node TitleController => _titleController;
        public Node Chip_type => _chip_type;
        public ButtonNode InfoBtn => _infoBtn;

        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;
        
        /// <summary>
        /// One static logger is shared by every instance of this view.
        /// </summary>
        static private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceItemsInboxDailyCompensationViewBase");
        
        /// <summary>
        /// The root supplies Game and ContentManager to the base constructor, so a null root throws
        /// NullReferenceException before any other step runs.
        /// </summary>
        public FantasticRaceItemsInboxDailyCompensationViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            
            BoundingRect = root.BoundingRect;
            AddChild(root);
            
            // Lookups run only after the root has been added as a child, so the named nodes are
            // found in the tree this view now owns.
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
        /// Each field is checked right after its BfSearch, so the first missing name throws and the
        /// fields after it stay null. The Clicked handlers are subscribed only after all five
        /// lookups succeed, so a failed lookup leaves no subscription on either button.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if(_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if(_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _titleController = _root.BfSearch<Node>("titleController");
            if(_titleController == null) throw new ViewVerificationException("Can not find field _titleController");
            _chip_type = _root.BfSearch<Node>("chip_type");
            if(_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if(_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
            
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }
        
        /// <summary>
        /// The send is handed to Game.MarshalAsync as a lambda, and _titleController is read when
        /// that lambda runs.
        /// </summary>
        public void titleController_titleController_title_1()
        {
            Log.Info("Sending event titleController titleController_title_1");
            
            Game.MarshalAsync(() => _titleController.StateMachine.SendEvent(new ParamEvent<string>("titleController_title_1")));
        }

        /// <summary>
        /// With marshal true this logs and passes the send to Game.Marshal; with marshal false it
        /// writes no log entry and calls SendEvent on the calling thread.
        /// </summary>
        public void titleController_titleController_title_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event titleController titleController_title_1");
                    
                Game.Marshal(() => _titleController.StateMachine.SendEvent(new ParamEvent<string>("titleController_title_1")));
            }
            else
            {
                _titleController.StateMachine.SendEvent(new ParamEvent<string>("titleController_title_1"));
            }
        }

        public void titleController_titleController_title_0()
        {
            Log.Info("Sending event titleController titleController_title_0");
            
            Game.MarshalAsync(() => _titleController.StateMachine.SendEvent(new ParamEvent<string>("titleController_title_0")));
        }

        public void titleController_titleController_title_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event titleController titleController_title_0");
                    
                Game.Marshal(() => _titleController.StateMachine.SendEvent(new ParamEvent<string>("titleController_title_0")));
            }
            else
            {
                _titleController.StateMachine.SendEvent(new ParamEvent<string>("titleController_title_0"));
            }
        }

        /// <summary>
        /// Chip methods send only the suffix, such as CHIP_3, while the title methods send the full
        /// titleController_title_N string.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");
            
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }

        /// <summary>
        /// Same flag rules as the title Sync methods: false skips both the log entry and
        /// Game.Marshal.
        /// </summary>
        public void chip_type_CHIP_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_3");
                    
                Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            }
        }

        public void chip_type_CHIP_2()
        {
            Log.Info("Sending event chip_type CHIP_2");
            
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
        }

        public void chip_type_CHIP_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_2");
                    
                Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
            }
        }

        public void chip_type_CHIP_5()
        {
            Log.Info("Sending event chip_type CHIP_5");
            
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
        }

        public void chip_type_CHIP_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_5");
                    
                Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
            }
        }

        public void chip_type_CHIP_4()
        {
            Log.Info("Sending event chip_type CHIP_4");
            
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
        }

        public void chip_type_CHIP_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_4");
                    
                Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
            }
        }

        public void chip_type_CHIP_1()
        {
            Log.Info("Sending event chip_type CHIP_1");
            
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
        }

        public void chip_type_CHIP_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_1");
                    
                Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            }
        }

        /// <summary>
        /// An override that does not call this base method stops OkBtnClicked from being raised.
        /// When no handler is subscribed, the null-conditional call does nothing.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            
            OkBtnClicked?.Invoke();
        }

        /// <summary>
        /// Follows the same pattern as OnOkBtnClicked, for the info button.
        /// </summary>
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");
            
            InfoBtnClicked?.Invoke();
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            // The null checks cover button fields that were never assigned.
            if(_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if(_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
            
            base.Dispose(disposing);
        }
    }
}
