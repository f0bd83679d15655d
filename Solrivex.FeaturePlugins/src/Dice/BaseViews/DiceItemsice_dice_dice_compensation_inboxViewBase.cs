/*
 * Wraps a scene node as a popup view with close, OK and info buttons and an amount label, and
 * exposes them through read-only properties. The constructor adopts the root, finds the four
 * elements by name and routes the three buttons' Clicked to virtual hooks that raise
 * CloseBtnClicked, OkBtnClicked and InfoBtnClicked. Callers drive the close button's state machine
 * through paired methods for the hide, up and two click-sound events. The plain method of each
 * pair queues the event with MarshalAsync, while the _Sync one uses Marshal or, with marshal
 * false, sends it inline. Dispose detaches the three click handlers.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using Pulse.Input;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    /// <summary>
    /// Base view for the compensation inbox popup. It matches the auto-compensation inbox view
    /// except that there is no promo label.
    /// </summary>
    public class DiceItemsice_dice_dice_compensation_inboxViewBase : Node
    {
        /// <summary>
        /// The scene node passed to the constructor, which is also this view's child.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// These are set only by InitializeComponent, which throws instead of leaving a missing
        /// element null.
        /// </summary>
        protected ButtonNode _closeBtn;
        protected BitmapTextNode _amount;
        protected ButtonNode _okBtn;
        protected ButtonNode _infoBtn;

        /// <summary>
        /// The properties return the stored references, so reading them never searches the scene
        /// again.
        /// </summary>
        public Node SceneRoot
        {
            get
            {
                return _root;
            }
        }
        public ButtonNode CloseBtn
        {
            get
            {
                return _closeBtn;
            }
        }
        public BitmapTextNode Amount
        {
            get
            {
                return _amount;
            }
        }
        public ButtonNode OkBtn
        {
            get
            {
                return _okBtn;
            }
        }
        public ButtonNode InfoBtn
        {
            get
            {
                return _infoBtn;
            }
        }

        /// <summary>
        /// Raised from the virtual hooks below; when an event has no subscribers, a click is only
        /// logged.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;

        /// <summary>
        /// These are copies of the element names for other code to read. InitializeComponent
        /// searches with its own literals, and "Root" is never searched because the root is passed
        /// in.
        /// </summary>
        public readonly string SceneRootName = "Root";
        public readonly string CloseBtnName = "CloseBtn";
        public readonly string AmountName = "amount";
        public readonly string OkBtnName = "OkBtn";
        public readonly string InfoBtnName = "InfoBtn";

        /// <summary>
        /// Count of the two click-sound variants in ClickSound0Collection. Formatted with
        /// ClickSoundFormat they give the state names "click_sound_play" and "click_sound_default".
        /// </summary>
        public readonly int ClickSound0Count = 2;
        public readonly string ClickSoundFormat = "click_sound_{0}";

        /// <summary>
        /// The state name sent to the close button's state machine, wrapped in a
        /// ParamEvent&lt;string&gt;.
        /// </summary>
        public readonly string HideState = "hide";
        public readonly string UpState = "up";
        public readonly string ClickSoundPlayState = "click_sound_play";
        public readonly string ClickSoundDefaultState = "click_sound_default";

        /// <summary>
        /// Static, while the count and format are per instance. Formatting an entry into
        /// ClickSoundFormat gives a state name, so entry 0, "play", gives "click_sound_play".
        /// </summary>
        public static readonly string[] ClickSound0Collection = new string[]
        {
            "play",
            "default"
        };

        /// <summary>
        /// Copies the root's bounds and adopts it. Verification failures surface as
        /// ViewVerificationException from the constructor.
        /// </summary>
        public DiceItemsice_dice_dice_compensation_inboxViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");            
            
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs last, so the root is already a child when it is searched. If
            // InitializeComponent throws, the root has already been added.
            InitializeComponent(root);
            
        }
        
        /// <summary>
        /// This only traces and defers to the base node's lifecycle, and OnDeinitialize does the
        /// same.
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
        /// Lookups are breadth-first from the root, so the first node with each name is taken.
        /// Button handlers are attached only after all four elements are found.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
                        
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if(_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if(_amount == null)
            {
                throw new ViewVerificationException("Can not find field _amount");
            }
            
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if(_okBtn == null)
            {
                throw new ViewVerificationException("Can not find field _okBtn");
            }
            
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if(_infoBtn == null)
            {
                throw new ViewVerificationException("Can not find field _infoBtn");
            }
                        
            _closeBtn.Clicked += OnCloseBtnClicked;
                        _okBtn.Clicked += OnOkBtnClicked;
                        _infoBtn.Clicked += OnInfoBtnClicked;
                    }
        
        /// <summary>
        /// Asynchronous: the state change happens later, on the game context.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            // The lambda reads _closeBtn when it runs on the game context, not when it is queued.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(HideState));
            });
        }

        /// <summary>
        /// Passing marshal false skips both logging and marshalling, so the call is valid only on
        /// the game context.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            // marshal defaults to true, so a call with no argument goes through Marshal rather
            // than running inline.
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(HideState));
                });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(HideState));
            }
        }

        /// <summary>
        /// This follows the same pattern as CloseBtn_hide, with UpState as the payload.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(UpState));
            });
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(UpState));
                });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(UpState));
            }
        }

        /// <summary>
        /// The two click-sound methods send the formatted names for the "play" and "default"
        /// entries of ClickSound0Collection.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(ClickSoundPlayState));
            });
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(ClickSoundPlayState));
                });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(ClickSoundPlayState));
            }
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(ClickSoundDefaultState));
            });
        }

        /// <summary>
        /// Like the other _Sync methods, passing false sends inline without logging.
        /// </summary>
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(ClickSoundDefaultState));
                });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(ClickSoundDefaultState));
            }
        }

        /// <summary>
        /// Called through CloseBtn's Clicked subscription. An override that skips base suppresses
        /// both the log line and the public event.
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
        /// This hook mirrors OnCloseBtnClicked for the OK button.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }
        
        /// <summary>
        /// This hook mirrors OnCloseBtnClicked for the info button.
        /// </summary>
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");
            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }
        
        /// <summary>
        /// Handlers are detached before base disposal. The null checks cover a constructor that
        /// failed before the buttons were assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");            

            // Each handler is removed from the same button it was attached to in
            // InitializeComponent.
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;

            base.Dispose(disposing);
        }

        /// <summary>
        /// One logger is shared by all instances and named after this class, which keeps its trace
        /// and info lines apart from the other views.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DiceItemsice_dice_dice_compensation_inboxViewBase");
    }
}
