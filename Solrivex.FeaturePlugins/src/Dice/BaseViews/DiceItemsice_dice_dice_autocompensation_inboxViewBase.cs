/*
 * Wraps a loaded scene node as a view with a close button, an OK button, an info button and two
 * bitmap text nodes, amount and promo. The constructor copies the root's bounds, adds the root as
 * a child and then finds each of the five nodes by name, throwing ViewVerificationException if one
 * is missing. Clicks on the three buttons are passed on as plain Action events, and Dispose
 * removes those handlers. The CloseBtn_* methods send named events to the close button's state
 * machine, either through ContextMarshaller or directly.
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
    /// The class is not sealed, so subclasses can use the protected fields and override the
    /// On...Clicked forwarders.
    /// </summary>
    public class DiceItemsice_dice_dice_autocompensation_inboxViewBase : Node
    {
        /// <summary>
        /// _root is the node passed to the constructor. The other fields are set once in
        /// InitializeComponent and stay null only if construction threw before reaching them.
        /// </summary>
        protected Node _root;
        protected ButtonNode _closeBtn;
        protected BitmapTextNode _amount;
        protected ButtonNode _okBtn;
        protected ButtonNode _infoBtn;
        protected BitmapTextNode _promo;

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
        public BitmapTextNode Promo
        {
            get
            {
                return _promo;
            }
        }

        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;

        /// <summary>
        /// These name fields repeat the strings InitializeComponent searches for. The lookups use
        /// their own copies of the strings, so changing a field here does not change which node is
        /// found.
        /// </summary>
        public readonly string SceneRootName = "Root";
        public readonly string CloseBtnName = "CloseBtn";
        public readonly string AmountName = "amount";
        public readonly string OkBtnName = "OkBtn";
        public readonly string InfoBtnName = "InfoBtn";
        public readonly string PromoName = "promo";

        /// <summary>
        /// ClickSound0Count equals the two entries of ClickSound0Collection. Formatting
        /// ClickSoundFormat with "play" gives "click_sound_play", the same string as
        /// ClickSoundPlayState.
        /// </summary>
        public readonly int ClickSound0Count = 2;
        public readonly string ClickSoundFormat = "click_sound_{0}";

        /// <summary>
        /// These are the event strings that the CloseBtn_* methods send to _closeBtn's state
        /// machine.
        /// </summary>
        public readonly string HideState = "hide";
        public readonly string UpState = "up";
        public readonly string ClickSoundPlayState = "click_sound_play";
        public readonly string ClickSoundDefaultState = "click_sound_default";

        public static readonly string[] ClickSound0Collection = new string[]
        {
            "play",
            "default"
        };

        public DiceItemsice_dice_dice_autocompensation_inboxViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            // Log is static, so its initializer has already run before this constructor, even
            // though it is declared at the end of the class.
            Log.Trace("Constructor");            
            
            // The bounds are copied and the root is added before the lookups run, so if a lookup
            // throws, the root is already a child of this node.
            BoundingRect = root.BoundingRect;
            AddChild(root);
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
        /// Each lookup calls BfSearch on _root for a node of the given type and name. A null result
        /// throws at once, so any fields after it stay unassigned. Click handlers are attached only
        /// after all five nodes have been found.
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
            
            _promo = _root.BfSearch<BitmapTextNode>("promo");
            if(_promo == null)
            {
                throw new ViewVerificationException("Can not find field _promo");
            }
                        
            _closeBtn.Clicked += OnCloseBtnClicked;
                        _okBtn.Clicked += OnOkBtnClicked;
                        _infoBtn.Clicked += OnInfoBtnClicked;
                    }
        
        /// <summary>
        /// The send is handed to ContextMarshaller.MarshalAsync with Game. The log line is written
        /// on the calling thread before the marshal call.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(HideState));
            });
        }

        /// <summary>
        /// With marshal true, the send goes through ContextMarshaller.Marshal. With false, it runs
        /// at once on the calling thread and nothing is logged. The other _Sync methods follow the
        /// same pattern.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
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
        /// CloseBtnClicked is raised only when a handler is attached. An override that does not
        /// call base stops the event from being raised. The OK and info forwarders work the same
        /// way.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
        
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }
        
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");
            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }
        
        /// <summary>
        /// The null checks cover buttons that were never assigned. The handlers are removed before
        /// base.Dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");            

            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;

            base.Dispose(disposing);
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DiceItemsice_dice_dice_autocompensation_inboxViewBase");
    }
}
