/*
 * Wraps a scene node and binds its named parts: a "Modes" state node; a "gifts" group with two
 * holders and two amount texts; a "sectorBtn" button with a text-state node holding "PriceText";
 * and a "loyaltyPointsStates" node holding "LoyaltyPointsText". Construction adds the root,
 * resolves these parts level by level, and then subscribes to the button's Clicked, which is
 * re-raised as the sectorBtnClicked event. Public methods send string events to the state machines
 * of Modes, gifts, sectorBtn, sectorBtnTextStates and loyaltyPointsStates, each in a MarshalAsync
 * form and a _Sync form. Dispose removes the Clicked subscription before the base dispose runs.
 */
using System;
using MetroLog;
namespace  Solrivex.FeaturePlugins.EndlessOffer.BaseViews
{
    /// <summary>
    /// This is wrapper for EndlessOffersectorRegularView from edt scene endlessOffer
    /// </summary>
    public class EndlessOffersectorRegularViewBase: Pulse.Scene.Node
    {
        /// <summary>
        /// Every field here is assigned once in InitializeComponent and never reassigned in this
        /// class. The matching properties return them read-only.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _modes;
        protected Pulse.Scene.Node _gifts;
        protected Pulse.Scene.BitmapTextNode _amount_1;
        protected Pulse.Scene.Node _giftHolder_0;
        protected Pulse.Scene.Node _giftHolder_1;
        protected Pulse.Scene.BitmapTextNode _amount_0;
        /// <summary>
        /// _sectorBtn is both a lookup result and an event source. InitializeComponent adds
        /// OnsectorBtnClicked to its Clicked, and Dispose removes it.
        /// </summary>
        protected Pulse.Scene.ButtonNode _sectorBtn;
        protected Pulse.Scene.Node _sectorBtnTextStates;
        protected Pulse.Scene.BitmapTextNode _priceText;
        protected Pulse.Scene.Node _loyaltyPointsStates;
        protected Pulse.Scene.BitmapTextNode _loyaltyPointsText;
        public Pulse.Scene.Node SceneRoot {get{ return _root; } }
        public Pulse.Scene.Node Modes {get{ return _modes; } }
        public Pulse.Scene.Node Gifts {get{ return _gifts; } }
        public Pulse.Scene.BitmapTextNode Amount_1 {get{ return _amount_1; } }
        public Pulse.Scene.Node GiftHolder_0 {get{ return _giftHolder_0; } }
        public Pulse.Scene.Node GiftHolder_1 {get{ return _giftHolder_1; } }
        public Pulse.Scene.BitmapTextNode Amount_0 {get{ return _amount_0; } }
        public Pulse.Scene.ButtonNode SectorBtn {get{ return _sectorBtn; } }
        public Pulse.Scene.Node SectorBtnTextStates {get{ return _sectorBtnTextStates; } }
        public Pulse.Scene.BitmapTextNode PriceText {get{ return _priceText; } }
        public Pulse.Scene.Node LoyaltyPointsStates {get{ return _loyaltyPointsStates; } }
        public Pulse.Scene.BitmapTextNode LoyaltyPointsText {get{ return _loyaltyPointsText; } }
        /// <summary>
        /// Raised with no arguments from OnsectorBtnClicked on each button click. It stays null
        /// until outside code subscribes, and the raise path checks for that.
        /// </summary>
        public event Action sectorBtnClicked;
        /// <summary>
        /// Adds the root and copies its bounds before InitializeComponent runs, so if a lookup
        /// fails, the root has already been added as a child when the exception leaves the
        /// constructor.
        /// </summary>
        public EndlessOffersectorRegularViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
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
        /// Lookups run in nesting order, and each child search is made on its already-found parent.
        /// _gifts, _sectorBtn and _loyaltyPointsStates are searched under _modes. The amounts and
        /// gift holders are searched under _gifts. _sectorBtnTextStates is searched under
        /// _sectorBtn, and _priceText under _sectorBtnTextStates. Moving a child lookup before its
        /// parent's would call BfSearch on a null reference. Any missing node throws
        /// ViewVerificationException and leaves later fields unassigned. The Clicked handler is
        /// attached only after every lookup succeeds.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root; 
 
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");

