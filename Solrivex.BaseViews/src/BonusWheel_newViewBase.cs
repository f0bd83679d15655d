/*
 * Wraps an already-built scene subtree as a view. It resolves named descendant nodes into typed
 * fields, exposes some of them as read-only properties, re-raises button clicks as plain Action
 * events, and drives node state machines by sending string-named events. Construction attaches the
 * given root as a child, copies its bounds and runs InitializeComponent, which looks up each node
 * from an already resolved parent, throws ViewVerificationException at the first one it cannot
 * find, and then subscribes the click handlers. Each outward command logs and then passes a lambda
 * that calls StateMachine.SendEvent to ContextMarshaller together with Game. Most commands use
 * MarshalAsync, while the _Sync variants use Marshal and can bypass marshalling. Dispose removes
 * the fourteen click subscriptions that InitializeComponent added, then defers to the base class.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews
{
	/// <summary>
	/// Class BonusWheel_newViewBase
	/// </summary>
	public class BonusWheel_newViewBase : Node
	{
		/// <summary>
		/// _root
		/// </summary>
		protected Node _root;
		
		/// <summary>
		/// _featureName
		/// </summary>
		protected Node _featureName;
		
		/// <summary>
		/// _infoBtn
		/// </summary>
		protected ButtonNode _infoBtn;
		
		/// <summary>
		/// _closeBtn
		/// </summary>
		protected ButtonNode _closeBtn;
		
		/// <summary>
		/// _daysStates
		/// </summary>
		protected Node _daysStates;
		
		/// <summary>
		/// _check
		/// </summary>
		protected Node _check;
		
		/// <summary>
		/// _dayText_7
		/// </summary>
		protected BitmapTextNode _dayText_7;
		
		/// <summary>
		/// _wheelsPosition
		/// </summary>
		protected Node _wheelsPosition;
		
		/// <summary>
		/// _mainSound
		/// </summary>
		protected Node _mainSound;
		
		/// <summary>
		/// _epicWheelBtn
		/// </summary>
		protected Node _epicWheelBtn;
		
		/// <summary>
		/// _megaWheelBtn
		/// </summary>
		protected Node _megaWheelBtn;
		
		/// <summary>
		/// _bonusWheelBtn
		/// </summary>
		protected Node _bonusWheelBtn;
		
		/// <summary>
		/// _wheels
		/// </summary>
		protected Node _wheels;
		
		/// <summary>
		/// _bonusBundles
		/// </summary>
		protected Node _bonusBundles;
		
		/// <summary>
		/// _bonusBundlesStates
		/// </summary>
		protected Node _bonusBundlesStates;
		
		/// <summary>
		/// _bonusFSBtn_1
		/// </summary>
		protected ButtonNode _bonusFSBtn_1;
		
		/// <summary>
		/// _bonusFSBtn_0
		/// </summary>
		protected ButtonNode _bonusFSBtn_0;
		
		/// <summary>
		/// _bonusPinBtn
		/// </summary>
		protected ButtonNode _bonusPinBtn;
		
		/// <summary>
		/// _bonusPinPriceText_1
		/// </summary>
		protected BitmapTextNode _bonusPinPriceText_1;
		
		/// <summary>
		/// _bonusPinPriceText_0
		/// </summary>
		protected BitmapTextNode _bonusPinPriceText_0;
		
		/// <summary>
		/// _bonusPinPriceText
		/// </summary>
		protected BitmapTextNode _bonusPinPriceText;
		
		/// <summary>
		/// _bonusSpinsText_1
		/// </summary>
		protected BitmapTextNode _bonusSpinsText_1;
		
		/// <summary>
		/// _bonusSpinsText_0
		/// </summary>
		protected BitmapTextNode _bonusSpinsText_0;
		
		/// <summary>
		/// _bonusPinText
		/// </summary>
		protected BitmapTextNode _bonusPinText;
		
		/// <summary>
		/// _bonusWheel
		/// </summary>
		protected Node _bonusWheel;
		
		/// <summary>
		/// _bonusPinAdditional
		/// </summary>
		protected Node _bonusPinAdditional;
		
		/// <summary>
		/// _bonusSpinBtn
		/// </summary>
		protected ButtonNode _bonusSpinBtn;
		
		/// <summary>
		/// _bonusSpinBtnPriceStates
		/// </summary>
		protected ColorCorrectionNode _bonusSpinBtnPriceStates;
		
		/// <summary>
		/// _bonusSpinBtnPriceStatestxt1
		/// </summary>
		protected BitmapTextNode _bonusSpinBtnPriceStatestxt1;
		
		/// <summary>
		/// _bonusSpinBtnPriceStatesSpinsAnim
		/// </summary>
		protected Node _bonusSpinBtnPriceStatesSpinsAnim;
		
		/// <summary>
		/// _bonusSpinBtnPriceStatesSpinsAnimSpinsText
		/// </summary>
		protected BitmapTextNode _bonusSpinBtnPriceStatesSpinsAnimSpinsText;
		
		/// <summary>
		/// _bonusSpinBtnPriceStatesPriceText
		/// </summary>
		protected BitmapTextNode _bonusSpinBtnPriceStatesPriceText;
		
		/// <summary>
		/// _bonusSpinBtnPriceStatestxt2
		/// </summary>
		protected BitmapTextNode _bonusSpinBtnPriceStatestxt2;
		
		/// <summary>
		/// _bonusWinAnim
		/// </summary>
		protected Node _bonusWinAnim;
		
		/// <summary>
		/// _bonusInner
		/// </summary>
		protected Node _bonusInner;
		
		/// <summary>
		/// _bWBoosterStates
		/// </summary>
		protected Node _bWBoosterStates;
		
		/// <summary>
		/// _fSCountText
		/// </summary>
		protected BitmapTextNode _fSCountText;
		
		/// <summary>
		/// _bonusWin_4
		/// </summary>
		protected BitmapTextNode _bonusWin_4;
		
		/// <summary>
		/// _fSWheelStates
		/// </summary>
		protected Node _fSWheelStates;
		
		/// <summary>
		/// _xPBoosterStates
		/// </summary>
		protected Node _xPBoosterStates;
		
		/// <summary>
		/// _xPCountText
		/// </summary>
		protected BitmapTextNode _xPCountText;
		
		/// <summary>
		/// _bonusWin_12
		/// </summary>
		protected BitmapTextNode _bonusWin_12;
		
		/// <summary>
		/// _xPDuration
		/// </summary>
		protected Node _xPDuration;
		
		/// <summary>
		/// _xPDurationText
		/// </summary>
		protected BitmapTextNode _xPDurationText;
		
		/// <summary>
		/// _bonusWin_15
		/// </summary>
		protected BitmapTextNode _bonusWin_15;

		/// <summary>
		/// _bonusWin_14
		/// </summary>
		protected BitmapTextNode _bonusWin_14;

		/// <summary>
		/// _bonusWin_13
		/// </summary>
		protected BitmapTextNode _bonusWin_13;

		/// <summary>
		/// _bonusWin_11
		/// </summary>
		protected BitmapTextNode _bonusWin_11;

		/// <summary>
		/// _bonusWin_10
		/// </summary>
		protected BitmapTextNode _bonusWin_10;

		/// <summary>
		/// _bonusWin_9
		/// </summary>
		protected BitmapTextNode _bonusWin_9;

		/// <summary>
		/// _bonusWin_7
		/// </summary>
		protected BitmapTextNode _bonusWin_7;

		/// <summary>
		/// _bonusWin_6
		/// </summary>
		protected BitmapTextNode _bonusWin_6;

		/// <summary>
		/// _bonusWin_5
		/// </summary>
		protected BitmapTextNode _bonusWin_5;

		/// <summary>
		/// _bonusWin_3
		/// </summary>
		protected BitmapTextNode _bonusWin_3;

		/// <summary>
		/// _bonusWin_2
		/// </summary>
		protected BitmapTextNode _bonusWin_2;

		/// <summary>
		/// _bonusWin_1
		/// </summary>
		protected BitmapTextNode _bonusWin_1;

		/// <summary>
		/// _cBBoosterStates
		/// </summary>
		protected Node _cBBoosterStates;
		
		/// <summary>
		/// _cBCountText
		/// </summary>
		protected BitmapTextNode _cBCountText;
		
		/// <summary>
		/// _bonusWin_8
		/// </summary>
		protected BitmapTextNode _bonusWin_8;
		
		/// <summary>
		/// _fadeStates
		/// </summary>
		protected Node _fadeStates;
		
		/// <summary>
		/// _epicBundles
		/// </summary>
		protected Node _epicBundles;
		
		/// <summary>
		/// _epicBundlesStates
		/// </summary>
		protected Node _epicBundlesStates;
		
		/// <summary>
		/// _epicFSBtn_1
		/// </summary>
		protected ButtonNode _epicFSBtn_1;
		
		/// <summary>
		/// _epicFSBtn_0
		/// </summary>
		protected ButtonNode _epicFSBtn_0;
		
		/// <summary>
		/// _epicPinBtn
		/// </summary>
		protected ButtonNode _epicPinBtn;
		
		/// <summary>
		/// _epicPinPriceText_1
		/// </summary>
		protected BitmapTextNode _epicPinPriceText_1;

		/// <summary>
		/// _epicPinPriceText_0
		/// </summary>
		protected BitmapTextNode _epicPinPriceText_0;

		/// <summary>
		/// _epicPinPriceText
		/// </summary>
		protected BitmapTextNode _epicPinPriceText;

		/// <summary>
		/// _epicSpinsText_1
		/// </summary>
		protected BitmapTextNode _epicSpinsText_1;

		/// <summary>
		/// _epicSpinsText_0
		/// </summary>
		protected BitmapTextNode _epicSpinsText_0;

		/// <summary>
		/// _epicPinText
		/// </summary>
		protected BitmapTextNode _epicPinText;
		
		/// <summary>
		/// _megaBundles
		/// </summary>
		protected Node _megaBundles;
		
		/// <summary>
		/// _megaBundlesStates
		/// </summary>
		protected Node _megaBundlesStates;
		
		/// <summary>
		/// _megaFSBtn_1
		/// </summary>
		protected ButtonNode _megaFSBtn_1;
		
		/// <summary>
		/// _megaFSBtn_0
		/// </summary>
		protected ButtonNode _megaFSBtn_0;
		
		/// <summary>
		/// _megaPinBtn
		/// </summary>
		protected ButtonNode _megaPinBtn;
		
		/// <summary>
		/// _megaPinPriceText_1
		/// </summary>
		protected BitmapTextNode _megaPinPriceText_1;

		/// <summary>
		/// _megaPinPriceText_0
		/// </summary>
		protected BitmapTextNode _megaPinPriceText_0;

		/// <summary>
		/// _megaPinPriceText
		/// </summary>
		protected BitmapTextNode _megaPinPriceText;

		/// <summary>
		/// _megaSpinsText_1
		/// </summary>
		protected BitmapTextNode _megaSpinsText_1;

		/// <summary>
		/// _megaSpinsText_0
		/// </summary>
		protected BitmapTextNode _megaSpinsText_0;

		/// <summary>
		/// _megaPinText
		/// </summary>
		protected BitmapTextNode _megaPinText;
		
		/// <summary>
		/// _megaWheel
		/// </summary>
		protected Node _megaWheel;
		
		/// <summary>
		/// _megaPinAdditional
		/// </summary>
		protected Node _megaPinAdditional;
		
		/// <summary>
		/// _megaSpinBtn
		/// </summary>
		protected ButtonNode _megaSpinBtn;
		
		/// <summary>
		/// _megaSpinBtnPriceStates
		/// </summary>
		protected ColorCorrectionNode _megaSpinBtnPriceStates;
		
		/// <summary>
		/// _megaSpinBtnPriceStatestxt1
		/// </summary>
		protected BitmapTextNode _megaSpinBtnPriceStatestxt1;
		
		/// <summary>
		/// _megaSpinBtnPriceStatesSpinsAnim
		/// </summary>
		protected Node _megaSpinBtnPriceStatesSpinsAnim;
		
		/// <summary>
		/// _megaSpinBtnPriceStatesSpinsAnimSpinsText
		/// </summary>
		protected BitmapTextNode _megaSpinBtnPriceStatesSpinsAnimSpinsText;
		
		/// <summary>
		/// _megaSpinBtnPriceStatesPriceText
		/// </summary>
		protected BitmapTextNode _megaSpinBtnPriceStatesPriceText;
		
		/// <summary>
		/// _megaSpinBtnPriceStatestxt2
		/// </summary>
		protected BitmapTextNode _megaSpinBtnPriceStatestxt2;
		
		/// <summary>
		/// _megaWinAnim
		/// </summary>
		protected Node _megaWinAnim;
		
		/// <summary>
		/// _megaInner
		/// </summary>
		protected Node _megaInner;
		
		/// <summary>
		/// _megaWin_1
		/// </summary>
		protected BitmapTextNode _megaWin_1;

		/// <summary>
		/// _megaWin_15
		/// </summary>
		protected BitmapTextNode _megaWin_15;

		/// <summary>
		/// _megaWin_14
		/// </summary>
		protected BitmapTextNode _megaWin_14;

		/// <summary>
		/// _megaWin_13
		/// </summary>
		protected BitmapTextNode _megaWin_13;

		/// <summary>
		/// _megaWin_12
		/// </summary>
		protected BitmapTextNode _megaWin_12;

		/// <summary>
		/// _megaWin_11
		/// </summary>
		protected BitmapTextNode _megaWin_11;

		/// <summary>
		/// _megaWin_10
		/// </summary>
		protected BitmapTextNode _megaWin_10;

		/// <summary>
		/// _megaWin_9
		/// </summary>
		protected BitmapTextNode _megaWin_9;

		/// <summary>
		/// _megaWin_8
		/// </summary>
		protected BitmapTextNode _megaWin_8;

		/// <summary>
		/// _megaWin_7
		/// </summary>
		protected BitmapTextNode _megaWin_7;

		/// <summary>
		/// _megaWin_6
		/// </summary>
		protected BitmapTextNode _megaWin_6;

		/// <summary>
		/// _megaWin_5
		/// </summary>
		protected BitmapTextNode _megaWin_5;

		/// <summary>
		/// _megaWin_4
		/// </summary>
		protected BitmapTextNode _megaWin_4;

		/// <summary>
		/// _megaWin_3
		/// </summary>
		protected BitmapTextNode _megaWin_3;

		/// <summary>
		/// _megaWin_2
		/// </summary>
		protected BitmapTextNode _megaWin_2;
		
		/// <summary>
		/// _epicWheel
		/// </summary>
		protected Node _epicWheel;
		
		/// <summary>
		/// _epicPinAdditional
		/// </summary>
		protected Node _epicPinAdditional;
		
		/// <summary>
		/// _epicSpinBtn
		/// </summary>
		protected ButtonNode _epicSpinBtn;
		
		/// <summary>
		/// _epicSpinBtnPriceStates
		/// </summary>
		protected ColorCorrectionNode _epicSpinBtnPriceStates;
		
		/// <summary>
		/// _epicSpinBtnPriceStatestxt1
		/// </summary>
		protected BitmapTextNode _epicSpinBtnPriceStatestxt1;
		
		/// <summary>
		/// _epicSpinBtnPriceStatesSpinsAnim
		/// </summary>
		protected Node _epicSpinBtnPriceStatesSpinsAnim;
		
		/// <summary>
		/// _epicSpinBtnPriceStatesSpinsAnimSpinsText
		/// </summary>
		protected BitmapTextNode _epicSpinBtnPriceStatesSpinsAnimSpinsText;
		
		/// <summary>
		/// _epicSpinBtnPriceStatesPriceText
		/// </summary>
		protected BitmapTextNode _epicSpinBtnPriceStatesPriceText;
		
		/// <summary>
		/// _epicSpinBtnPriceStatestxt2
		/// </summary>
		protected BitmapTextNode _epicSpinBtnPriceStatestxt2;
		
		/// <summary>
		/// _epicWinAnim
		/// </summary>
		protected Node _epicWinAnim;
		
		/// <summary>
		/// _epicInner
		/// </summary>
		protected Node _epicInner;
		
		/// <summary>
		/// _epicWin_0
		/// </summary>
		protected BitmapTextNode _epicWin_0;

		/// <summary>
		/// _epicWin_1
		/// </summary>
		protected BitmapTextNode _epicWin_1;

		/// <summary>
		/// _epicWin_2
		/// </summary>
		protected BitmapTextNode _epicWin_2;

		/// <summary>
		/// _epicWin_3
		/// </summary>
		protected BitmapTextNode _epicWin_3;

		/// <summary>
		/// _epicWin_4
		/// </summary>
		protected BitmapTextNode _epicWin_4;

		/// <summary>
		/// _epicWin_5
		/// </summary>
		protected BitmapTextNode _epicWin_5;

		/// <summary>
		/// _epicWin_6
		/// </summary>
		protected BitmapTextNode _epicWin_6;

		/// <summary>
		/// _epicWin_7
		/// </summary>
		protected BitmapTextNode _epicWin_7;

		/// <summary>
		/// _epicWin_8
		/// </summary>
		protected BitmapTextNode _epicWin_8;

		/// <summary>
		/// _epicWin_9
		/// </summary>
		protected BitmapTextNode _epicWin_9;

		/// <summary>
		/// _epicWin_10
		/// </summary>
		protected BitmapTextNode _epicWin_10;

		/// <summary>
		/// _epicWin_11
		/// </summary>
		protected BitmapTextNode _epicWin_11;

		/// <summary>
		/// _epicWin_12
		/// </summary>
		protected BitmapTextNode _epicWin_12;

		/// <summary>
		/// _epicWin_13
		/// </summary>
		protected BitmapTextNode _epicWin_13;

		/// <summary>
		/// _epicWin_14
		/// </summary>
		protected BitmapTextNode _epicWin_14;

		/// <summary>
		/// _epicWin_15
		/// </summary>
		protected BitmapTextNode _epicWin_15;

		/// <summary>
		/// Read-only accessors for the nodes callers reach directly. Each returns the field that
		/// InitializeComponent assigned, so after a successful constructor none is null unless a
		/// subclass reassigns the protected field. Nodes such as _root, _infoBtn and the pin price
		/// texts have no property: _infoBtn's clicks surface only through InfoBtnClicked, and the
		/// others are reachable only from subclasses.
		/// </summary>
		public Node FeatureName
		{
			get { return _featureName; }
		}
		
		/// <summary>
		/// DaysStates is the node under which _check and _dayText_7 were searched, so the Check_
		/// senders below act on a child of this node.
		/// </summary>
		public Node DaysStates
		{
			get { return _daysStates; }
		}
		
		/// <summary>
		/// The three wheel-selector nodes are typed as plain Node, not ButtonNode, so this class
		/// subscribes no click handler for them and raises no event on their behalf.
		/// </summary>
		public Node EpicWheelBtn
		{
			get { return _epicWheelBtn; }
		}
		
		public Node MegaWheelBtn
		{
			get { return _megaWheelBtn; }
		}
		
		public Node BonusWheelBtn
		{
			get { return _bonusWheelBtn; }
		}

		/// <summary>
		/// Wheels is the parent from which the bundle nodes, the three wheel nodes and FadeStates
		/// were all searched.
		/// </summary>
		public Node Wheels
		{
			get { return _wheels; }
		}

		public Node BonusBundles
		{
			get { return _bonusBundles; }
		}
		
		/// <summary>
		/// Each spin button is exposed together with its PriceStates ColorCorrectionNode and that
		/// node's SpinsAnim child. All three spin buttons have children with the same names, and
		/// they are told apart only by which spin button the search started from.
		/// </summary>
		public ButtonNode BonusSpinBtn
		{
			get { return _bonusSpinBtn; }
		}
		
		public ColorCorrectionNode BonusSpinBtnPriceStates
		{
			get { return _bonusSpinBtnPriceStates; }
		}
		
		public Node BonusSpinBtnPriceStatesSpinsAnim
		{
			get { return _bonusSpinBtnPriceStatesSpinsAnim; }
		}	

		/// <summary>
		/// Text nodes inside the booster groups. FSCountText lies under BWBoosterStates,
		/// XPCountText lies under XPBoosterStates, XPDurationText lies under XPDuration inside
		/// XPBoosterStates, and CBCountText lies under CBBoosterStates.
		/// </summary>
		public BitmapTextNode FSCountText
		{
			get { return _fSCountText; }
		}
		
		public BitmapTextNode XPCountText
		{
			get { return _xPCountText; }
		}
		
		public BitmapTextNode XPDurationText
		{
			get { return _xPDurationText; }
		}
		
		public BitmapTextNode CBCountText
		{
			get { return _cBCountText; }
		}

		/// <summary>
		/// EpicBundles and MegaBundles mirror BonusBundles. Each is the node that receives its
		/// group's hide and show events, while the pin and free-spin buttons of that group were
		/// searched in its States child.
		/// </summary>
		public Node EpicBundles
		{
			get { return _epicBundles; }
		}

		public Node MegaBundles
		{
			get { return _megaBundles; }
		}
		
		/// <summary>
		/// The mega and epic spin-button accessors follow the same triple as the bonus ones: the
		/// button, its PriceStates node, and that node's SpinsAnim child.
		/// </summary>
		public ButtonNode MegaSpinBtn
		{
			get { return _megaSpinBtn; }
		}
		
		public ColorCorrectionNode MegaSpinBtnPriceStates
		{
			get { return _megaSpinBtnPriceStates; }
		}
		
		public Node MegaSpinBtnPriceStatesSpinsAnim
		{
			get { return _megaSpinBtnPriceStatesSpinsAnim; }
		}	

		public ButtonNode EpicSpinBtn
		{
			get { return _epicSpinBtn; }
		}
		
		public ColorCorrectionNode EpicSpinBtnPriceStates
		{
			get { return _epicSpinBtnPriceStates; }
		}
		
		public Node EpicSpinBtnPriceStatesSpinsAnim
		{
			get { return _epicSpinBtnPriceStatesSpinsAnim; }
		}	

		/// <summary>
		/// Each event is raised by the matching protected OnXxxClicked method, which runs when the
		/// corresponding ButtonNode.Clicked fires. With no subscriber, a click is only logged. The
		/// fourteen events, their handlers, the subscriptions in InitializeComponent and the
		/// removals in Dispose must stay in step, so adding a button means touching all four
		/// places.
		/// </summary>
		public event Action InfoBtnClicked;
		
		public event Action CloseBtnClicked;
		
		public event Action BonusFSBtn_1Clicked;
		
		public event Action BonusFSBtn_0Clicked;
		
		public event Action BonusPinBtnClicked;
		
		public event Action BonusSpinBtnClicked;
		
		public event Action EpicFSBtn_1Clicked;
		
		public event Action EpicFSBtn_0Clicked;
		
		public event Action EpicPinBtnClicked;
		
		public event Action MegaFSBtn_1Clicked;
		
		public event Action MegaFSBtn_0Clicked;
		
		public event Action MegaPinBtnClicked;
		
		public event Action MegaSpinBtnClicked;
		
		public event Action EpicSpinBtnClicked;
		
		/// <summary>
		/// One static logger is shared by every instance. Trace calls mark lifecycle steps, and
		/// Info calls mark each outgoing state event and each click.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusWheel_newViewBase");

		/// <summary>
		/// Game and ContentManager are read from root in the base-constructor call, so a null root
		/// throws a NullReferenceException before the body runs.
		/// </summary>
		public BonusWheel_newViewBase(Node root): base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// The wrapper takes root's bounding rectangle so its own bounds match the subtree it
			// hosts.
			BoundingRect = root.BoundingRect;
			// root becomes this node's child before any lookup runs. If InitializeComponent then
			// throws, the exception leaves the constructor with the child already attached and
			// with no click handler subscribed.
			this.AddChild(root);
			InitializeComponent(root);
		}
		
		/// <summary>
		/// Only logs and chains to the base lifecycle step. No lookups or subscriptions happen
		/// here, because the constructor already made them.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}
		
		/// <summary>
		/// Only logs and chains to the base. Click subscriptions are not removed here but in
		/// Dispose, so they stay in place across deinitialization.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Resolves the node fields in a fixed top-down order, then wires the click handlers. Each
		/// search starts from an already assigned parent rather than from _root, so a parent's
		/// lookup must come before its children's. The first lookup that returns null throws
		/// ViewVerificationException naming the field; later fields then stay null and no Clicked
		/// subscription is made. Three win texts are not searched under BonusInner: BonusWin_4, _8
		/// and _12 are searched under BWBoosterStates, CBBoosterStates and XPBoosterStates
		/// respectively.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_featureName = _root.BfSearch<Node>("FeatureName");
			if (_featureName == null)
			{
				throw new ViewVerificationException("Can not find field _featureName");
			}
			_infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
			if (_infoBtn == null)
			{
				throw new ViewVerificationException("Can not find field _infoBtn");
			}
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
			{
				throw new ViewVerificationException("Can not find field _closeBtn");
			}
			_daysStates = _root.BfSearch<Node>("DaysStates");
			if (_daysStates == null)
			{
				throw new ViewVerificationException("Can not find field _daysStates");
			}
			_check = _daysStates.BfSearch<Node>("Check");
			if (_check == null)
			{
				throw new ViewVerificationException("Can not find field _check");
			}
			_dayText_7 = _daysStates.BfSearch<BitmapTextNode>("DayText_7");
			if (_dayText_7 == null)
			{
				throw new ViewVerificationException("Can not find field _dayText_7");
			}
			_wheelsPosition = _root.BfSearch<Node>("WheelsPosition");
			if (_wheelsPosition == null)
			{
				throw new ViewVerificationException("Can not find field _wheelsPosition");
			}
			_mainSound = _wheelsPosition.BfSearch<Node>("MainSound");
			if (_mainSound == null)
			{
				throw new ViewVerificationException("Can not find field _mainSound");
			}
			_epicWheelBtn = _wheelsPosition.BfSearch<Node>("EpicWheelBtn");
			if (_epicWheelBtn == null)
			{
				throw new ViewVerificationException("Can not find field _epicWheelBtn");
			}
			_megaWheelBtn = _wheelsPosition.BfSearch<Node>("MegaWheelBtn");
			if (_megaWheelBtn == null)
			{
				throw new ViewVerificationException("Can not find field _megaWheelBtn");
			}
			_bonusWheelBtn = _wheelsPosition.BfSearch<Node>("BonusWheelBtn");
			if (_bonusWheelBtn == null)
			{
				throw new ViewVerificationException("Can not find field _bonusWheelBtn");
			}
			_wheels = _wheelsPosition.BfSearch<Node>("Wheels");
			if (_wheels == null)
			{
				throw new ViewVerificationException("Can not find field _wheels");
			}
			_bonusBundles = _wheels.BfSearch<Node>("BonusBundles");
			if (_bonusBundles == null)
			{
				throw new ViewVerificationException("Can not find field _bonusBundles");
			}
			_bonusBundlesStates = _bonusBundles.BfSearch<Node>("BonusBundlesStates");
			if (_bonusBundlesStates == null)
			{
				throw new ViewVerificationException("Can not find field _bonusBundlesStates");
			}
			_bonusFSBtn_1 = _bonusBundlesStates.BfSearch<ButtonNode>("BonusFSBtn_1");
			if (_bonusFSBtn_1 == null)
			{
				throw new ViewVerificationException("Can not find field _bonusFSBtn_1");
			}
			_bonusFSBtn_0 = _bonusBundlesStates.BfSearch<ButtonNode>("BonusFSBtn_0");
			if (_bonusFSBtn_0 == null)
			{
				throw new ViewVerificationException("Can not find field _bonusFSBtn_0");
			}
			_bonusPinBtn = _bonusBundlesStates.BfSearch<ButtonNode>("BonusPinBtn");
			if (_bonusPinBtn == null)
			{
				throw new ViewVerificationException("Can not find field _bonusPinBtn");
			}
			_bonusPinPriceText_1 = _bonusBundlesStates.BfSearch<BitmapTextNode>("BonusPinPriceText_1");
			if (_bonusPinPriceText_1 == null)
			{
				throw new ViewVerificationException("Can not find field _bonusPinPriceText_1");
			}
			_bonusPinPriceText_0 = _bonusBundlesStates.BfSearch<BitmapTextNode>("BonusPinPriceText_0");
			if (_bonusPinPriceText_0 == null)
			{
				throw new ViewVerificationException("Can not find field _bonusPinPriceText_0");
			}
			_bonusPinPriceText = _bonusBundlesStates.BfSearch<BitmapTextNode>("BonusPinPriceText");
			if (_bonusPinPriceText == null)
			{
				throw new ViewVerificationException("Can not find field _bonusPinPriceText");
			}
			_bonusSpinsText_1 = _bonusBundlesStates.BfSearch<BitmapTextNode>("BonusSpinsText_1");
			if (_bonusSpinsText_1 == null)
			{
				throw new ViewVerificationException("Can not find field _bonusSpinsText_1");
			}
			_bonusSpinsText_0 = _bonusBundlesStates.BfSearch<BitmapTextNode>("BonusSpinsText_0");
			if (_bonusSpinsText_0 == null)
			{
				throw new ViewVerificationException("Can not find field _bonusSpinsText_0");
			}
			_bonusPinText = _bonusBundlesStates.BfSearch<BitmapTextNode>("BonusPinText");
			if (_bonusPinText == null)
			{
				throw new ViewVerificationException("Can not find field _bonusPinText");
			}
			_bonusWheel = _wheels.BfSearch<Node>("BonusWheel");
			if (_bonusWheel == null)
			{
				throw new ViewVerificationException("Can not find field _bonusWheel");
			}
			_bonusPinAdditional = _bonusWheel.BfSearch<Node>("BonusPinAdditional");
			if (_bonusPinAdditional == null)
			{
				throw new ViewVerificationException("Can not find field _bonusPinAdditional");
			}
			_bonusSpinBtn = _bonusWheel.BfSearch<ButtonNode>("BonusSpinBtn");
			if (_bonusSpinBtn == null)
			{
				throw new ViewVerificationException("Can not find field _bonusSpinBtn");
			}
			_bonusSpinBtnPriceStates = _bonusSpinBtn.BfSearch<ColorCorrectionNode>("PriceStates");
			if (_bonusSpinBtnPriceStates == null)
			{
				throw new ViewVerificationException("Can not find field _bonusSpinBtnPriceStates");
			}
			_bonusSpinBtnPriceStatestxt1 = _bonusSpinBtnPriceStates.BfSearch<BitmapTextNode>("txt1");
			if (_bonusSpinBtnPriceStatestxt1 == null)
			{
				throw new ViewVerificationException("Can not find field _bonusSpinBtnPriceStatestxt1");
			}
			_bonusSpinBtnPriceStatesSpinsAnim = _bonusSpinBtnPriceStates.BfSearch<Node>("SpinsAnim");
			if (_bonusSpinBtnPriceStatesSpinsAnim == null)
			{
				throw new ViewVerificationException("Can not find field _bonusSpinBtnPriceStatesSpinsAnim");
			}
			_bonusSpinBtnPriceStatesSpinsAnimSpinsText = _bonusSpinBtnPriceStatesSpinsAnim.BfSearch<BitmapTextNode>("SpinsText");
			if (_bonusSpinBtnPriceStatesSpinsAnimSpinsText == null)
			{
				throw new ViewVerificationException("Can not find field _bonusSpinBtnPriceStatesSpinsAnimSpinsText");
			}
			_bonusSpinBtnPriceStatesPriceText = _bonusSpinBtnPriceStates.BfSearch<BitmapTextNode>("PriceText");
			if (_bonusSpinBtnPriceStatesPriceText == null)
			{
				throw new ViewVerificationException("Can not find field _bonusSpinBtnPriceStatesPriceText");
			}
			_bonusSpinBtnPriceStatestxt2 = _bonusSpinBtnPriceStates.BfSearch<BitmapTextNode>("txt2");
			if (_bonusSpinBtnPriceStatestxt2 == null)
			{
				throw new ViewVerificationException("Can not find field _bonusSpinBtnPriceStatestxt2");
			}
			_bonusWinAnim = _bonusWheel.BfSearch<Node>("BonusWinAnim");
			if (_bonusWinAnim == null)
			{
				throw new ViewVerificationException("Can not find field _bonusWinAnim");
			}
			_bonusInner = _bonusWheel.BfSearch<Node>("BonusInner");
			if (_bonusInner == null)
			{
				throw new ViewVerificationException("Can not find field _bonusInner");
			}
			_bWBoosterStates = _bonusInner.BfSearch<Node>("BWBoosterStates");
			if (_bWBoosterStates == null)
			{
				throw new ViewVerificationException("Can not find field _bWBoosterStates");
			}
			_fSCountText = _bWBoosterStates.BfSearch<BitmapTextNode>("FSCountText");
			if (_fSCountText == null)
			{
				throw new ViewVerificationException("Can not find field _fSCountText");
			}
			_bonusWin_4 = _bWBoosterStates.BfSearch<BitmapTextNode>("BonusWin_4");
			if (_bonusWin_4 == null)
			{
				throw new ViewVerificationException("Can not find field _bonusWin_4");
			}
			_fSWheelStates = _bWBoosterStates.BfSearch<Node>("FSWheelStates");
			if (_fSWheelStates == null)
			{
				throw new ViewVerificationException("Can not find field _fSWheelStates");
			}
			_xPBoosterStates = _bonusInner.BfSearch<Node>("XPBoosterStates");
			if (_xPBoosterStates == null)
			{
				throw new ViewVerificationException("Can not find field _xPBoosterStates");
			}
			_xPCountText = _xPBoosterStates.BfSearch<BitmapTextNode>("XPCountText");
			if (_xPCountText == null)
			{
				throw new ViewVerificationException("Can not find field _xPCountText");
			}
			_bonusWin_12 = _xPBoosterStates.BfSearch<BitmapTextNode>("BonusWin_12");
			if (_bonusWin_12 == null)
			{
				throw new ViewVerificationException("Can not find field _bonusWin_12");
			}
			_xPDuration = _xPBoosterStates.BfSearch<Node>("XPDuration");
			if (_xPDuration == null)
			{
				throw new ViewVerificationException("Can not find field _xPDuration");
			}
			_xPDurationText = _xPDuration.BfSearch<BitmapTextNode>("XPDurationText");
			if (_xPDurationText == null)
			{
				throw new ViewVerificationException("Can not find field _xPDurationText");
			}
			_bonusWin_15 = _bonusInner.BfSearch<BitmapTextNode>("BonusWin_15");
			if (_bonusWin_15 == null)
			{
				throw new ViewVerificationException("Can not find field _bonusWin_15");
			}
			_bonusWin_14 = _bonusInner.BfSearch<BitmapTextNode>("BonusWin_14");
			if (_bonusWin_14 == null)
			{
				throw new ViewVerificationException("Can not find field _bonusWin_14");
			}
			_bonusWin_13 = _bonusInner.BfSearch<BitmapTextNode>("BonusWin_13");
			if (_bonusWin_13 == null)
			{
				throw new ViewVerificationException("Can not find field _bonusWin_13");
			}
			_bonusWin_11 = _bonusInner.BfSearch<BitmapTextNode>("BonusWin_11");
			if (_bonusWin_11 == null)
			{
				throw new ViewVerificationException("Can not find field _bonusWin_11");
			}
			_bonusWin_10 = _bonusInner.BfSearch<BitmapTextNode>("BonusWin_10");
			if (_bonusWin_10 == null)
			{
				throw new ViewVerificationException("Can not find field _bonusWin_10");
			}
			_bonusWin_9 = _bonusInner.BfSearch<BitmapTextNode>("BonusWin_9");
			if (_bonusWin_9 == null)
			{
				throw new ViewVerificationException("Can not find field _bonusWin_9");
			}
			_bonusWin_7 = _bonusInner.BfSearch<BitmapTextNode>("BonusWin_7");
			if (_bonusWin_7 == null)
			{
				throw new ViewVerificationException("Can not find field _bonusWin_7");
			}
			_bonusWin_6 = _bonusInner.BfSearch<BitmapTextNode>("BonusWin_6");
			if (_bonusWin_6 == null)
			{
				throw new ViewVerificationException("Can not find field _bonusWin_6");
			}
			_bonusWin_5 = _bonusInner.BfSearch<BitmapTextNode>("BonusWin_5");
			if (_bonusWin_5 == null)
			{
				throw new ViewVerificationException("Can not find field _bonusWin_5");
			}
			_bonusWin_3 = _bonusInner.BfSearch<BitmapTextNode>("BonusWin_3");
			if (_bonusWin_3 == null)
			{
				throw new ViewVerificationException("Can not find field _bonusWin_3");
			}
			_bonusWin_2 = _bonusInner.BfSearch<BitmapTextNode>("BonusWin_2");
			if (_bonusWin_2 == null)
			{
				throw new ViewVerificationException("Can not find field _bonusWin_2");
			}
			_bonusWin_1 = _bonusInner.BfSearch<BitmapTextNode>("BonusWin_1");
			if (_bonusWin_1 == null)
			{
				throw new ViewVerificationException("Can not find field _bonusWin_1");
			}
			_cBBoosterStates = _bonusInner.BfSearch<Node>("CBBoosterStates");
			if (_cBBoosterStates == null)
			{
				throw new ViewVerificationException("Can not find field _cBBoosterStates");
			}
			_cBCountText = _cBBoosterStates.BfSearch<BitmapTextNode>("CBCountText");
			if (_cBCountText == null)
			{
				throw new ViewVerificationException("Can not find field _cBCountText");
			}
			_bonusWin_8 = _cBBoosterStates.BfSearch<BitmapTextNode>("BonusWin_8");
			if (_bonusWin_8 == null)
			{
				throw new ViewVerificationException("Can not find field _bonusWin_8");
			}
			_fadeStates = _wheels.BfSearch<Node>("FadeStates");
			if (_fadeStates == null)
			{
				throw new ViewVerificationException("Can not find field _fadeStates");
			}
			_epicBundles = _wheels.BfSearch<Node>("EpicBundles");
			if (_epicBundles == null)
			{
				throw new ViewVerificationException("Can not find field _epicBundles");
			}
			_epicBundlesStates = _epicBundles.BfSearch<Node>("EpicBundlesStates");
			if (_epicBundlesStates == null)
			{
				throw new ViewVerificationException("Can not find field _epicBundlesStates");
			}
			_epicFSBtn_1 = _epicBundlesStates.BfSearch<ButtonNode>("EpicFSBtn_1");
			if (_epicFSBtn_1 == null)
			{
				throw new ViewVerificationException("Can not find field _epicFSBtn_1");
			}
			_epicFSBtn_0 = _epicBundlesStates.BfSearch<ButtonNode>("EpicFSBtn_0");
			if (_epicFSBtn_0 == null)
			{
				throw new ViewVerificationException("Can not find field _epicFSBtn_0");
			}
			_epicPinBtn = _epicBundlesStates.BfSearch<ButtonNode>("EpicPinBtn");
			if (_epicPinBtn == null)
			{
				throw new ViewVerificationException("Can not find field _epicPinBtn");
			}
			_epicPinPriceText_1 = _epicBundlesStates.BfSearch<BitmapTextNode>("EpicPinPriceText_1");
			if (_epicPinPriceText_1 == null)
			{
				throw new ViewVerificationException("Can not find field _epicPinPriceText_1");
			}
			_epicPinPriceText_0 = _epicBundlesStates.BfSearch<BitmapTextNode>("EpicPinPriceText_0");
			if (_epicPinPriceText_0 == null)
			{
				throw new ViewVerificationException("Can not find field _epicPinPriceText_0");
			}
			_epicPinPriceText = _epicBundlesStates.BfSearch<BitmapTextNode>("EpicPinPriceText");
			if (_epicPinPriceText == null)
			{
				throw new ViewVerificationException("Can not find field _epicPinPriceText");
			}
			_epicSpinsText_1 = _epicBundlesStates.BfSearch<BitmapTextNode>("EpicSpinsText_1");
			if (_epicSpinsText_1 == null)
			{
				throw new ViewVerificationException("Can not find field _epicSpinsText_1");
			}
			_epicSpinsText_0 = _epicBundlesStates.BfSearch<BitmapTextNode>("EpicSpinsText_0");
			if (_epicSpinsText_0 == null)
			{
				throw new ViewVerificationException("Can not find field _epicSpinsText_0");
			}
			_epicPinText = _epicBundlesStates.BfSearch<BitmapTextNode>("EpicPinText");
			if (_epicPinText == null)
			{
				throw new ViewVerificationException("Can not find field _epicPinText");
			}
			_megaBundles = _wheels.BfSearch<Node>("MegaBundles");
			if (_megaBundles == null)
			{
				throw new ViewVerificationException("Can not find field _megaBundles");
			}
			_megaBundlesStates = _megaBundles.BfSearch<Node>("MegaBundlesStates");
			if (_megaBundlesStates == null)
			{
				throw new ViewVerificationException("Can not find field _megaBundlesStates");
			}
			_megaFSBtn_1 = _megaBundlesStates.BfSearch<ButtonNode>("MegaFSBtn_1");
			if (_megaFSBtn_1 == null)
			{
				throw new ViewVerificationException("Can not find field _megaFSBtn_1");
			}
			_megaFSBtn_0 = _megaBundlesStates.BfSearch<ButtonNode>("MegaFSBtn_0");
			if (_megaFSBtn_0 == null)
			{
				throw new ViewVerificationException("Can not find field _megaFSBtn_0");
			}
			_megaPinBtn = _megaBundlesStates.BfSearch<ButtonNode>("MegaPinBtn");
			if (_megaPinBtn == null)
			{
				throw new ViewVerificationException("Can not find field _megaPinBtn");
			}
			_megaPinPriceText_1 = _megaBundlesStates.BfSearch<BitmapTextNode>("MegaPinPriceText_1");
			if (_megaPinPriceText_1 == null)
			{
				throw new ViewVerificationException("Can not find field _megaPinPriceText_1");
			}
			_megaPinPriceText_0 = _megaBundlesStates.BfSearch<BitmapTextNode>("MegaPinPriceText_0");
			if (_megaPinPriceText_0 == null)
			{
				throw new ViewVerificationException("Can not find field _megaPinPriceText_0");
			}
			_megaPinPriceText = _megaBundlesStates.BfSearch<BitmapTextNode>("MegaPinPriceText");
			if (_megaPinPriceText == null)
			{
				throw new ViewVerificationException("Can not find field _megaPinPriceText");
			}
			_megaSpinsText_1 = _megaBundlesStates.BfSearch<BitmapTextNode>("MegaSpinsText_1");
			if (_megaSpinsText_1 == null)
			{
				throw new ViewVerificationException("Can not find field _megaSpinsText_1");
			}
			_megaSpinsText_0 = _megaBundlesStates.BfSearch<BitmapTextNode>("MegaSpinsText_0");
			if (_megaSpinsText_0 == null)
			{
				throw new ViewVerificationException("Can not find field _megaSpinsText_0");
			}
			_megaPinText = _megaBundlesStates.BfSearch<BitmapTextNode>("MegaPinText");
			if (_megaPinText == null)
			{
				throw new ViewVerificationException("Can not find field _megaPinText");
			}
			_megaWheel = _wheels.BfSearch<Node>("MegaWheel");
			if (_megaWheel == null)
			{
				throw new ViewVerificationException("Can not find field _megaWheel");
			}
			_megaPinAdditional = _megaWheel.BfSearch<Node>("MegaPinAdditional");
			if (_megaPinAdditional == null)
			{
				throw new ViewVerificationException("Can not find field _megaPinAdditional");
			}
			_megaSpinBtn = _megaWheel.BfSearch<ButtonNode>("MegaSpinBtn");
			if (_megaSpinBtn == null)
			{
				throw new ViewVerificationException("Can not find field _megaSpinBtn");
			}
			_megaSpinBtnPriceStates = _megaSpinBtn.BfSearch<ColorCorrectionNode>("PriceStates");
			if (_megaSpinBtnPriceStates == null)
			{
				throw new ViewVerificationException("Can not find field _megaSpinBtnPriceStates");
			}
			_megaSpinBtnPriceStatestxt1 = _megaSpinBtnPriceStates.BfSearch<BitmapTextNode>("txt1");
			if (_megaSpinBtnPriceStatestxt1 == null)
			{
				throw new ViewVerificationException("Can not find field _megaSpinBtnPriceStatestxt1");
			}
			_megaSpinBtnPriceStatesSpinsAnim = _megaSpinBtnPriceStates.BfSearch<Node>("SpinsAnim");
			if (_megaSpinBtnPriceStatesSpinsAnim == null)
			{
				throw new ViewVerificationException("Can not find field _megaSpinBtnPriceStatesSpinsAnim");
			}
			_megaSpinBtnPriceStatesSpinsAnimSpinsText = _megaSpinBtnPriceStatesSpinsAnim.BfSearch<BitmapTextNode>("SpinsText");
			if (_megaSpinBtnPriceStatesSpinsAnimSpinsText == null)
			{
				throw new ViewVerificationException("Can not find field _megaSpinBtnPriceStatesSpinsAnimSpinsText");
			}
			_megaSpinBtnPriceStatesPriceText = _megaSpinBtnPriceStates.BfSearch<BitmapTextNode>("PriceText");
			if (_megaSpinBtnPriceStatesPriceText == null)
			{
				throw new ViewVerificationException("Can not find field _megaSpinBtnPriceStatesPriceText");
			}
			_megaSpinBtnPriceStatestxt2 = _megaSpinBtnPriceStates.BfSearch<BitmapTextNode>("txt2");
			if (_megaSpinBtnPriceStatestxt2 == null)
			{
				throw new ViewVerificationException("Can not find field _megaSpinBtnPriceStatestxt2");
			}
			_megaWinAnim = _megaWheel.BfSearch<Node>("MegaWinAnim");
			if (_megaWinAnim == null)
			{
				throw new ViewVerificationException("Can not find field _megaWinAnim");
			}
			_megaInner = _megaWheel.BfSearch<Node>("MegaInner");
			if (_megaInner == null)
			{
				throw new ViewVerificationException("Can not find field _megaInner");
			}
			_megaWin_1 = _megaInner.BfSearch<BitmapTextNode>("MegaWin_1");
			if (_megaWin_1 == null)
			{
				throw new ViewVerificationException("Can not find field _megaWin_1");
			}
			_megaWin_15 = _megaInner.BfSearch<BitmapTextNode>("MegaWin_15");
			if (_megaWin_15 == null)
			{
				throw new ViewVerificationException("Can not find field _megaWin_15");
			}
			_megaWin_14 = _megaInner.BfSearch<BitmapTextNode>("MegaWin_14");
			if (_megaWin_14 == null)
			{
				throw new ViewVerificationException("Can not find field _megaWin_14");
			}
			_megaWin_13 = _megaInner.BfSearch<BitmapTextNode>("MegaWin_13");
			if (_megaWin_13 == null)
			{
				throw new ViewVerificationException("Can not find field _megaWin_13");
			}
			_megaWin_12 = _megaInner.BfSearch<BitmapTextNode>("MegaWin_12");
			if (_megaWin_12 == null)
			{
				throw new ViewVerificationException("Can not find field _megaWin_12");
			}
			_megaWin_11 = _megaInner.BfSearch<BitmapTextNode>("MegaWin_11");
			if (_megaWin_11 == null)
			{
				throw new ViewVerificationException("Can not find field _megaWin_11");
			}
			_megaWin_10 = _megaInner.BfSearch<BitmapTextNode>("MegaWin_10");
			if (_megaWin_10 == null)
			{
				throw new ViewVerificationException("Can not find field _megaWin_10");
			}
			_megaWin_9 = _megaInner.BfSearch<BitmapTextNode>("MegaWin_9");
			if (_megaWin_9 == null)
			{
				throw new ViewVerificationException("Can not find field _megaWin_9");
			}
			_megaWin_8 = _megaInner.BfSearch<BitmapTextNode>("MegaWin_8");
			if (_megaWin_8 == null)
			{
				throw new ViewVerificationException("Can not find field _megaWin_8");
			}
			_megaWin_7 = _megaInner.BfSearch<BitmapTextNode>("MegaWin_7");
			if (_megaWin_7 == null)
			{
				throw new ViewVerificationException("Can not find field _megaWin_7");
			}
			_megaWin_6 = _megaInner.BfSearch<BitmapTextNode>("MegaWin_6");
			if (_megaWin_6 == null)
			{
				throw new ViewVerificationException("Can not find field _megaWin_6");
			}
			_megaWin_5 = _megaInner.BfSearch<BitmapTextNode>("MegaWin_5");
			if (_megaWin_5 == null)
			{
				throw new ViewVerificationException("Can not find field _megaWin_5");
			}
			_megaWin_4 = _megaInner.BfSearch<BitmapTextNode>("MegaWin_4");
			if (_megaWin_4 == null)
			{
				throw new ViewVerificationException("Can not find field _megaWin_4");
			}
			_megaWin_3 = _megaInner.BfSearch<BitmapTextNode>("MegaWin_3");
			if (_megaWin_3 == null)
			{
				throw new ViewVerificationException("Can not find field _megaWin_3");
			}
			_megaWin_2 = _megaInner.BfSearch<BitmapTextNode>("MegaWin_2");
			if (_megaWin_2 == null)
			{
				throw new ViewVerificationException("Can not find field _megaWin_2");
			}
			_epicWheel = _wheels.BfSearch<Node>("EpicWheel");
			if (_epicWheel == null)
			{
				throw new ViewVerificationException("Can not find field _epicWheel");
			}
			_epicPinAdditional = _epicWheel.BfSearch<Node>("EpicPinAdditional");
			if (_epicPinAdditional == null)
			{
				throw new ViewVerificationException("Can not find field _epicPinAdditional");
			}
			_epicSpinBtn = _epicWheel.BfSearch<ButtonNode>("EpicSpinBtn");
			if (_epicSpinBtn == null)
			{
				throw new ViewVerificationException("Can not find field _epicSpinBtn");
			}
			_epicSpinBtnPriceStates = _epicSpinBtn.BfSearch<ColorCorrectionNode>("PriceStates");
			if (_epicSpinBtnPriceStates == null)
			{
				throw new ViewVerificationException("Can not find field _epicSpinBtnPriceStates");
			}
			_epicSpinBtnPriceStatestxt1 = _epicSpinBtnPriceStates.BfSearch<BitmapTextNode>("txt1");
			if (_epicSpinBtnPriceStatestxt1 == null)
			{
				throw new ViewVerificationException("Can not find field _epicSpinBtnPriceStatestxt1");
			}
			_epicSpinBtnPriceStatesSpinsAnim = _epicSpinBtnPriceStates.BfSearch<Node>("SpinsAnim");
			if (_epicSpinBtnPriceStatesSpinsAnim == null)
			{
				throw new ViewVerificationException("Can not find field _epicSpinBtnPriceStatesSpinsAnim");
			}
			_epicSpinBtnPriceStatesSpinsAnimSpinsText = _epicSpinBtnPriceStatesSpinsAnim.BfSearch<BitmapTextNode>("SpinsText");
			if (_epicSpinBtnPriceStatesSpinsAnimSpinsText == null)
			{
				throw new ViewVerificationException("Can not find field _epicSpinBtnPriceStatesSpinsAnimSpinsText");
			}
			_epicSpinBtnPriceStatesPriceText = _epicSpinBtnPriceStates.BfSearch<BitmapTextNode>("PriceText");
			if (_epicSpinBtnPriceStatesPriceText == null)
			{
				throw new ViewVerificationException("Can not find field _epicSpinBtnPriceStatesPriceText");
			}
			_epicSpinBtnPriceStatestxt2 = _epicSpinBtnPriceStates.BfSearch<BitmapTextNode>("txt2");
			if (_epicSpinBtnPriceStatestxt2 == null)
			{
				throw new ViewVerificationException("Can not find field _epicSpinBtnPriceStatestxt2");
			}
			_epicWinAnim = _epicWheel.BfSearch<Node>("EpicWinAnim");
			if (_epicWinAnim == null)
			{
				throw new ViewVerificationException("Can not find field _epicWinAnim");
			}
			_epicInner = _epicWheel.BfSearch<Node>("EpicInner");
			if (_epicInner == null)
			{
				throw new ViewVerificationException("Can not find field _epicInner");
			}
			_epicWin_0 = _epicInner.BfSearch<BitmapTextNode>("EpicWin_0");
			if (_epicWin_0 == null)
			{
				throw new ViewVerificationException("Can not find field _epicWin_0");
			}
			_epicWin_1 = _epicInner.BfSearch<BitmapTextNode>("EpicWin_1");
			if (_epicWin_1 == null)
			{
				throw new ViewVerificationException("Can not find field _epicWin_1");
			}
			_epicWin_2 = _epicInner.BfSearch<BitmapTextNode>("EpicWin_2");
			if (_epicWin_2 == null)
			{
				throw new ViewVerificationException("Can not find field _epicWin_2");
			}
			_epicWin_3 = _epicInner.BfSearch<BitmapTextNode>("EpicWin_3");
			if (_epicWin_3 == null)
			{
				throw new ViewVerificationException("Can not find field _epicWin_3");
			}
			_epicWin_4 = _epicInner.BfSearch<BitmapTextNode>("EpicWin_4");
			if (_epicWin_4 == null)
			{
				throw new ViewVerificationException("Can not find field _epicWin_4");
			}
			_epicWin_5 = _epicInner.BfSearch<BitmapTextNode>("EpicWin_5");
			if (_epicWin_5 == null)
			{
				throw new ViewVerificationException("Can not find field _epicWin_5");
			}
			_epicWin_6 = _epicInner.BfSearch<BitmapTextNode>("EpicWin_6");
			if (_epicWin_6 == null)
			{
				throw new ViewVerificationException("Can not find field _epicWin_6");
			}
			_epicWin_7 = _epicInner.BfSearch<BitmapTextNode>("EpicWin_7");
			if (_epicWin_7 == null)
			{
				throw new ViewVerificationException("Can not find field _epicWin_7");
			}
			_epicWin_8 = _epicInner.BfSearch<BitmapTextNode>("EpicWin_8");
			if (_epicWin_8 == null)
			{
				throw new ViewVerificationException("Can not find field _epicWin_8");
			}
			_epicWin_9 = _epicInner.BfSearch<BitmapTextNode>("EpicWin_9");
			if (_epicWin_9 == null)
			{
				throw new ViewVerificationException("Can not find field _epicWin_9");
			}
			_epicWin_10 = _epicInner.BfSearch<BitmapTextNode>("EpicWin_10");
			if (_epicWin_10 == null)
			{
				throw new ViewVerificationException("Can not find field _epicWin_10");
			}
			_epicWin_11 = _epicInner.BfSearch<BitmapTextNode>("EpicWin_11");
			if (_epicWin_11 == null)
			{
				throw new ViewVerificationException("Can not find field _epicWin_11");
			}
			_epicWin_12 = _epicInner.BfSearch<BitmapTextNode>("EpicWin_12");
			if (_epicWin_12 == null)
			{
				throw new ViewVerificationException("Can not find field _epicWin_12");
			}
			_epicWin_13 = _epicInner.BfSearch<BitmapTextNode>("EpicWin_13");
			if (_epicWin_13 == null)
			{
				throw new ViewVerificationException("Can not find field _epicWin_13");
			}
			_epicWin_14 = _epicInner.BfSearch<BitmapTextNode>("EpicWin_14");
			if (_epicWin_14 == null)
			{
				throw new ViewVerificationException("Can not find field _epicWin_14");
			}
			_epicWin_15 = _epicInner.BfSearch<BitmapTextNode>("EpicWin_15");
			if (_epicWin_15 == null)
			{
				throw new ViewVerificationException("Can not find field _epicWin_15");
			}
			_infoBtn.Clicked += OnInfoBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
			_bonusFSBtn_1.Clicked += OnBonusFSBtn_1Clicked;
			_bonusFSBtn_0.Clicked += OnBonusFSBtn_0Clicked;
			_bonusPinBtn.Clicked += OnBonusPinBtnClicked;
			_bonusSpinBtn.Clicked += OnBonusSpinBtnClicked;
			_epicFSBtn_1.Clicked += OnEpicFSBtn_1Clicked;
			_epicFSBtn_0.Clicked += OnEpicFSBtn_0Clicked;
			_epicPinBtn.Clicked += OnEpicPinBtnClicked;
			_megaFSBtn_1.Clicked += OnMegaFSBtn_1Clicked;
			_megaFSBtn_0.Clicked += OnMegaFSBtn_0Clicked;
			_megaPinBtn.Clicked += OnMegaPinBtnClicked;
			_megaSpinBtn.Clicked += OnMegaSpinBtnClicked;
			_epicSpinBtn.Clicked += OnEpicSpinBtnClicked;
		}
		
		/// <summary>
		/// The three Check_ methods send check_special_show, check_show or check_hide to the _check
		/// node found under DaysStates. The log line is written when the method is called, whereas
		/// SendEvent runs only when the marshaller executes the lambda, which reads _check at that
		/// moment.
		/// </summary>
		public void Check_check_special_show()
		{
			Log.Info("Sending event Check check_special_show");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				// ParamEvent<string> carries the event name as its parameter. The string has to
				// match an event the node's state machine defines, and nothing in this class
				// checks it.
				_check.StateMachine.SendEvent(new ParamEvent<string>("check_special_show"));
			});
		}

		public void Check_check_show()
		{
			Log.Info("Sending event Check check_show");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_check.StateMachine.SendEvent(new ParamEvent<string>("check_show"));
			});
		}

		public void Check_check_hide()
		{
			Log.Info("Sending event Check check_hide");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_check.StateMachine.SendEvent(new ParamEvent<string>("check_hide"));
			});
		}

		/// <summary>
		/// Unlike the asynchronous senders, the _Sync methods hand the lambda to
		/// ContextMarshaller.Marshal. With marshal set to false, the event is sent directly on the
		/// calling thread and no log line is written, so false skips both the marshaller and the
		/// log.
		/// </summary>
		public void WheelsPosition_shiftedDown_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event WheelsPosition shiftedDown");
				ContextMarshaller.Marshal(Game, () =>
				{
					_wheelsPosition.StateMachine.SendEvent(new ParamEvent<string>("shiftedDown"));
				});
			}
			else
			{
				_wheelsPosition.StateMachine.SendEvent(new ParamEvent<string>("shiftedDown"));
			}
		}

		/// <summary>
		/// The six MainSound methods send paired events (play or no coin, play or no spin, play or
		/// stop background) to the single _mainSound node under WheelsPosition. They all share one
		/// state machine, so each event acts on whatever state the previous one left it in.
		/// </summary>
		public void MainSound_play_coin_sound()
		{
			Log.Info("Sending event MainSound play_coin_sound");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_mainSound.StateMachine.SendEvent(new ParamEvent<string>("play_coin_sound"));
			});
		}

		public void MainSound_no_coin_sound()
		{
			Log.Info("Sending event MainSound no_coin_sound");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_mainSound.StateMachine.SendEvent(new ParamEvent<string>("no_coin_sound"));
			});
		}

		public void MainSound_play_spin_sound()
		{
			Log.Info("Sending event MainSound play_spin_sound");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_mainSound.StateMachine.SendEvent(new ParamEvent<string>("play_spin_sound"));
			});
		}

		public void MainSound_no_spin_sound()
		{
			Log.Info("Sending event MainSound no_spin_sound");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_mainSound.StateMachine.SendEvent(new ParamEvent<string>("no_spin_sound"));
			});
		}

		public void MainSound_play_bg_sound()
		{
			Log.Info("Sending event MainSound play_bg_sound");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_mainSound.StateMachine.SendEvent(new ParamEvent<string>("play_bg_sound"));
			});
		}

		public void MainSound_stop_bg_sound()
		{
			Log.Info("Sending event MainSound stop_bg_sound");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_mainSound.StateMachine.SendEvent(new ParamEvent<string>("stop_bg_sound"));
			});
		}

		/// <summary>
		/// Bundle visibility uses the generic hide and show names on _bonusBundles. The pin-related
		/// layout is switched separately on its child _bonusBundlesStates through no_pin and
		/// default_bundles.
		/// </summary>
		public void BonusBundles_hide()
		{
			Log.Info("Sending event BonusBundles hide");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusBundles.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}

		public void BonusBundles_show()
		{
			Log.Info("Sending event BonusBundles show");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusBundles.StateMachine.SendEvent(new ParamEvent<string>("show"));
			});
		}

		/// <summary>
		/// no_pin and default_bundles go to the States child that holds BonusPinBtn, both free-spin
		/// buttons and their texts, not to the BonusBundles node itself.
		/// </summary>
		public void BonusBundlesStates_no_pin()
		{
			Log.Info("Sending event BonusBundlesStates no_pin");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusBundlesStates.StateMachine.SendEvent(new ParamEvent<string>("no_pin"));
			});
		}

		public void BonusBundlesStates_default_bundles()
		{
			Log.Info("Sending event BonusBundlesStates default_bundles");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusBundlesStates.StateMachine.SendEvent(new ParamEvent<string>("default_bundles"));
			});
		}

		/// <summary>
		/// pin_show and pin_hide go to the BonusPinAdditional node under BonusWheel, which is
		/// separate from the pin button inside the bundles.
		/// </summary>
		public void BonusPinAdditional_pin_show()
		{
			Log.Info("Sending event BonusPinAdditional pin_show");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusPinAdditional.StateMachine.SendEvent(new ParamEvent<string>("pin_show"));
			});
		}

		public void BonusPinAdditional_pin_hide()
		{
			Log.Info("Sending event BonusPinAdditional pin_hide");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusPinAdditional.StateMachine.SendEvent(new ParamEvent<string>("pin_hide"));
			});
		}

		/// <summary>
		/// dis and up are sent to the button node's own state machine. OnBonusSpinBtnClicked stays
		/// subscribed, so whether a click still raises BonusSpinBtnClicked in the dis state is up
		/// to ButtonNode.
		/// </summary>
		public void BonusSpinBtn_dis()
		{
			Log.Info("Sending event BonusSpinBtn dis");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusSpinBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}

		public void BonusSpinBtn_up()
		{
			Log.Info("Sending event BonusSpinBtn up");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusSpinBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			});
		}

		/// <summary>
		/// This is the only bonus-wheel sender with a _Sync form. It targets the PriceStates
		/// ColorCorrectionNode found under the bonus spin button, and with the default marshal of
		/// true it logs and goes through Marshal.
		/// </summary>
		public void BonusSpinBtnPriceStates_price_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusSpinBtnPriceStates price");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusSpinBtnPriceStates.StateMachine.SendEvent(new ParamEvent<string>("price"));
				});
			}
			else
			{
				_bonusSpinBtnPriceStates.StateMachine.SendEvent(new ParamEvent<string>("price"));
			}
		}

		/// <summary>
		/// BWBoosterStates, XPBoosterStates and CBBoosterStates each accept the same three events:
		/// show, show_no_text and hide. Each method targets only its own node, so showing one
		/// booster leaves the other two untouched by this class.
		/// </summary>
		public void BWBoosterStates_show_no_text()
		{
			Log.Info("Sending event BWBoosterStates show_no_text");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bWBoosterStates.StateMachine.SendEvent(new ParamEvent<string>("show_no_text"));
			});
		}

		public void BWBoosterStates_hide()
		{
			Log.Info("Sending event BWBoosterStates hide");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bWBoosterStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}

		public void BWBoosterStates_show()
		{
			Log.Info("Sending event BWBoosterStates show");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bWBoosterStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
			});
		}

		/// <summary>
		/// FSWheelStates takes epic, mega or bonus. It was found under BWBoosterStates, so these
		/// events change only that subtree and not the wheel or bundle nodes with similar names.
		/// </summary>
		public void FSWheelStates_epic()
		{
			Log.Info("Sending event FSWheelStates epic");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_fSWheelStates.StateMachine.SendEvent(new ParamEvent<string>("epic"));
			});
		}

		public void FSWheelStates_mega()
		{
			Log.Info("Sending event FSWheelStates mega");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_fSWheelStates.StateMachine.SendEvent(new ParamEvent<string>("mega"));
			});
		}

		public void FSWheelStates_bonus()
		{
			Log.Info("Sending event FSWheelStates bonus");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_fSWheelStates.StateMachine.SendEvent(new ParamEvent<string>("bonus"));
			});
		}

		/// <summary>
		/// Uses the same three-event pattern as BWBoosterStates, applied to the node under
		/// BonusInner that also holds XPCountText, XPDuration and BonusWin_12.
		/// </summary>
		public void XPBoosterStates_show_no_text()
		{
			Log.Info("Sending event XPBoosterStates show_no_text");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_xPBoosterStates.StateMachine.SendEvent(new ParamEvent<string>("show_no_text"));
			});
		}

		public void XPBoosterStates_hide()
		{
			Log.Info("Sending event XPBoosterStates hide");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_xPBoosterStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}

		public void XPBoosterStates_show()
		{
			Log.Info("Sending event XPBoosterStates show");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_xPBoosterStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
			});
		}

		/// <summary>
		/// hours and minutes go to XPDuration, the parent of XPDurationText, not to the text node
		/// itself.
		/// </summary>
		public void XPDuration_hours()
		{
			Log.Info("Sending event XPDuration hours");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_xPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			});
		}

		public void XPDuration_minutes()
		{
			Log.Info("Sending event XPDuration minutes");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_xPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			});
		}

		/// <summary>
		/// Uses the same three-event pattern for CBBoosterStates, the parent of CBCountText and
		/// BonusWin_8.
		/// </summary>
		public void CBBoosterStates_show_no_text()
		{
			Log.Info("Sending event CBBoosterStates show_no_text");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cBBoosterStates.StateMachine.SendEvent(new ParamEvent<string>("show_no_text"));
			});
		}

		public void CBBoosterStates_hide()
		{
			Log.Info("Sending event CBBoosterStates hide");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cBBoosterStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}

		public void CBBoosterStates_show()
		{
			Log.Info("Sending event CBBoosterStates show");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cBBoosterStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
			});
		}

		/// <summary>
		/// hide_fade and show_fade go to FadeStates, which was searched directly under Wheels
		/// rather than under any single wheel.
		/// </summary>
		public void FadeStates_hide_fade()
		{
			Log.Info("Sending event FadeStates hide_fade");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_fadeStates.StateMachine.SendEvent(new ParamEvent<string>("hide_fade"));
			});
		}

		public void FadeStates_show_fade()
		{
			Log.Info("Sending event FadeStates show_fade");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_fadeStates.StateMachine.SendEvent(new ParamEvent<string>("show_fade"));
			});
		}

		/// <summary>
		/// Controls epic bundle visibility with the same event names that the bonus and mega bundle
		/// nodes accept.
		/// </summary>
		public void EpicBundles_hide()
		{
			Log.Info("Sending event EpicBundles hide");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_epicBundles.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}

		public void EpicBundles_show()
		{
			Log.Info("Sending event EpicBundles show");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_epicBundles.StateMachine.SendEvent(new ParamEvent<string>("show"));
			});
		}

		/// <summary>
		/// Sends no_pin or default_bundles to EpicBundlesStates, the node holding the epic pin and
		/// free-spin buttons and their texts.
		/// </summary>
		public void EpicBundlesStates_no_pin()
		{
			Log.Info("Sending event EpicBundlesStates no_pin");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_epicBundlesStates.StateMachine.SendEvent(new ParamEvent<string>("no_pin"));
			});
		}

		public void EpicBundlesStates_default_bundles()
		{
			Log.Info("Sending event EpicBundlesStates default_bundles");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_epicBundlesStates.StateMachine.SendEvent(new ParamEvent<string>("default_bundles"));
			});
		}

		/// <summary>
		/// Mega counterpart of BonusBundles_hide and BonusBundles_show, addressing the MegaBundles
		/// node under Wheels.
		/// </summary>
		public void MegaBundles_hide()
		{
			Log.Info("Sending event MegaBundles hide");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_megaBundles.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}

		public void MegaBundles_show()
		{
			Log.Info("Sending event MegaBundles show");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_megaBundles.StateMachine.SendEvent(new ParamEvent<string>("show"));
			});
		}

		/// <summary>
		/// Mega counterpart of the bonus no_pin and default_bundles senders, addressing
		/// MegaBundlesStates.
		/// </summary>
		public void MegaBundlesStates_no_pin()
		{
			Log.Info("Sending event MegaBundlesStates no_pin");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_megaBundlesStates.StateMachine.SendEvent(new ParamEvent<string>("no_pin"));
			});
		}

		public void MegaBundlesStates_default_bundles()
		{
			Log.Info("Sending event MegaBundlesStates default_bundles");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_megaBundlesStates.StateMachine.SendEvent(new ParamEvent<string>("default_bundles"));
			});
		}

		/// <summary>
		/// pin_show and pin_hide go to MegaPinAdditional, which was searched under MegaWheel, not
		/// under MegaBundles.
		/// </summary>
		public void MegaPinAdditional_pin_show()
		{
			Log.Info("Sending event MegaPinAdditional pin_show");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_megaPinAdditional.StateMachine.SendEvent(new ParamEvent<string>("pin_show"));
			});
		}

		public void MegaPinAdditional_pin_hide()
		{
			Log.Info("Sending event MegaPinAdditional pin_hide");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_megaPinAdditional.StateMachine.SendEvent(new ParamEvent<string>("pin_hide"));
			});
		}

		/// <summary>
		/// dis and up go to the mega spin button's state machine. OnMegaSpinBtnClicked stays
		/// subscribed either way.
		/// </summary>
		public void MegaSpinBtn_dis()
		{
			Log.Info("Sending event MegaSpinBtn dis");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_megaSpinBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}

		public void MegaSpinBtn_up()
		{
			Log.Info("Sending event MegaSpinBtn up");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_megaSpinBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			});
		}

		/// <summary>
		/// Same structure as BonusSpinBtnPriceStates_price_Sync, targeting the PriceStates node
		/// under MegaSpinBtn. Passing false sends directly and skips the log.
		/// </summary>
		public void MegaSpinBtnPriceStates_price_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event MegaSpinBtnPriceStates price");
				ContextMarshaller.Marshal(Game, () =>
				{
					_megaSpinBtnPriceStates.StateMachine.SendEvent(new ParamEvent<string>("price"));
				});
			}
			else
			{
				_megaSpinBtnPriceStates.StateMachine.SendEvent(new ParamEvent<string>("price"));
			}
		}
		
		/// <summary>
		/// pin_show and pin_hide go to EpicPinAdditional, which was searched under EpicWheel.
		/// </summary>
		public void EpicPinAdditional_pin_show()
		{
			Log.Info("Sending event EpicPinAdditional pin_show");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_epicPinAdditional.StateMachine.SendEvent(new ParamEvent<string>("pin_show"));
			});
		}

		public void EpicPinAdditional_pin_hide()
		{
			Log.Info("Sending event EpicPinAdditional pin_hide");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_epicPinAdditional.StateMachine.SendEvent(new ParamEvent<string>("pin_hide"));
			});
		}

		/// <summary>
		/// dis and up go to the epic spin button's state machine. OnEpicSpinBtnClicked stays
		/// subscribed either way.
		/// </summary>
		public void EpicSpinBtn_dis()
		{
			Log.Info("Sending event EpicSpinBtn dis");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_epicSpinBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}

		public void EpicSpinBtn_up()
		{
			Log.Info("Sending event EpicSpinBtn up");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_epicSpinBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			});
		}

		/// <summary>
		/// Same structure as the other price _Sync senders, targeting the PriceStates node under
		/// EpicSpinBtn.
		/// </summary>
		public void EpicSpinBtnPriceStates_price_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event EpicSpinBtnPriceStates price");
				ContextMarshaller.Marshal(Game, () =>
				{
					_epicSpinBtnPriceStates.StateMachine.SendEvent(new ParamEvent<string>("price"));
				});
			}
			else
			{
				_epicSpinBtnPriceStates.StateMachine.SendEvent(new ParamEvent<string>("price"));
			}
		}

		/// <summary>
		/// Each OnXxxClicked is the handler attached to a ButtonNode.Clicked in
		/// InitializeComponent; it logs and forwards to the public event when it has a subscriber.
		/// Because these handlers are protected virtual, a subclass override that does not call the
		/// base method suppresses both the log and the public event.
		/// </summary>
		protected virtual void OnInfoBtnClicked()
		{
			Log.Info("InfoBtnClicked");
			if (InfoBtnClicked != null)
			{
				InfoBtnClicked();
			}
		}

		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}

		/// <summary>
		/// The free-spin handlers pass no argument, so subscribers tell _0 from _1 only by which
		/// event they joined.
		/// </summary>
		protected virtual void OnBonusFSBtn_1Clicked()
		{
			Log.Info("BonusFSBtn_1Clicked");
			if (BonusFSBtn_1Clicked != null)
			{
				BonusFSBtn_1Clicked();
			}
		}

		protected virtual void OnBonusFSBtn_0Clicked()
		{
			Log.Info("BonusFSBtn_0Clicked");
			if (BonusFSBtn_0Clicked != null)
			{
				BonusFSBtn_0Clicked();
			}
		}

		protected virtual void OnBonusPinBtnClicked()
		{
			Log.Info("BonusPinBtnClicked");
			if (BonusPinBtnClicked != null)
			{
				BonusPinBtnClicked();
			}
		}

		/// <summary>
		/// Raised from a click on the button found under BonusWheel, the same node that
		/// BonusSpinBtn_dis and BonusSpinBtn_up address.
		/// </summary>
		protected virtual void OnBonusSpinBtnClicked()
		{
			Log.Info("BonusSpinBtnClicked");
			if (BonusSpinBtnClicked != null)
			{
				BonusSpinBtnClicked();
			}
		}

		protected virtual void OnEpicFSBtn_1Clicked()
		{
			Log.Info("EpicFSBtn_1Clicked");
			if (EpicFSBtn_1Clicked != null)
			{
				EpicFSBtn_1Clicked();
			}
		}

		protected virtual void OnEpicFSBtn_0Clicked()
		{
			Log.Info("EpicFSBtn_0Clicked");
			if (EpicFSBtn_0Clicked != null)
			{
				EpicFSBtn_0Clicked();
			}
		}

		protected virtual void OnEpicPinBtnClicked()
		{
			Log.Info("EpicPinBtnClicked");
			if (EpicPinBtnClicked != null)
			{
				EpicPinBtnClicked();
			}
		}

		protected virtual void OnMegaFSBtn_1Clicked()
		{
			Log.Info("MegaFSBtn_1Clicked");
			if (MegaFSBtn_1Clicked != null)
			{
				MegaFSBtn_1Clicked();
			}
		}

		protected virtual void OnMegaFSBtn_0Clicked()
		{
			Log.Info("MegaFSBtn_0Clicked");
			if (MegaFSBtn_0Clicked != null)
			{
				MegaFSBtn_0Clicked();
			}
		}

		protected virtual void OnMegaPinBtnClicked()
		{
			Log.Info("MegaPinBtnClicked");
			if (MegaPinBtnClicked != null)
			{
				MegaPinBtnClicked();
			}
		}

		/// <summary>
		/// Raised from a click on the button found under MegaWheel, which MegaSpinBtn_dis and
		/// MegaSpinBtn_up also address.
		/// </summary>
		protected virtual void OnMegaSpinBtnClicked()
		{
			Log.Info("MegaSpinBtnClicked");
			if (MegaSpinBtnClicked != null)
			{
				MegaSpinBtnClicked();
			}
		}

		/// <summary>
		/// Raised from a click on the button found under EpicWheel, which EpicSpinBtn_dis and
		/// EpicSpinBtn_up also address.
		/// </summary>
		protected virtual void OnEpicSpinBtnClicked()
		{
			Log.Info("EpicSpinBtnClicked");
			if (EpicSpinBtnClicked != null)
			{
				EpicSpinBtnClicked();
			}
		}

		/// <summary>
		/// Removes the fourteen handlers InitializeComponent added, in the same order, then calls
		/// base.Dispose. Each removal is guarded by a null check, because a field stays null when
		/// InitializeComponent threw before reaching its lookup. Subscribers of the public events
		/// are not cleared here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_infoBtn != null)
			{
				_infoBtn.Clicked -= OnInfoBtnClicked;
			}
			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}
			if (_bonusFSBtn_1 != null)
			{
				_bonusFSBtn_1.Clicked -= OnBonusFSBtn_1Clicked;
			}
			if (_bonusFSBtn_0 != null)
			{
				_bonusFSBtn_0.Clicked -= OnBonusFSBtn_0Clicked;
			}
			if (_bonusPinBtn != null)
			{
				_bonusPinBtn.Clicked -= OnBonusPinBtnClicked;
			}
			if (_bonusSpinBtn != null)
			{
				_bonusSpinBtn.Clicked -= OnBonusSpinBtnClicked;
			}
			if (_epicFSBtn_1 != null)
			{
				_epicFSBtn_1.Clicked -= OnEpicFSBtn_1Clicked;
			}
			if (_epicFSBtn_0 != null)
			{
				_epicFSBtn_0.Clicked -= OnEpicFSBtn_0Clicked;
			}
			if (_epicPinBtn != null)
			{
				_epicPinBtn.Clicked -= OnEpicPinBtnClicked;
			}
			if (_megaFSBtn_1 != null)
			{
				_megaFSBtn_1.Clicked -= OnMegaFSBtn_1Clicked;
			}
			if (_megaFSBtn_0 != null)
			{
				_megaFSBtn_0.Clicked -= OnMegaFSBtn_0Clicked;
			}
			if (_megaPinBtn != null)
			{
				_megaPinBtn.Clicked -= OnMegaPinBtnClicked;
			}
			if (_megaSpinBtn != null)
			{
				_megaSpinBtn.Clicked -= OnMegaSpinBtnClicked;
			}
			if (_epicSpinBtn != null)
			{
				_epicSpinBtn.Clicked -= OnEpicSpinBtnClicked;
			}
			// The unsubscribes above run whatever the disposing flag is, and the base disposal
			// comes only after all of them.
			base.Dispose(disposing);
		}

	}
}
