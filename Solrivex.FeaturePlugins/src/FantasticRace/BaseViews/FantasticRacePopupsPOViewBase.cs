/*
 * Wraps a loaded scene subtree as a purchase-style popup view. The constructor adopts the given
 * root node, copies its bounds and finds the "modes" node and the nodes beneath it, including a
 * price text nested inside the buy button, throwing if any is absent. Callers then send named
 * string events to those nodes' state machines: show and hide for "modes", sound start and stop
 * for both buttons, and five fixed CHIP_n names for the chip_type node. Each event can be queued
 * through ContextMarshaller.MarshalAsync, passed through ContextMarshaller.Marshal in the _Sync
 * variants, or sent directly when marshal is false. Close and buy clicks are passed on as Action
 * events, and Dispose detaches those handlers. The four text nodes are only exposed through
 * properties and are never written here.
 */
using Autofac;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

using Solrivex.Common.View;
using System;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
    /// <summary>
    /// Subclasses reach the found nodes through the protected fields and can override
    /// OncloseBtnClicked and OnbuyBtnClicked.
    /// </summary>
    public class FantasticRacePopupsPOViewBase : Node
    {
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public BitmapTextNode LoyaltyPointsText { get { return _loyaltyPointsText; } }
        public BitmapTextNode Amount { get { return _amount; } }
        public ButtonNode BuyBtn { get { return _buyBtn; } }
        public BitmapTextNode PriceTxt { get { return _priceTxt; } }
        /// <summary>
        /// Exposes the node that receives the CHIP_1 to CHIP_5 events.
        /// </summary>
        public Node Chip_type { get { return _chip_type; } }
        
        /// <summary>
        /// Bounds are copied from root before it is attached, and the node lookups run last. A
        /// missing node therefore throws ViewVerificationException after root is already a child of
        /// this view.
        /// </summary>
        public FantasticRacePopupsPOViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            this.InitializeComponent(root);
        }

        /// <summary>
        /// Only traces the call and defers to the base Node lifecycle.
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
        /// "modes" is found under root first. Most nodes are then searched under "modes", but
        /// "priceTxt" is searched under the buy button, so that button must be found before it and
        /// the price text must sit inside it in the scene. Each of the seven lookups throws
        /// ViewVerificationException naming its field on failure. Only the close and buy buttons
        /// get Clicked handlers, and only after every lookup has succeeded.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._modes = this._root.BfSearch<Node>("modes");
            if (this._modes == null) throw new ViewVerificationException("Can not find field _modes");
            this._closeBtn = this._modes.BfSearch<ButtonNode>("closeBtn");
            if (this._closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            this._loyaltyPointsText = this._modes.BfSearch<BitmapTextNode>("LoyaltyPointsText");
            if (this._loyaltyPointsText == null) throw new ViewVerificationException("Can not find field _loyaltyPointsText");
            this._amount = this._modes.BfSearch<BitmapTextNode>("amount");
            if (this._amount == null) throw new ViewVerificationException("Can not find field _amount");
            this._buyBtn = this._modes.BfSearch<ButtonNode>("buyBtn");
            if (this._buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
            this._priceTxt = this._buyBtn.BfSearch<BitmapTextNode>("priceTxt");
            if (this._priceTxt == null) throw new ViewVerificationException("Can not find field _priceTxt");
            this._chip_type = this._modes.BfSearch<Node>("chip_type");
            if (this._chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
            this._closeBtn.Clicked += this.OncloseBtnClicked;
            this._buyBtn.Clicked += this.OnbuyBtnClicked;
        }

        /// <summary>
        /// Passes this.Game and a closure that sends "hide" to the modes state machine to
        /// MarshalAsync. Every method here without _Sync has this shape with its own node and event
        /// name.
        /// </summary>
        public void modes_hide()
        {
            Log.Info("Sending event modes hide");
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }

        /// <summary>
        /// With marshal true, the default, the send goes through Marshal instead of MarshalAsync.
        /// With false, it runs at once on the calling thread and the log line is skipped.
        /// </summary>
        public void modes_hide_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event modes hide");
                ContextMarshaller.Marshal(this.Game, () => {
                    this._modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void modes_show()
        {
            Log.Info("Sending event modes show");
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            });
        }

        public void modes_show_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event modes show");
                ContextMarshaller.Marshal(this.Game, () => {
                    this._modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Sends "play_sound"; closeBtn_stop_sound sends "stop_sound". Nothing here records which
        /// one was sent last.
        /// </summary>
        public void closeBtn_play_sound()
        {
            Log.Info("Sending event closeBtn play_sound");
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            });
        }

        public void closeBtn_play_sound_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event closeBtn play_sound");
                ContextMarshaller.Marshal(this.Game, () => {
                    this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
                });
            }
            else
            {
                this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void closeBtn_stop_sound()
        {
            Log.Info("Sending event closeBtn stop_sound");
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            });
        }

        public void closeBtn_stop_sound_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event closeBtn stop_sound");
                ContextMarshaller.Marshal(this.Game, () => {
                    this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
                });
            }
            else
            {
                this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// Same pattern for the buy button. Its sound events go to the button node itself, not to
        /// the price text inside it.
        /// </summary>
        public void buyBtn_play_sound()
        {
            Log.Info("Sending event buyBtn play_sound");
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._buyBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            });
        }

        public void buyBtn_play_sound_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event buyBtn play_sound");
                ContextMarshaller.Marshal(this.Game, () => {
                    this._buyBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
                });
            }
            else
            {
                this._buyBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void buyBtn_stop_sound()
        {
            Log.Info("Sending event buyBtn stop_sound");
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._buyBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            });
        }

        public void buyBtn_stop_sound_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event buyBtn stop_sound");
                ContextMarshaller.Marshal(this.Game, () => {
                    this._buyBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
                });
            }
            else
            {
                this._buyBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// Five methods send CHIP_1 to CHIP_5, one fixed name each; no number is passed in. The
        /// caller picks a method. Nothing here stores which chip event was sent, so a later call
        /// does not undo an earlier one in this class.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            });
        }

        /// <summary>
        /// Sends CHIP_3 through Marshal by default. With marshal false, it sends directly and
        /// writes no log line.
        /// </summary>
        public void chip_type_CHIP_3_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event chip_type CHIP_3");
                ContextMarshaller.Marshal(this.Game, () => {
                    this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
                });
            }
            else
            {
                this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            }
        }

        public void chip_type_CHIP_2()
        {
            Log.Info("Sending event chip_type CHIP_2");
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
            });
        }

        public void chip_type_CHIP_2_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event chip_type CHIP_2");
                ContextMarshaller.Marshal(this.Game, () => {
                    this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
                });
            }
            else
            {
                this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
            }
        }

        public void chip_type_CHIP_5()
        {
            Log.Info("Sending event chip_type CHIP_5");
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
            });
        }

        public void chip_type_CHIP_5_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event chip_type CHIP_5");
                ContextMarshaller.Marshal(this.Game, () => {
                    this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
                });
            }
            else
            {
                this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
            }
        }

        public void chip_type_CHIP_4()
        {
            Log.Info("Sending event chip_type CHIP_4");
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
            });
        }

        public void chip_type_CHIP_4_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event chip_type CHIP_4");
                ContextMarshaller.Marshal(this.Game, () => {
                    this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
                });
            }
            else
            {
                this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
            }
        }

        /// <summary>
        /// Same pattern as the other CHIP methods, with the name CHIP_1.
        /// </summary>
        public void chip_type_CHIP_1()
        {
            Log.Info("Sending event chip_type CHIP_1");
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            });
        }

        public void chip_type_CHIP_1_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event chip_type CHIP_1");
                ContextMarshaller.Marshal(this.Game, () => {
                    this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
                });
            }
            else
            {
                this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            }
        }

        /// <summary>
        /// Both are Actions with no arguments. Subscribers learn only that a click happened, not
        /// the amount or price shown.
        /// </summary>
        public event Action closeBtnClicked;
        public event Action buyBtnClicked;

        /// <summary>
        /// The Clicked subscription binds to this virtual method, so an override is what runs on a
        /// click. It must call base or closeBtnClicked is never raised. With no subscribers, the
        /// click is only logged.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (this.closeBtnClicked != null)
            {
                this.closeBtnClicked();
            }
        }

        /// <summary>
        /// Raises buyBtnClicked on a buy click after logging it. Clicks on the price text are not
        /// handled separately.
        /// </summary>
        protected virtual void OnbuyBtnClicked()
        {
            Log.Info("buyBtnClicked");
            if (this.buyBtnClicked != null)
            {
                this.buyBtnClicked();
            }
        }
        /// <summary>
        /// Only the two button handlers are attached, so only they are removed. Each is guarded by
        /// a null check before base.Dispose runs.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            Log.Trace("Dispose");
            if (this._closeBtn != null) this._closeBtn.Clicked -= this.OncloseBtnClicked;
            if (this._buyBtn != null) this._buyBtn.Clicked -= this.OnbuyBtnClicked;
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Assigned once in InitializeComponent, and all non-null once the constructor returns.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _closeBtn;
        protected BitmapTextNode _loyaltyPointsText;
        protected BitmapTextNode _amount;
        protected ButtonNode _buyBtn;
        /// <summary>
        /// Found under _buyBtn rather than _modes, unlike the other text fields.
        /// </summary>
        protected BitmapTextNode _priceTxt;
        protected Node _chip_type;
        /// <summary>
        /// One static logger named after this class, shared by all instances.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FantasticRacePopupsPOViewBase");
    }
}
