/*
 * Wraps a loaded scene subtree as a view node. The constructor adopts the given root as a child,
 * copies its bounds, then finds named descendants by breadth-first search and throws
 * ViewVerificationException if any is missing. The found nodes are exposed through read-only
 * properties. Paired methods send fixed string events to the state machines of the modes, gifts,
 * button, button-text and loyalty-points nodes, either through ContextMarshaller.MarshalAsync,
 * through ContextMarshaller.Marshal, or directly. Clicks on the sector button are forwarded
 * through the sectorBtnClicked event, and Dispose removes that handler.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

#pragma warning disable 0414
#pragma warning disable 0219

namespace Solrivex.FeaturePlugins.EndlessOffer.BaseViews
{
	/// <summary>
	/// Subclasses get the resolved nodes through the protected fields and can override
	/// OnsectorBtnClicked to react to the button themselves.
	/// </summary>
	public class EndlessOffersectorRegular_inboxViewBase : Node
	{
		/// <summary>
		/// Holds the node passed to the constructor, which is also added as this node's child; the
		/// other fields are all descendants of it.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected Node _gifts;
		protected Node _giftHolder_1;
		protected BitmapTextNode _amount_1;
		protected Node _giftHolder_0;
		protected BitmapTextNode _amount_0;
		protected ButtonNode _sectorBtn;
		protected Node _sectorBtnTextStates;
		protected BitmapTextNode _priceText;
		protected Node _loyaltyPointsStates;
		protected BitmapTextNode _loyaltyPointsText;
	
		/// <summary>
		/// SceneRoot returns that same root node, not this wrapper.
		/// </summary>
		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public Node Gifts { get { return _gifts; } }
		public Node GiftHolder_1 { get { return _giftHolder_1; } }
		public BitmapTextNode Amount_1 { get { return _amount_1; } }
		public Node GiftHolder_0 { get { return _giftHolder_0; } }
		public BitmapTextNode Amount_0 { get { return _amount_0; } }
		public ButtonNode SectorBtn { get { return _sectorBtn; } }
		public Node SectorBtnTextStates { get { return _sectorBtnTextStates; } }
		public BitmapTextNode PriceText { get { return _priceText; } }
		public Node LoyaltyPointsStates { get { return _loyaltyPointsStates; } }
		public BitmapTextNode LoyaltyPointsText { get { return _loyaltyPointsText; } }
	
		/// <summary>
		/// Raised by OnsectorBtnClicked after the button's Clicked fires; it stays null until
		/// someone subscribes.
		/// </summary>
		public event Action sectorBtnClicked;
	
		/// <summary>
		/// The base is built from the root's own Game and ContentManager. Bounds are copied and the
		/// root attached before InitializeComponent runs. If a lookup throws there, the exception
		/// leaves the constructor after AddChild has already happened.
		/// </summary>
		public EndlessOffersectorRegular_inboxViewBase(Node root)
			:  base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}
	
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize ();
		}
	
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize ();
		}
	
		/// <summary>
		/// Each search is scoped to a node found earlier, e.g. PriceText is looked for only under
		/// sectorBtnTextStates, which lies under sectorBtn, which lies under Modes. A parent must
		/// therefore be resolved and null-checked before its children are searched. The Clicked
		/// handler is attached only after every lookup succeeds, so a failed check leaves no
		/// subscription behind.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_gifts = _modes.BfSearch<Node>("gifts");
			if (_gifts == null) throw new ViewVerificationException("Can not find field _gifts");
			_giftHolder_1 = _gifts.BfSearch<Node>("giftHolder_1");
			if (_giftHolder_1 == null) throw new ViewVerificationException("Can not find field _giftHolder_1");
			_amount_1 = _gifts.BfSearch<BitmapTextNode>("amount_1");
			if (_amount_1 == null) throw new ViewVerificationException("Can not find field _amount_1");
			_giftHolder_0 = _gifts.BfSearch<Node>("giftHolder_0");
			if (_giftHolder_0 == null) throw new ViewVerificationException("Can not find field _giftHolder_0");
			_amount_0 = _gifts.BfSearch<BitmapTextNode>("amount_0");
			if (_amount_0 == null) throw new ViewVerificationException("Can not find field _amount_0");
			_sectorBtn = _modes.BfSearch<ButtonNode>("sectorBtn");
			if (_sectorBtn == null) throw new ViewVerificationException("Can not find field _sectorBtn");
			_sectorBtnTextStates = _sectorBtn.BfSearch<Node>("sectorBtnTextStates");
			if (_sectorBtnTextStates == null) throw new ViewVerificationException("Can not find field _sectorBtnTextStates");
			_priceText = _sectorBtnTextStates.BfSearch<BitmapTextNode>("PriceText");
			if (_priceText == null) throw new ViewVerificationException("Can not find field _priceText");
			_loyaltyPointsStates = _modes.BfSearch<Node>("loyaltyPointsStates");
			if (_loyaltyPointsStates == null) throw new ViewVerificationException("Can not find field _loyaltyPointsStates");
			_loyaltyPointsText = _loyaltyPointsStates.BfSearch<BitmapTextNode>("LoyaltyPointsText");
			if (_loyaltyPointsText == null) throw new ViewVerificationException("Can not find field _loyaltyPointsText");
			_sectorBtn.Clicked += OnsectorBtnClicked;
		}
	
	
		/// <summary>
		/// The async variants queue the lambda on the Game's context via MarshalAsync. The lambda
		/// reads the field when it runs, not when it is queued.
		/// </summary>
		public void Modes_mode_inactive()
		{
			Log.Info("Sending event Modes mode_inactive");
			ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("mode_inactive")); });
		}
	
		/// <summary>
		/// With marshal true, the event is sent through ContextMarshaller.Marshal. With false, it
		/// is sent on the calling thread, and no log line is written.
		/// </summary>
		public void Modes_mode_inactive_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Modes mode_inactive");
				ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("mode_inactive")); });
			} else {
				// The unmarshalled branch skips both the log call and ContextMarshaller.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("mode_inactive"));
			}
		}
	
		/// <summary>
		/// Same pattern as above, with the string mode_activateAnim sent to the Modes state
		/// machine.
		/// </summary>
		public void Modes_mode_activateAnim()
		{
			Log.Info("Sending event Modes mode_activateAnim");
			ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("mode_activateAnim")); });
		}
	
		public void Modes_mode_activateAnim_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Modes mode_activateAnim");
				ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("mode_activateAnim")); });
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("mode_activateAnim"));
			}
		}
	
		public void Modes_mode_active()
		{
			Log.Info("Sending event Modes mode_active");
			ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("mode_active")); });
		}
	
		public void Modes_mode_active_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Modes mode_active");
				ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("mode_active")); });
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("mode_active"));
			}
		}
	
		/// <summary>
		/// The gift events go to the gifts node's state machine, which is separate from the Modes
		/// one.
		/// </summary>
		public void gifts_gift_1()
		{
			Log.Info("Sending event gifts gift_1");
			ContextMarshaller.MarshalAsync(Game, () => { _gifts.StateMachine.SendEvent(new ParamEvent<string>("gift_1")); });
		}
	
		public void gifts_gift_1_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event gifts gift_1");
				ContextMarshaller.Marshal(Game, () => { _gifts.StateMachine.SendEvent(new ParamEvent<string>("gift_1")); });
			} else {
				_gifts.StateMachine.SendEvent(new ParamEvent<string>("gift_1"));
			}
		}
	
		public void gifts_gift_0()
		{
			Log.Info("Sending event gifts gift_0");
			ContextMarshaller.MarshalAsync(Game, () => { _gifts.StateMachine.SendEvent(new ParamEvent<string>("gift_0")); });
		}
	
		public void gifts_gift_0_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event gifts gift_0");
				ContextMarshaller.Marshal(Game, () => { _gifts.StateMachine.SendEvent(new ParamEvent<string>("gift_0")); });
			} else {
				_gifts.StateMachine.SendEvent(new ParamEvent<string>("gift_0"));
			}
		}
	
		/// <summary>
		/// The button's own state machine receives "dis" and "up"; this is independent of the
		/// Clicked subscription.
		/// </summary>
		public void sectorBtn_dis()
		{
			Log.Info("Sending event sectorBtn dis");
			ContextMarshaller.MarshalAsync(Game, () => { _sectorBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
		}
	
		public void sectorBtn_dis_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event sectorBtn dis");
				ContextMarshaller.Marshal(Game, () => { _sectorBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
			} else {
				_sectorBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
	
		public void sectorBtn_up()
		{
			Log.Info("Sending event sectorBtn up");
			ContextMarshaller.MarshalAsync(Game, () => { _sectorBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
		}
	
		public void sectorBtn_up_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event sectorBtn up");
				ContextMarshaller.Marshal(Game, () => { _sectorBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
			} else {
				_sectorBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
	
		/// <summary>
		/// These target sectorBtnTextStates, the parent of PriceText, not the button itself.
		/// </summary>
		public void sectorBtnTextStates_text_price()
		{
			Log.Info("Sending event sectorBtnTextStates text_price");
			ContextMarshaller.MarshalAsync(Game, () => { _sectorBtnTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_price")); });
		}
	
		public void sectorBtnTextStates_text_price_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event sectorBtnTextStates text_price");
				ContextMarshaller.Marshal(Game, () => { _sectorBtnTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_price")); });
			} else {
				_sectorBtnTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_price"));
			}
		}
	
		public void sectorBtnTextStates_text_free()
		{
			Log.Info("Sending event sectorBtnTextStates text_free");
			ContextMarshaller.MarshalAsync(Game, () => { _sectorBtnTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_free")); });
		}
	
		public void sectorBtnTextStates_text_free_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event sectorBtnTextStates text_free");
				ContextMarshaller.Marshal(Game, () => { _sectorBtnTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_free")); });
			} else {
				_sectorBtnTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_free"));
			}
		}
	
		/// <summary>
		/// Show and hide events go to loyaltyPointsStates, which contains LoyaltyPointsText.
		/// </summary>
		public void loyaltyPointsStates_loyaltyPoints_show()
		{
			Log.Info("Sending event loyaltyPointsStates loyaltyPoints_show");
			ContextMarshaller.MarshalAsync(Game, () => { _loyaltyPointsStates.StateMachine.SendEvent(new ParamEvent<string>("loyaltyPoints_show")); });
		}
	
		public void loyaltyPointsStates_loyaltyPoints_show_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event loyaltyPointsStates loyaltyPoints_show");
				ContextMarshaller.Marshal(Game, () => { _loyaltyPointsStates.StateMachine.SendEvent(new ParamEvent<string>("loyaltyPoints_show")); });
			} else {
				_loyaltyPointsStates.StateMachine.SendEvent(new ParamEvent<string>("loyaltyPoints_show"));
			}
		}
	
		public void loyaltyPointsStates_loyaltyPoints_hide()
		{
			Log.Info("Sending event loyaltyPointsStates loyaltyPoints_hide");
			ContextMarshaller.MarshalAsync(Game, () => { _loyaltyPointsStates.StateMachine.SendEvent(new ParamEvent<string>("loyaltyPoints_hide")); });
		}
	
		public void loyaltyPointsStates_loyaltyPoints_hide_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event loyaltyPointsStates loyaltyPoints_hide");
				ContextMarshaller.Marshal(Game, () => { _loyaltyPointsStates.StateMachine.SendEvent(new ParamEvent<string>("loyaltyPoints_hide")); });
			} else {
				_loyaltyPointsStates.StateMachine.SendEvent(new ParamEvent<string>("loyaltyPoints_hide"));
			}
		}
	
		/// <summary>
		/// The null check keeps a click with no subscribers from throwing. An override that skips
		/// the base call also stops sectorBtnClicked from being raised.
		/// </summary>
		protected virtual void OnsectorBtnClicked()
		{
			Log.Info("sectorBtnClicked");
			if (sectorBtnClicked != null)
				sectorBtnClicked();
		}
	
		/// <summary>
		/// _sectorBtn can still be null if InitializeComponent threw before it was assigned, hence
		/// the check. The handler is detached before base disposal runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_sectorBtn != null) _sectorBtn.Clicked -= OnsectorBtnClicked;
			base.Dispose (disposing);
		}
		/// <summary>
		/// Static logger shared by every instance and named after the class. The static initializer
		/// runs before any constructor, so the Trace call in the constructor already has a logger.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("EndlessOffersectorRegular_inboxViewBase");
	}
}