            if( _modes == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
 
            _gifts = _modes.BfSearch<Pulse.Scene.Node>("gifts");

            if( _gifts == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _gifts");
 
            _amount_1 = _gifts.BfSearch<Pulse.Scene.BitmapTextNode>("amount_1");

            if( _amount_1 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _amount_1");
 
            _giftHolder_0 = _gifts.BfSearch<Pulse.Scene.Node>("giftHolder_0");

            if( _giftHolder_0 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftHolder_0");
 
            _giftHolder_1 = _gifts.BfSearch<Pulse.Scene.Node>("giftHolder_1");

            if( _giftHolder_1 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftHolder_1");
 
            _amount_0 = _gifts.BfSearch<Pulse.Scene.BitmapTextNode>("amount_0");

            if( _amount_0 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _amount_0");
 
            _sectorBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("sectorBtn");

            if( _sectorBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _sectorBtn");
 
            _sectorBtnTextStates = _sectorBtn.BfSearch<Pulse.Scene.Node>("sectorBtnTextStates");

            if( _sectorBtnTextStates == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _sectorBtnTextStates");
 
            _priceText = _sectorBtnTextStates.BfSearch<Pulse.Scene.BitmapTextNode>("PriceText");

            if( _priceText == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _priceText");
 
            _loyaltyPointsStates = _modes.BfSearch<Pulse.Scene.Node>("loyaltyPointsStates");

            if( _loyaltyPointsStates == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _loyaltyPointsStates");
 
            _loyaltyPointsText = _loyaltyPointsStates.BfSearch<Pulse.Scene.BitmapTextNode>("LoyaltyPointsText");

            if( _loyaltyPointsText == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _loyaltyPointsText");

            _sectorBtn.Clicked += OnsectorBtnClicked;
        }
        /// <summary>
        /// _modes is sent three events: "mode_inactive", "mode_activateAnim" and "mode_active".
        /// This one logs and queues "mode_inactive" through MarshalAsync. The lambda captures this
        /// and reads _modes when it runs.
        /// </summary>
        public void Modes_mode_inactive()
        { 
            Log.Info("Sending event Modes mode_inactive");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mode_inactive")); }); 
        }
        /// <summary>
        /// If marshal is true, logs and sends "mode_inactive" through Marshal. If false, sends it
        /// inline on the calling thread without logging or marshalling.
        /// </summary>
        public void Modes_mode_inactive_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes mode_inactive");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mode_inactive")); });
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mode_inactive"));
            }
        }
        /// <summary>
        /// Same MarshalAsync pattern as Modes_mode_inactive, but sends "mode_activateAnim" to
        /// _modes.
        /// </summary>
        public void Modes_mode_activateAnim()
        { 
            Log.Info("Sending event Modes mode_activateAnim");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mode_activateAnim")); }); 
        }
        public void Modes_mode_activateAnim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes mode_activateAnim");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mode_activateAnim")); });
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mode_activateAnim"));
            }
        }
        /// <summary>
        /// Queues "mode_active" for _modes in the same way as the other Modes senders.
        /// </summary>
        public void Modes_mode_active()
        { 
            Log.Info("Sending event Modes mode_active");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mode_active")); }); 
        }
        public void Modes_mode_active_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes mode_active");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mode_active")); });
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mode_active"));
            }
        }
        /// <summary>
        /// _gifts takes "gift_1" and "gift_0". This sender queues "gift_1" through MarshalAsync
        /// after logging.
        /// </summary>
        public void gifts_gift_1()
        { 
            Log.Info("Sending event gifts gift_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{_gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_1")); }); 
        }
        /// <summary>
        /// Only the marshalled branch writes the log line. With marshal false, "gift_1" reaches
        /// _gifts directly on the current thread.
        /// </summary>
        public void gifts_gift_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event gifts gift_1");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{_gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_1")); });
            }
            else
            {
                _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_1"));
            }
        }
        /// <summary>
        /// Same as gifts_gift_1, but sends "gift_0".
        /// </summary>
        public void gifts_gift_0()
        { 
            Log.Info("Sending event gifts gift_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{_gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_0")); }); 
        }
        public void gifts_gift_0_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event gifts gift_0");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{_gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_0")); });
            }
            else
            {
                _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_0"));
            }
        }
        /// <summary>
        /// Sends "dis" to the button's own state machine, separate from its Clicked event. These
        /// methods never touch the Clicked subscription.
        /// </summary>
        public void sectorBtn_dis()
        { 
            Log.Info("Sending event sectorBtn dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{_sectorBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")); }); 
        }
        public void sectorBtn_dis_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sectorBtn dis");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{_sectorBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")); });
            }
            else
            {
                _sectorBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Queues "up" for _sectorBtn through MarshalAsync, in the same pattern as sectorBtn_dis.
        /// </summary>
        public void sectorBtn_up()
        { 
            Log.Info("Sending event sectorBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{_sectorBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")); }); 
        }
        public void sectorBtn_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sectorBtn up");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{_sectorBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")); });
            }
            else
            {
                _sectorBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// _sectorBtnTextStates takes "text_price" and "text_free". This sender queues
        /// "text_price". It sends a state event only and writes nothing to PriceText.
        /// </summary>
        public void sectorBtnTextStates_text_price()
        { 
            Log.Info("Sending event sectorBtnTextStates text_price");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{_sectorBtnTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_price")); }); 
        }
        public void sectorBtnTextStates_text_price_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sectorBtnTextStates text_price");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{_sectorBtnTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_price")); });
            }
            else
            {
                _sectorBtnTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_price"));
            }
        }
        /// <summary>
        /// Same as sectorBtnTextStates_text_price, but sends "text_free".
        /// </summary>
        public void sectorBtnTextStates_text_free()
        { 
            Log.Info("Sending event sectorBtnTextStates text_free");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{_sectorBtnTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_free")); }); 
        }
        public void sectorBtnTextStates_text_free_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sectorBtnTextStates text_free");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{_sectorBtnTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_free")); });
            }
            else
            {
                _sectorBtnTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_free"));
            }
        }
        /// <summary>
        /// _loyaltyPointsStates takes "loyaltyPoints_show" and "loyaltyPoints_hide". This sender
        /// queues the show event through MarshalAsync and leaves LoyaltyPointsText as it is.
        /// </summary>
        public void loyaltyPointsStates_loyaltyPoints_show()
        { 
            Log.Info("Sending event loyaltyPointsStates loyaltyPoints_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{_loyaltyPointsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("loyaltyPoints_show")); }); 
        }
        public void loyaltyPointsStates_loyaltyPoints_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event loyaltyPointsStates loyaltyPoints_show");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{_loyaltyPointsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("loyaltyPoints_show")); });
            }
            else
            {
                _loyaltyPointsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("loyaltyPoints_show"));
            }
        }
        /// <summary>
        /// Queues "loyaltyPoints_hide" in the same way as the show sender.
        /// </summary>
        public void loyaltyPointsStates_loyaltyPoints_hide()
        { 
            Log.Info("Sending event loyaltyPointsStates loyaltyPoints_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{_loyaltyPointsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("loyaltyPoints_hide")); }); 
        }
        /// <summary>
        /// With marshal true, logs and sends through Marshal. With false, sends
        /// "loyaltyPoints_hide" at once on the caller's thread with no log.
        /// </summary>
        public void loyaltyPointsStates_loyaltyPoints_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event loyaltyPointsStates loyaltyPoints_hide");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{_loyaltyPointsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("loyaltyPoints_hide")); });
            }
            else
            {
                _loyaltyPointsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("loyaltyPoints_hide"));
            }
        }

        /// <summary>
        /// Attached to _sectorBtn.Clicked in InitializeComponent. A derived view may override it.
        /// If the override does not call base, the click is neither logged nor raised as
        /// sectorBtnClicked. With no subscribers, the null check leaves only the log line.
        /// </summary>
        protected virtual void OnsectorBtnClicked()
        {
            Log.Info("sectorBtnClicked");
            if( sectorBtnClicked != null)
            {
                sectorBtnClicked();
            }
        }

        /// <summary>
        /// Detaches the handler before base.Dispose, so the button no longer holds a delegate to
        /// this view. The null check skips the detach when _sectorBtn was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if(_sectorBtn != null)
                _sectorBtn.Clicked -= OnsectorBtnClicked;
            base.Dispose(disposing);
        }

        /// <summary>
        /// A single static logger named after the class serves every instance. All Trace and Info
        /// lines above go through it.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("EndlessOffersectorRegularViewBase");
    }
}
