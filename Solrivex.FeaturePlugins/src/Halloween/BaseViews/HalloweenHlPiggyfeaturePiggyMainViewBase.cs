/*
 * Binds a view class to a prefab node tree. The constructor adopts a given root node as a child,
 * then looks up each named descendant by type under its parent, and fails with
 * ViewVerificationException as soon as one is missing. The found nodes are kept in protected
 * fields and exposed through read-only properties, so callers and subclasses can work on prefab
 * nodes directly. Five button Clicked events are forwarded to plain Action events through
 * overridable handlers, and Dispose removes those subscriptions. The remaining methods each send
 * one named string event to one node's state machine, either through ContextMarshaller or, in the
 * Sync form with marshal set to false, directly.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
	/// <summary>
	/// Subclasses hook in through protected members: the node fields are protected, the click
	/// handlers are protected virtual, and OnInitialize, OnDeinitialize and Dispose override Node's
	/// lifecycle, each calling the base implementation.
	/// </summary>
	public class HalloweenHlPiggyfeaturePiggyMainViewBase : Node
	{
		/// <summary>
		///   Gets the parent BaseNode (scene_root) as it exists in the prefab, allowing the direct manipulation of prefab nodes.
		/// </summary>
		public Node SceneRoot { get { return _root; } }

		/// <summary>
		///   Gets the BaseNode child Modes as referred in the prefab.
		/// </summary>
		public Node Modes { get { return _modes; } }

		/// <summary>
		///   Gets the BaseNode child giftsCollect as it exists in the prefab.
		/// </summary>
		public Node GiftsCollect { get { return _giftsCollect; } }

		/// <summary>
		///   Gets the BitmapTextNode child amount_4 as it exists in the prefab.
		/// </summary>
		public BitmapTextNode GiftsCollectamount_4 { get { return _giftsCollectamount_4; } }

		/// <summary>
		///   Gets the BitmapTextNode child amount_3 as it exists in the prefab.
		/// </summary>
		public BitmapTextNode GiftsCollectamount_3 { get { return _giftsCollectamount_3; } }

		/// <summary>
		///   Gets the BitmapTextNode child amount_2 as it exists in the prefab.
		/// </summary>
		public BitmapTextNode GiftsCollectamount_2 { get { return _giftsCollectamount_2; } }

		/// <summary>
		///   Gets the BitmapTextNode child amount_1 as it exists in the prefab.
		/// </summary>
		public BitmapTextNode GiftsCollectamount_1 { get { return _giftsCollectamount_1; } }

		/// <summary>
		///   Gets the BitmapTextNode child amount_0 as it exists in the prefab.
		/// </summary>
		public BitmapTextNode GiftsCollectamount_0 { get { return _giftsCollectamount_0; } }

		/// <summary>
		///   Gets the BaseNode child itemHolder_0 as it exists in the prefab.
		/// </summary>
		public Node GiftsCollectitemHolder_0 { get { return _giftsCollectitemHolder_0; } }

		/// <summary>
		///   Gets the BaseNode child itemHolder_1 as it exists in the prefab.
		/// </summary>
		public Node GiftsCollectitemHolder_1 { get { return _giftsCollectitemHolder_1; } }

		/// <summary>
		///   Gets the BaseNode child itemHolder_2 as it exists in the prefab.
		/// </summary>
		public Node GiftsCollectitemHolder_2 { get { return _giftsCollectitemHolder_2; } }

		/// <summary>
		///   Gets the BaseNode child itemHolder_3 as it exists in the prefab.
		/// </summary>
		public Node GiftsCollectitemHolder_3 { get { return _giftsCollectitemHolder_3; } }

		/// <summary>
		///   Gets the BaseNode child itemHolder_4 as it exists in the prefab.
		/// </summary>
		public Node GiftsCollectitemHolder_4 { get { return _giftsCollectitemHolder_4; } }

		/// <summary>
		///   Gets the ButtonNode child collectBtn as it exists in the prefab.
		/// </summary>
		public ButtonNode CollectBtn { get { return _collectBtn; } }

		/// <summary>
		///   Gets the ButtonNode child PigBtn as it exists in the prefab.
		/// </summary>
		public ButtonNode PigBtn { get { return _pigBtn; } }

		/// <summary>
		///   Gets the BaseNode child maxedOutStates as it exists in the prefab.
		/// </summary>
		public Node MaxedOutStates { get { return _maxedOutStates; } }

		/// <summary>
		///   Gets the BaseNode child gifts as it exists in the prefab.
		/// </summary>
		public Node Gifts { get { return _gifts; } }

		/// <summary>
		///   Gets the BaseNode child toturialTooltip as it exists in the prefab.
		/// </summary>
		public Node ToturialTooltip { get { return _toturialTooltip; } }

		/// <summary>
		///   Gets the BitmapTextNode child amount_4 as it exists in the prefab.
		/// </summary>
		public BitmapTextNode Giftsamount_4 { get { return _giftsamount_4; } }

		/// <summary>
		///   Gets the BitmapTextNode child amount_3 as it exists in the prefab.
		/// </summary>
		public BitmapTextNode Giftsamount_3 { get { return _giftsamount_3; } }

		/// <summary>
		///   Gets the BitmapTextNode child amount_2 as it exists in the prefab.
		/// </summary>
		public BitmapTextNode Giftsamount_2 { get { return _giftsamount_2; } }

		/// <summary>
		///   Gets the BaseNode child itemHolder_4 as it exists in the prefab.
		/// </summary>
		public Node GiftsitemHolder_4 { get { return _giftsitemHolder_4; } }

		/// <summary>
		///   Gets the BitmapTextNode child amount_1 as it exists in the prefab.
		/// </summary>
		public BitmapTextNode Giftsamount_1 { get { return _giftsamount_1; } }

		/// <summary>
		///   Gets the BaseNode child itemHolder_3 as it exists in the prefab.
		/// </summary>
		public Node GiftsitemHolder_3 { get { return _giftsitemHolder_3; } }

		/// <summary>
		///   Gets the BaseNode child itemHolder_2 as it exists in the prefab.
		/// </summary>
		public Node GiftsitemHolder_2 { get { return _giftsitemHolder_2; } }

		/// <summary>
		///   Gets the BitmapTextNode child amount_0 as it exists in the prefab.
		/// </summary>
		public BitmapTextNode Giftsamount_0 { get { return _giftsamount_0; } }

		/// <summary>
		///   Gets the BaseNode child itemHolder_1 as it exists in the prefab.
		/// </summary>
		public Node GiftsitemHolder_1 { get { return _giftsitemHolder_1; } }

		/// <summary>
		///   Gets the BaseNode child itemHolder_0 as it exists in the prefab.
		/// </summary>
		public Node GiftsitemHolder_0 { get { return _giftsitemHolder_0; } }

		/// <summary>
		///   Gets the BaseNode child multiplierFlagStates_0 as it exists in the prefab.
		/// </summary>
		public Node MultiplierFlagStates_0 { get { return _multiplierFlagStates_0; } }

		/// <summary>
		///   Gets the BitmapTextNode child multiplierFlagText as it exists in the prefab.
		/// </summary>
		public BitmapTextNode MultiplierFlagStates_0multiplierFlagText { get { return _multiplierFlagStates_0multiplierFlagText; } }

		/// <summary>
		///   Gets the BaseNode child multiplierFlagStates_1 as it exists in the prefab.
		/// </summary>
		public Node MultiplierFlagStates_1 { get { return _multiplierFlagStates_1; } }

		/// <summary>
		///   Gets the BitmapTextNode child multiplierFlagText as it exists in the prefab.
		/// </summary>
		public BitmapTextNode MultiplierFlagStates_1multiplierFlagText { get { return _multiplierFlagStates_1multiplierFlagText; } }

		/// <summary>
		///   Gets the BaseNode child multiplierFlagStates_2 as it exists in the prefab.
		/// </summary>
		public Node MultiplierFlagStates_2 { get { return _multiplierFlagStates_2; } }

		/// <summary>
		///   Gets the BitmapTextNode child multiplierFlagText as it exists in the prefab.
		/// </summary>
		public BitmapTextNode MultiplierFlagStates_2multiplierFlagText { get { return _multiplierFlagStates_2multiplierFlagText; } }

		/// <summary>
		///   Gets the BaseNode child multiplierFlagStates_3 as it exists in the prefab.
		/// </summary>
		public Node MultiplierFlagStates_3 { get { return _multiplierFlagStates_3; } }

		/// <summary>
		///   Gets the BitmapTextNode child multiplierFlagText as it exists in the prefab.
		/// </summary>
		public BitmapTextNode MultiplierFlagStates_3multiplierFlagText { get { return _multiplierFlagStates_3multiplierFlagText; } }

		/// <summary>
		///   Gets the BaseNode child multiplierFlagStates_4 as it exists in the prefab.
		/// </summary>
		public Node MultiplierFlagStates_4 { get { return _multiplierFlagStates_4; } }

		/// <summary>
		///   Gets the BitmapTextNode child multiplierFlagText as it exists in the prefab.
		/// </summary>
		public BitmapTextNode MultiplierFlagStates_4multiplierFlagText { get { return _multiplierFlagStates_4multiplierFlagText; } }

		/// <summary>
		///   Gets the ButtonNode child closeBtn as it exists in the prefab.
		/// </summary>
		public ButtonNode CloseBtn { get { return _closeBtn; } }

		/// <summary>
		///   Gets the ButtonNode child infoBtn as it exists in the prefab.
		/// </summary>
		public ButtonNode InfoBtn { get { return _infoBtn; } }

		/// <summary>
		///   Gets the BitmapTextNode child LoyaltyPointsText as it exists in the prefab.
		/// </summary>
		public BitmapTextNode LoyaltyPointsText { get { return _loyaltyPointsText; } }

		/// <summary>
		///   Gets the ButtonNode child BuyBtn as it exists in the prefab.
		/// </summary>
		public ButtonNode BuyBtn { get { return _buyBtn; } }

		/// <summary>
		///   Gets the BaseNode child saleBadgeStates as it exists in the prefab.
		/// </summary>
		public Node SaleBadgeStates { get { return _saleBadgeStates; } }

		/// <summary>
		///   Gets the BitmapTextNode child OldPriceText as it exists in the prefab.
		/// </summary>
		public BitmapTextNode OldPriceText { get { return _oldPriceText; } }

		/// <summary>
		///   Gets the BitmapTextNode child PriceText as it exists in the prefab.
		/// </summary>
		public BitmapTextNode PriceText { get { return _priceText; } }

		/// <summary>
		/// Raised by OncollectBtnClicked after the collectBtn node fires Clicked; it stays null
		/// until something subscribes, and the handler checks for that before invoking.
		/// </summary>
		public event Action collectBtnClicked;

		/// <summary>
		/// Raised by OnPigBtnClicked; the casing of these event names follows the button names and
		/// differs from event to event, so subscribers must use each exact spelling.
		/// </summary>
		public event Action PigBtnClicked;

		/// <summary>
		/// Raised by OncloseBtnClicked when closeBtn fires Clicked.
		/// </summary>
		public event Action closeBtnClicked;

		/// <summary>
		/// Raised by OninfoBtnClicked when infoBtn fires Clicked.
		/// </summary>
		public event Action infoBtnClicked;

		/// <summary>
		/// Raised by OnBuyBtnClicked when BuyBtn fires Clicked; nothing here checks price or sale
		/// state before raising it.
		/// </summary>
		public event Action BuyBtnClicked;

		/// <summary>
		/// Passes the root's Game and ContentManager to the Node base, so a null root fails with a
		/// NullReferenceException before any other step. The order matters: the view takes the
		/// root's bounds, attaches the root as its child, and only then resolves named nodes, so an
		/// exception from InitializeComponent propagates out of this constructor and no view
		/// instance reaches the caller.
		/// </summary>
		public HalloweenHlPiggyfeaturePiggyMainViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// Assigned once here; nothing in this class sets BoundingRect again, so later changes
			// to the root's bounds are not mirrored by this code.
			BoundingRect = root.BoundingRect;

			// The root is attached before any lookups run, so by the time node fields are filled
			// the prefab subtree already hangs under this view.
			this.AddChild(root);
			// Fills every node field and wires the click handlers; a missing prefab node throws
			// ViewVerificationException here and aborts construction.
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace line; node lookups already happened in the constructor, and the real
		/// work is left to the base Node.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Adds only a trace line before base deinitialization; the click subscriptions made in the
		/// constructor stay in place until Dispose removes them.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Resolves nodes top-down with BfSearch, each search starting from the nearest
		/// already-resolved parent: Modes from the root, the gift panels and buttons from Modes,
		/// slot texts and holders from their panel, flag texts from each flag node, and the badge
		/// and price texts from BuyBtn. Both gift panels hold children named amount_0..amount_4 and
		/// itemHolder_0..itemHolder_4, and every flag holds a multiplierFlagText, so the starting
		/// node decides which one each field gets. Each result is null-checked at once, and click
		/// handlers are attached only after every lookup succeeds.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;

			_modes = _root.BfSearch<Node>("Modes");

			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_giftsCollect = _modes.BfSearch<Node>("giftsCollect");

			if (_giftsCollect == null) throw new ViewVerificationException("Can not find field _giftsCollect");
			_giftsCollectamount_4 = _giftsCollect.BfSearch<BitmapTextNode>("amount_4");

			if (_giftsCollectamount_4 == null) throw new ViewVerificationException("Can not find field _giftsCollectamount_4");
			_giftsCollectamount_3 = _giftsCollect.BfSearch<BitmapTextNode>("amount_3");

			if (_giftsCollectamount_3 == null) throw new ViewVerificationException("Can not find field _giftsCollectamount_3");
			_giftsCollectamount_2 = _giftsCollect.BfSearch<BitmapTextNode>("amount_2");

			if (_giftsCollectamount_2 == null) throw new ViewVerificationException("Can not find field _giftsCollectamount_2");
			_giftsCollectamount_1 = _giftsCollect.BfSearch<BitmapTextNode>("amount_1");

			if (_giftsCollectamount_1 == null) throw new ViewVerificationException("Can not find field _giftsCollectamount_1");
			_giftsCollectamount_0 = _giftsCollect.BfSearch<BitmapTextNode>("amount_0");

			if (_giftsCollectamount_0 == null) throw new ViewVerificationException("Can not find field _giftsCollectamount_0");
			_giftsCollectitemHolder_0 = _giftsCollect.BfSearch<Node>("itemHolder_0");

			if (_giftsCollectitemHolder_0 == null) throw new ViewVerificationException("Can not find field _giftsCollectitemHolder_0");
			_giftsCollectitemHolder_1 = _giftsCollect.BfSearch<Node>("itemHolder_1");

			if (_giftsCollectitemHolder_1 == null) throw new ViewVerificationException("Can not find field _giftsCollectitemHolder_1");
			_giftsCollectitemHolder_2 = _giftsCollect.BfSearch<Node>("itemHolder_2");

			if (_giftsCollectitemHolder_2 == null) throw new ViewVerificationException("Can not find field _giftsCollectitemHolder_2");
			_giftsCollectitemHolder_3 = _giftsCollect.BfSearch<Node>("itemHolder_3");

			if (_giftsCollectitemHolder_3 == null) throw new ViewVerificationException("Can not find field _giftsCollectitemHolder_3");
			_giftsCollectitemHolder_4 = _giftsCollect.BfSearch<Node>("itemHolder_4");

			if (_giftsCollectitemHolder_4 == null) throw new ViewVerificationException("Can not find field _giftsCollectitemHolder_4");
			_collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");

			if (_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");
			_pigBtn = _modes.BfSearch<ButtonNode>("PigBtn");

			if (_pigBtn == null) throw new ViewVerificationException("Can not find field _pigBtn");
			_maxedOutStates = _modes.BfSearch<Node>("maxedOutStates");

			if (_maxedOutStates == null) throw new ViewVerificationException("Can not find field _maxedOutStates");
			_gifts = _modes.BfSearch<Node>("gifts");

			if (_gifts == null) throw new ViewVerificationException("Can not find field _gifts");
			_toturialTooltip = _gifts.BfSearch<Node>("toturialTooltip");

			if (_toturialTooltip == null) throw new ViewVerificationException("Can not find field _toturialTooltip");
			_giftsamount_4 = _gifts.BfSearch<BitmapTextNode>("amount_4");

			if (_giftsamount_4 == null) throw new ViewVerificationException("Can not find field _giftsamount_4");
			_giftsamount_3 = _gifts.BfSearch<BitmapTextNode>("amount_3");

			if (_giftsamount_3 == null) throw new ViewVerificationException("Can not find field _giftsamount_3");
			_giftsamount_2 = _gifts.BfSearch<BitmapTextNode>("amount_2");

			if (_giftsamount_2 == null) throw new ViewVerificationException("Can not find field _giftsamount_2");
			_giftsitemHolder_4 = _gifts.BfSearch<Node>("itemHolder_4");

			if (_giftsitemHolder_4 == null) throw new ViewVerificationException("Can not find field _giftsitemHolder_4");
			_giftsamount_1 = _gifts.BfSearch<BitmapTextNode>("amount_1");

			if (_giftsamount_1 == null) throw new ViewVerificationException("Can not find field _giftsamount_1");
			_giftsitemHolder_3 = _gifts.BfSearch<Node>("itemHolder_3");

			if (_giftsitemHolder_3 == null) throw new ViewVerificationException("Can not find field _giftsitemHolder_3");
			_giftsitemHolder_2 = _gifts.BfSearch<Node>("itemHolder_2");

			if (_giftsitemHolder_2 == null) throw new ViewVerificationException("Can not find field _giftsitemHolder_2");
			_giftsamount_0 = _gifts.BfSearch<BitmapTextNode>("amount_0");

			if (_giftsamount_0 == null) throw new ViewVerificationException("Can not find field _giftsamount_0");
			_giftsitemHolder_1 = _gifts.BfSearch<Node>("itemHolder_1");

			if (_giftsitemHolder_1 == null) throw new ViewVerificationException("Can not find field _giftsitemHolder_1");
			_giftsitemHolder_0 = _gifts.BfSearch<Node>("itemHolder_0");

			if (_giftsitemHolder_0 == null) throw new ViewVerificationException("Can not find field _giftsitemHolder_0");
			_multiplierFlagStates_0 = _gifts.BfSearch<Node>("multiplierFlagStates_0");

			if (_multiplierFlagStates_0 == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_0");
			_multiplierFlagStates_0multiplierFlagText = _multiplierFlagStates_0.BfSearch<BitmapTextNode>("multiplierFlagText");

			if (_multiplierFlagStates_0multiplierFlagText == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_0multiplierFlagText");
			_multiplierFlagStates_1 = _gifts.BfSearch<Node>("multiplierFlagStates_1");

			if (_multiplierFlagStates_1 == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_1");
			_multiplierFlagStates_1multiplierFlagText = _multiplierFlagStates_1.BfSearch<BitmapTextNode>("multiplierFlagText");

			if (_multiplierFlagStates_1multiplierFlagText == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_1multiplierFlagText");
			_multiplierFlagStates_2 = _gifts.BfSearch<Node>("multiplierFlagStates_2");

			if (_multiplierFlagStates_2 == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_2");
			_multiplierFlagStates_2multiplierFlagText = _multiplierFlagStates_2.BfSearch<BitmapTextNode>("multiplierFlagText");

			if (_multiplierFlagStates_2multiplierFlagText == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_2multiplierFlagText");
			_multiplierFlagStates_3 = _gifts.BfSearch<Node>("multiplierFlagStates_3");

			if (_multiplierFlagStates_3 == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_3");
			_multiplierFlagStates_3multiplierFlagText = _multiplierFlagStates_3.BfSearch<BitmapTextNode>("multiplierFlagText");

			if (_multiplierFlagStates_3multiplierFlagText == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_3multiplierFlagText");
			_multiplierFlagStates_4 = _gifts.BfSearch<Node>("multiplierFlagStates_4");

			if (_multiplierFlagStates_4 == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_4");
			_multiplierFlagStates_4multiplierFlagText = _multiplierFlagStates_4.BfSearch<BitmapTextNode>("multiplierFlagText");

			if (_multiplierFlagStates_4multiplierFlagText == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates_4multiplierFlagText");
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");

			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
			_infoBtn = _modes.BfSearch<ButtonNode>("infoBtn");

			if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
			_loyaltyPointsText = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText");

			if (_loyaltyPointsText == null) throw new ViewVerificationException("Can not find field _loyaltyPointsText");
			_buyBtn = _modes.BfSearch<ButtonNode>("BuyBtn");

			if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
			_saleBadgeStates = _buyBtn.BfSearch<Node>("saleBadgeStates");

			if (_saleBadgeStates == null) throw new ViewVerificationException("Can not find field _saleBadgeStates");
			_oldPriceText = _saleBadgeStates.BfSearch<BitmapTextNode>("OldPriceText");

			if (_oldPriceText == null) throw new ViewVerificationException("Can not find field _oldPriceText");
			_priceText = _buyBtn.BfSearch<BitmapTextNode>("PriceText");

			if (_priceText == null) throw new ViewVerificationException("Can not find field _priceText");
			_collectBtn.Clicked += OncollectBtnClicked;
			_pigBtn.Clicked += OnPigBtnClicked;
			_closeBtn.Clicked += OncloseBtnClicked;
			_infoBtn.Clicked += OninfoBtnClicked;
			_buyBtn.Clicked += OnBuyBtnClicked;
		}

		/// <summary>
		/// Queues the break_anim_0 event on the Modes state machine through
		/// ContextMarshaller.MarshalAsync with Game as the context, logging first. The string is
		/// the only link to the state machine's event, so it must match the prefab's event name
		/// exactly as written. The other event-sending methods without the _Sync suffix follow this
		/// same shape for their own node and event.
		/// </summary>
		public void Modes_break_anim_0()
		{
			Log.Info("Sending event Modes break_anim_0");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0")));
		}

		/// <summary>
		/// Sends the same event through ContextMarshaller.Marshal instead of MarshalAsync. marshal
		/// defaults to true, so Modes_break_anim_0_Sync() logs and marshals, while
		/// Modes_break_anim_0_Sync(false) skips both the log and the marshaller and calls SendEvent
		/// on the caller's own thread. Every _Sync method below repeats this branch for its node
		/// and event.
		/// </summary>
		public void Modes_break_anim_0_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Modes break_anim_0");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0")));
			} else {
				// No Log.Info on this branch, so direct sends leave no trace in the log.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0"));
			}
		}

		/// <summary>
		/// Each call builds a fresh ParamEvent&lt;string&gt; inside the lambda, so the event object
		/// is created when the marshalled action runs, not when this method is called.
		/// </summary>
		public void Modes_break_anim_1()
		{
			Log.Info("Sending event Modes break_anim_1");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1")));
		}

		public void Modes_break_anim_1_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Modes break_anim_1");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1"));
			}
		}

		/// <summary>
		/// break_auto is a separate Modes event from break; nothing here relates the two, so which
		/// one to send is left to the caller.
		/// </summary>
		public void Modes_break_auto()
		{
			Log.Info("Sending event Modes break_auto");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_auto")));
		}

		public void Modes_break_auto_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Modes break_auto");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_auto")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("break_auto"));
			}
		}

		/// <summary>
		/// Sends the plain break event; like every Modes method it targets _modes, the node found
		/// directly under the root.
		/// </summary>
		public void Modes_break()
		{
			Log.Info("Sending event Modes break");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break")));
		}

		public void Modes_break_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Modes break");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("break"));
			}
		}

		/// <summary>
		/// break_anim_1_auto and break_anim_0_auto are distinct strings from break_anim_1 and
		/// break_anim_0, so swapping one method for its near namesake reaches a different event of
		/// the Modes state machine.
		/// </summary>
		public void Modes_break_anim_1_auto()
		{
			Log.Info("Sending event Modes break_anim_1_auto");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto")));
		}

		public void Modes_break_anim_1_auto_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Modes break_anim_1_auto");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto"));
			}
		}

		public void Modes_break_anim_0_auto()
		{
			Log.Info("Sending event Modes break_anim_0_auto");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto")));
		}

		public void Modes_break_anim_0_auto_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Modes break_anim_0_auto");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto"));
			}
		}

		/// <summary>
		/// default is the last of the seven Modes events this class can send; all seven go to the
		/// single state machine on _modes.
		/// </summary>
		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

		public void Modes_default_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Modes default");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}

		/// <summary>
		/// giftsCollect takes gifts_1 through gifts_5 plus gifts_default, and _gifts offers the
		/// same names, so the method prefix, not the event string, selects the panel. For example
		/// giftsCollect_gifts_5 and gifts_gifts_5 both send gifts_5, but to different nodes.
		/// </summary>
		public void giftsCollect_gifts_5()
		{
			Log.Info("Sending event giftsCollect gifts_5");
			ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_5")));
		}

		public void giftsCollect_gifts_5_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event giftsCollect gifts_5");
				ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_5")));
			} else {
				_giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_5"));
			}
		}

		public void giftsCollect_gifts_4()
		{
			Log.Info("Sending event giftsCollect gifts_4");
			ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_4")));
		}

		public void giftsCollect_gifts_4_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event giftsCollect gifts_4");
				ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_4")));
			} else {
				_giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_4"));
			}
		}

		public void giftsCollect_gifts_3()
		{
			Log.Info("Sending event giftsCollect gifts_3");
			ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_3")));
		}

		public void giftsCollect_gifts_3_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event giftsCollect gifts_3");
				ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_3")));
			} else {
				_giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_3"));
			}
		}

		public void giftsCollect_gifts_2()
		{
			Log.Info("Sending event giftsCollect gifts_2");
			ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_2")));
		}

		public void giftsCollect_gifts_2_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event giftsCollect gifts_2");
				ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_2")));
			} else {
				_giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_2"));
			}
		}

		public void giftsCollect_gifts_1()
		{
			Log.Info("Sending event giftsCollect gifts_1");
			ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
		}

		public void giftsCollect_gifts_1_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event giftsCollect gifts_1");
				ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
			} else {
				_giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_1"));
			}
		}

		/// <summary>
		/// Reaches only _giftsCollect; the _gifts panel has its own gifts_gifts_default.
		/// </summary>
		public void giftsCollect_gifts_default()
		{
			Log.Info("Sending event giftsCollect gifts_default");
			ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
		}

		public void giftsCollect_gifts_default_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event giftsCollect gifts_default");
				ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
			} else {
				_giftsCollect.StateMachine.SendEvent(new ParamEvent<string>("gifts_default"));
			}
		}

		/// <summary>
		/// Drives only collectBtn's state machine; nothing in this class connects spund_play or
		/// spund_stop to the Clicked forwarding wired in InitializeComponent.
		/// </summary>
		public void collectBtn_spund_play()
		{
			Log.Info("Sending event collectBtn spund_play");
			ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
		}

		public void collectBtn_spund_play_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event collectBtn spund_play");
				ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
			} else {
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
			}
		}

		public void collectBtn_spund_stop()
		{
			Log.Info("Sending event collectBtn spund_stop");
			ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
		}

		public void collectBtn_spund_stop_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event collectBtn spund_stop");
				ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
			} else {
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
			}
		}

		/// <summary>
		/// maxedOutStates is resolved under Modes rather than under either gift panel, so its show
		/// and hide events act on a node beside the panels.
		/// </summary>
		public void maxedOutStates_maxedOut_show()
		{
			Log.Info("Sending event maxedOutStates maxedOut_show");
			ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
		}

		public void maxedOutStates_maxedOut_show_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event maxedOutStates maxedOut_show");
				ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
			} else {
				_maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show"));
			}
		}

		public void maxedOutStates_maxedOut_hide()
		{
			Log.Info("Sending event maxedOutStates maxedOut_hide");
			ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide")));
		}

		public void maxedOutStates_maxedOut_hide_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event maxedOutStates maxedOut_hide");
				ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide")));
			} else {
				_maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide"));
			}
		}

		/// <summary>
		/// Same event names as the giftsCollect group, routed to _gifts, the panel that also
		/// contains the tutorial tooltip and the five multiplier flag nodes.
		/// </summary>
		public void gifts_gifts_5()
		{
			Log.Info("Sending event gifts gifts_5");
			ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_5")));
		}

		public void gifts_gifts_5_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event gifts gifts_5");
				ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_5")));
			} else {
				_gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_5"));
			}
		}

		public void gifts_gifts_4()
		{
			Log.Info("Sending event gifts gifts_4");
			ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_4")));
		}

		public void gifts_gifts_4_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event gifts gifts_4");
				ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_4")));
			} else {
				_gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_4"));
			}
		}

		public void gifts_gifts_3()
		{
			Log.Info("Sending event gifts gifts_3");
			ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_3")));
		}

		public void gifts_gifts_3_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event gifts gifts_3");
				ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_3")));
			} else {
				_gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_3"));
			}
		}

		public void gifts_gifts_2()
		{
			Log.Info("Sending event gifts gifts_2");
			ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_2")));
		}

		public void gifts_gifts_2_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event gifts gifts_2");
				ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_2")));
			} else {
				_gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_2"));
			}
		}

		public void gifts_gifts_1()
		{
			Log.Info("Sending event gifts gifts_1");
			ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
		}

		public void gifts_gifts_1_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event gifts gifts_1");
				ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
			} else {
				_gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1"));
			}
		}

		public void gifts_gifts_default()
		{
			Log.Info("Sending event gifts gifts_default");
			ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
		}

		public void gifts_gifts_default_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event gifts gifts_default");
				ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
			} else {
				_gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default"));
			}
		}

		/// <summary>
		/// toturialTooltip is found under _gifts, so tooltip_hide, tooltip_show and tooltip_empty
		/// act on a node nested inside that panel.
		/// </summary>
		public void toturialTooltip_tooltip_hide()
		{
			Log.Info("Sending event toturialTooltip tooltip_hide");
			ContextMarshaller.MarshalAsync(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
		}

		public void toturialTooltip_tooltip_hide_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event toturialTooltip tooltip_hide");
				ContextMarshaller.Marshal(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
			} else {
				_toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
			}
		}

		public void toturialTooltip_tooltip_show()
		{
			Log.Info("Sending event toturialTooltip tooltip_show");
			ContextMarshaller.MarshalAsync(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
		}

		public void toturialTooltip_tooltip_show_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event toturialTooltip tooltip_show");
				ContextMarshaller.Marshal(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
			} else {
				_toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
			}
		}

		/// <summary>
		/// tooltip_empty is a third event besides show and hide, sent the same way; what it
		/// displays is defined by the node's state machine, not here.
		/// </summary>
		public void toturialTooltip_tooltip_empty()
		{
			Log.Info("Sending event toturialTooltip tooltip_empty");
			ContextMarshaller.MarshalAsync(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
		}

		public void toturialTooltip_tooltip_empty_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event toturialTooltip tooltip_empty");
				ContextMarshaller.Marshal(Game, () => _toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
			} else {
				_toturialTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
			}
		}

		/// <summary>
		/// Each of the five multiplier flag nodes has its own flag_show and flag_hide methods; the
		/// event string is identical for all five, so only the method name picks the flag, e.g.
		/// multiplierFlagStates_3_flag_show reaches _multiplierFlagStates_3 alone.
		/// </summary>
		public void multiplierFlagStates_0_flag_show()
		{
			Log.Info("Sending event multiplierFlagStates_0 flag_show");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
		}

		public void multiplierFlagStates_0_flag_show_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event multiplierFlagStates_0 flag_show");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
			} else {
				_multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
			}
		}

		public void multiplierFlagStates_0_flag_hide()
		{
			Log.Info("Sending event multiplierFlagStates_0 flag_hide");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
		}

		public void multiplierFlagStates_0_flag_hide_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event multiplierFlagStates_0 flag_hide");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
			} else {
				_multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
			}
		}

		public void multiplierFlagStates_1_flag_show()
		{
			Log.Info("Sending event multiplierFlagStates_1 flag_show");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
		}

		public void multiplierFlagStates_1_flag_show_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event multiplierFlagStates_1 flag_show");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
			} else {
				_multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
			}
		}

		public void multiplierFlagStates_1_flag_hide()
		{
			Log.Info("Sending event multiplierFlagStates_1 flag_hide");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
		}

		public void multiplierFlagStates_1_flag_hide_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event multiplierFlagStates_1 flag_hide");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
			} else {
				_multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
			}
		}

		public void multiplierFlagStates_2_flag_show()
		{
			Log.Info("Sending event multiplierFlagStates_2 flag_show");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
		}

		public void multiplierFlagStates_2_flag_show_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event multiplierFlagStates_2 flag_show");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
			} else {
				_multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
			}
		}

		public void multiplierFlagStates_2_flag_hide()
		{
			Log.Info("Sending event multiplierFlagStates_2 flag_hide");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
		}

		public void multiplierFlagStates_2_flag_hide_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event multiplierFlagStates_2 flag_hide");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
			} else {
				_multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
			}
		}

		public void multiplierFlagStates_3_flag_show()
		{
			Log.Info("Sending event multiplierFlagStates_3 flag_show");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
		}

		public void multiplierFlagStates_3_flag_show_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event multiplierFlagStates_3 flag_show");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
			} else {
				_multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
			}
		}

		public void multiplierFlagStates_3_flag_hide()
		{
			Log.Info("Sending event multiplierFlagStates_3 flag_hide");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
		}

		public void multiplierFlagStates_3_flag_hide_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event multiplierFlagStates_3 flag_hide");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
			} else {
				_multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
			}
		}

		/// <summary>
		/// The highest flag index; there is no flag node beyond _multiplierFlagStates_4 for these
		/// methods to reach.
		/// </summary>
		public void multiplierFlagStates_4_flag_show()
		{
			Log.Info("Sending event multiplierFlagStates_4 flag_show");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_4.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
		}

		public void multiplierFlagStates_4_flag_show_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event multiplierFlagStates_4 flag_show");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_4.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
			} else {
				_multiplierFlagStates_4.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
			}
		}

		public void multiplierFlagStates_4_flag_hide()
		{
			Log.Info("Sending event multiplierFlagStates_4 flag_hide");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_4.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
		}

		public void multiplierFlagStates_4_flag_hide_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event multiplierFlagStates_4 flag_hide");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_4.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
			} else {
				_multiplierFlagStates_4.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
			}
		}

		/// <summary>
		/// closeBtn and infoBtn take the same four events, dis, up, spund_play and spund_stop, each
		/// sent only to the button named in the method.
		/// </summary>
		public void closeBtn_dis()
		{
			Log.Info("Sending event closeBtn dis");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void closeBtn_dis_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event closeBtn dis");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// up is a separate event from dis; sending one does not send the other, so the caller
		/// chooses the state explicitly.
		/// </summary>
		public void closeBtn_up()
		{
			Log.Info("Sending event closeBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void closeBtn_up_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event closeBtn up");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		public void closeBtn_spund_play()
		{
			Log.Info("Sending event closeBtn spund_play");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
		}

		public void closeBtn_spund_play_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event closeBtn spund_play");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
			}
		}

		public void closeBtn_spund_stop()
		{
			Log.Info("Sending event closeBtn spund_stop");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
		}

		public void closeBtn_spund_stop_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event closeBtn spund_stop");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
			}
		}

		/// <summary>
		/// Mirrors the closeBtn group event for event, but targets _infoBtn.
		/// </summary>
		public void infoBtn_dis()
		{
			Log.Info("Sending event infoBtn dis");
			ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void infoBtn_dis_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event infoBtn dis");
				ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			} else {
				_infoBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		public void infoBtn_up()
		{
			Log.Info("Sending event infoBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void infoBtn_up_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event infoBtn up");
				ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			} else {
				_infoBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		public void infoBtn_spund_play()
		{
			Log.Info("Sending event infoBtn spund_play");
			ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
		}

		public void infoBtn_spund_play_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event infoBtn spund_play");
				ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
			} else {
				_infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
			}
		}

		public void infoBtn_spund_stop()
		{
			Log.Info("Sending event infoBtn spund_stop");
			ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
		}

		public void infoBtn_spund_stop_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event infoBtn spund_stop");
				ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
			} else {
				_infoBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
			}
		}

		/// <summary>
		/// BuyBtn takes only spund_play and spund_stop here; its sale badge is a separate node with
		/// its own state machine, driven by the saleBadgeStates methods.
		/// </summary>
		public void BuyBtn_spund_play()
		{
			Log.Info("Sending event BuyBtn spund_play");
			ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
		}

		public void BuyBtn_spund_play_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event BuyBtn spund_play");
				ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
			} else {
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
			}
		}

		public void BuyBtn_spund_stop()
		{
			Log.Info("Sending event BuyBtn spund_stop");
			ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
		}

		public void BuyBtn_spund_stop_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event BuyBtn spund_stop");
				ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
			} else {
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
			}
		}

		/// <summary>
		/// saleBadgeStates was looked up under BuyBtn, and OldPriceText under it, so showing or
		/// hiding the badge acts on the node that holds the old price text.
		/// </summary>
		public void saleBadgeStates_sale_show()
		{
			Log.Info("Sending event saleBadgeStates sale_show");
			ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
		}

		public void saleBadgeStates_sale_show_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event saleBadgeStates sale_show");
				ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
			} else {
				_saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show"));
			}
		}

		/// <summary>
		/// The hide counterpart; nothing here clears OldPriceText, so its text stays as last set
		/// while hidden.
		/// </summary>
		public void saleBadgeStates_sale_hide()
		{
			Log.Info("Sending event saleBadgeStates sale_hide");
			ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide")));
		}

		public void saleBadgeStates_sale_hide_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event saleBadgeStates sale_hide");
				ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide")));
			} else {
				_saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide"));
			}
		}

		/// <summary>
		/// Invoked by collectBtn.Clicked once InitializeComponent subscribes it; it logs, then
		/// raises collectBtnClicked only if a subscriber exists, so clicks with no listener are
		/// just logged. An override that does not call this base version stops the public event
		/// from firing.
		/// </summary>
		protected virtual void OncollectBtnClicked()
		{
			Log.Info("collectBtnClicked");

			if (collectBtnClicked != null)
				collectBtnClicked();
		}

		/// <summary>
		/// Same pattern for PigBtn: log, then raise PigBtnClicked if anyone subscribed.
		/// </summary>
		protected virtual void OnPigBtnClicked()
		{
			Log.Info("PigBtnClicked");

			if (PigBtnClicked != null)
				PigBtnClicked();
		}

		/// <summary>
		/// Same pattern for closeBtn; closing the view is left to whoever handles closeBtnClicked.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");

			if (closeBtnClicked != null)
				closeBtnClicked();
		}

		/// <summary>
		/// Same pattern for infoBtn.
		/// </summary>
		protected virtual void OninfoBtnClicked()
		{
			Log.Info("infoBtnClicked");

			if (infoBtnClicked != null)
				infoBtnClicked();
		}

		/// <summary>
		/// Same pattern for BuyBtn; any purchase handling belongs to subscribers of BuyBtnClicked.
		/// </summary>
		protected virtual void OnBuyBtnClicked()
		{
			Log.Info("BuyBtnClicked");

			if (BuyBtnClicked != null)
				BuyBtnClicked();
		}

		/// <summary>
		/// Detaches the five click handlers before base.Dispose, so the buttons no longer hold
		/// delegates back to this view. Each button field is null-checked first, so Dispose
		/// tolerates a field that was never assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if (_collectBtn != null)
				_collectBtn.Clicked -= OncollectBtnClicked;
			if (_pigBtn != null)
				_pigBtn.Clicked -= OnPigBtnClicked;
			if (_closeBtn != null)
				_closeBtn.Clicked -= OncloseBtnClicked;
			if (_infoBtn != null)
				_infoBtn.Clicked -= OninfoBtnClicked;
			if (_buyBtn != null)
				_buyBtn.Clicked -= OnBuyBtnClicked;
			// Runs after the unsubscriptions, so Node's own disposal sees the buttons with these
			// handlers already removed.
			base.Dispose(disposing);
		}

		/// <summary>
		/// One static logger shared by all instances and named after the class; every trace line,
		/// click log and marshalled event send goes through it.
		/// </summary>
		static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlPiggyfeaturePiggyMainViewBase");
		/// <summary>
		/// The prefab root passed to the constructor, also added as this view's child; the Modes
		/// lookup starts here and every other node is reached from Modes.
		/// </summary>
		protected Node _root;

		/// <summary>
		/// Every other field except _root is found under this node, directly or through a child,
		/// and the seven Modes events go to its state machine.
		/// </summary>
		protected Node _modes;

		/// <summary>
		/// Panel whose amount_0..amount_4 texts and itemHolder_0..itemHolder_4 nodes fill the
		/// fields prefixed _giftsCollect, and the target of the giftsCollect_ event methods.
		/// </summary>
		protected Node _giftsCollect;

		/// <summary>
		/// These amount texts share names with the ones under _gifts; the field prefix records
		/// which panel each came from.
		/// </summary>
		protected BitmapTextNode _giftsCollectamount_4;

		protected BitmapTextNode _giftsCollectamount_3;

		protected BitmapTextNode _giftsCollectamount_2;

		protected BitmapTextNode _giftsCollectamount_1;

		protected BitmapTextNode _giftsCollectamount_0;

		/// <summary>
		/// Item holders are plain Node values; this class only finds and exposes them and never
		/// adds anything to them.
		/// </summary>
		protected Node _giftsCollectitemHolder_0;

		protected Node _giftsCollectitemHolder_1;

		protected Node _giftsCollectitemHolder_2;

		protected Node _giftsCollectitemHolder_3;

		protected Node _giftsCollectitemHolder_4;

		/// <summary>
		/// Its Clicked event is subscribed in InitializeComponent and unsubscribed in Dispose; the
		/// same holds for _pigBtn, _closeBtn, _infoBtn and _buyBtn.
		/// </summary>
		protected ButtonNode _collectBtn;

		protected ButtonNode _pigBtn;

		/// <summary>
		/// Found under Modes, beside the gift panels, and driven only by maxedOut_show and
		/// maxedOut_hide.
		/// </summary>
		protected Node _maxedOutStates;

		/// <summary>
		/// Second gift panel; besides its own amount and item holder fields it is the parent of
		/// _toturialTooltip and the five multiplier flag nodes.
		/// </summary>
		protected Node _gifts;

		protected Node _toturialTooltip;

		/// <summary>
		/// The _gifts slot fields are declared and looked up in a mixed order, 4, 3, 2, then holder
		/// 4 and so on; each field is bound by the index in its node name, whatever the order.
		/// </summary>
		protected BitmapTextNode _giftsamount_4;

		protected BitmapTextNode _giftsamount_3;

		protected BitmapTextNode _giftsamount_2;

		protected Node _giftsitemHolder_4;

		protected BitmapTextNode _giftsamount_1;

		protected Node _giftsitemHolder_3;

		protected Node _giftsitemHolder_2;

		protected BitmapTextNode _giftsamount_0;

		protected Node _giftsitemHolder_1;

		protected Node _giftsitemHolder_0;

		/// <summary>
		/// Each flag node is both the target of flag_show and flag_hide and the parent used to find
		/// its own multiplierFlagText.
		/// </summary>
		protected Node _multiplierFlagStates_0;

		/// <summary>
		/// Found by searching from _multiplierFlagStates_0 only; the other four flags hold nodes
		/// with the same name, which is why each text field is paired with its flag.
		/// </summary>
		protected BitmapTextNode _multiplierFlagStates_0multiplierFlagText;

		protected Node _multiplierFlagStates_1;

		protected BitmapTextNode _multiplierFlagStates_1multiplierFlagText;

		protected Node _multiplierFlagStates_2;

		protected BitmapTextNode _multiplierFlagStates_2multiplierFlagText;

		protected Node _multiplierFlagStates_3;

		protected BitmapTextNode _multiplierFlagStates_3multiplierFlagText;

		protected Node _multiplierFlagStates_4;

		protected BitmapTextNode _multiplierFlagStates_4multiplierFlagText;

		/// <summary>
		/// Target of the dis, up, spund_play and spund_stop events as well as the source of
		/// closeBtnClicked.
		/// </summary>
		protected ButtonNode _closeBtn;

		protected ButtonNode _infoBtn;

		/// <summary>
		/// Looked up directly under Modes; this class never sets its text.
		/// </summary>
		protected BitmapTextNode _loyaltyPointsText;

		/// <summary>
		/// Parent of both _saleBadgeStates and _priceText, so those lookups depend on this one
		/// succeeding first.
		/// </summary>
		protected ButtonNode _buyBtn;

		/// <summary>
		/// Nested in BuyBtn and parent of _oldPriceText; its state machine receives sale_show and
		/// sale_hide.
		/// </summary>
		protected Node _saleBadgeStates;

		/// <summary>
		/// Found under the sale badge, not directly under BuyBtn.
		/// </summary>
		protected BitmapTextNode _oldPriceText;

		/// <summary>
		/// Found directly under BuyBtn, beside the badge rather than inside it; the last lookup
		/// before the click handlers are wired.
		/// </summary>
		protected BitmapTextNode _priceText;
	}
}
