#if !UNITY_EDITOR
using System;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common;

namespace Solrivex.BaseViews.Bonus
{
	public partial class BonusGReelsBonusViewBase : Node
	{
		protected Node _root;
		protected Node _sounds;
		protected Node _reelsStates;
		protected ColorCorrectionNode _buttonStates;
		protected ButtonNode _spinBtn;
		protected ButtonNode _collectBtn;
		protected BitmapTextNode _gReelsBonusText;
		protected BitmapTextNode _tierBonusText;
		protected Node _multiplierParticlesController;
		protected Node _reelPaid_3;
		protected BitmapTextNode _reelPaid_3WinText;
		protected Node _reelRegular_3;
		protected BitmapTextNode _reelRegular_3WinText;
		protected Node _reelPaid_2;
		protected BitmapTextNode _reelPaid_2WinText;
		protected Node _reelRegular_2;
		protected BitmapTextNode _reelRegular_2WinText;
		protected Node _reelPaid_1;
		protected BitmapTextNode _reelPaid_1WinText;
		protected Node _reelRegular_1;
		protected BitmapTextNode _reelRegular_1WinText;
		protected Node _reelPaid_0;
		protected BitmapTextNode _reelPaid_0WinText;
		protected Node _reelRegular_0;
		protected BitmapTextNode _reelRegular_0WinText;
		protected BitmapTextNode _winText_double;
		protected BitmapTextNode _winText_regular;
		protected Node _listener;
		protected ButtonNode _closeBtn;
		protected Node _totalWin;
		protected Node _winController;
		protected BitmapTextNode _boosterCount_1;
		protected Node _boosterHolder_1;
		protected BitmapTextNode _boosterCount;
		protected Node _boosterHolder;
		protected BitmapTextNode _totalwinText;
		protected Node _reel_4;
		protected Node _reel_4ItemStates_0;
		protected BitmapTextNode _reel_4ItemStates_0WinText;
		protected Node _reel_4ItemStates_3;
		protected BitmapTextNode _reel_4ItemStates_3WinText;
		protected Node _reel_4ItemStates_2;
		protected BitmapTextNode _reel_4ItemStates_2WinText;
		protected Node _reel_4ItemStates_1;
		protected BitmapTextNode _reel_4ItemStates_1WinText;
		protected Node _reel_4ItemStates_4;
		protected BitmapTextNode _reel_4ItemStates_4WinText;
		protected Node _reel_4ItemStates_5;
		protected BitmapTextNode _reel_4ItemStates_5WinText;
		protected Node _reel_4ItemStates_6;
		protected BitmapTextNode _reel_4ItemStates_6WinText;
		protected Node _reel_3;
		protected Node _reel_3ItemStates_0;
		protected BitmapTextNode _reel_3ItemStates_0WinText;
		protected Node _reel_3ItemStates_1;
		protected BitmapTextNode _reel_3ItemStates_1WinText;
		protected Node _reel_3ItemStates_2;
		protected BitmapTextNode _reel_3ItemStates_2WinText;
		protected Node _reel_3ItemStates_4;
		protected BitmapTextNode _reel_3ItemStates_4WinText;
		protected Node _reel_3ItemStates_5;
		protected BitmapTextNode _reel_3ItemStates_5WinText;
		protected Node _reel_3ItemStates_3;
		protected BitmapTextNode _reel_3ItemStates_3WinText;
		protected Node _reel_3ItemStates_6;
		protected BitmapTextNode _reel_3ItemStates_6WinText;
		protected Node _reel_2;
		protected Node _reel_2ItemStates_0;
		protected BitmapTextNode _reel_2ItemStates_0WinText;
		protected Node _reel_2ItemStates_1;
		protected BitmapTextNode _reel_2ItemStates_1WinText;
		protected Node _reel_2ItemStates_2;
		protected BitmapTextNode _reel_2ItemStates_2WinText;
		protected Node _reel_2ItemStates_4;
		protected BitmapTextNode _reel_2ItemStates_4WinText;
		protected Node _reel_2ItemStates_5;
		protected BitmapTextNode _reel_2ItemStates_5WinText;
		protected Node _reel_2ItemStates_3;
		protected BitmapTextNode _reel_2ItemStates_3WinText;
		protected Node _reel_2ItemStates_6;
		protected BitmapTextNode _reel_2ItemStates_6WinText;
		protected Node _reel_1;
		protected Node _reel_1ItemStates_0;
		protected BitmapTextNode _reel_1ItemStates_0WinText;
		protected Node _reel_1ItemStates_1;
		protected BitmapTextNode _reel_1ItemStates_1WinText;
		protected Node _reel_1ItemStates_2;
		protected BitmapTextNode _reel_1ItemStates_2WinText;
		protected Node _reel_1ItemStates_4;
		protected BitmapTextNode _reel_1ItemStates_4WinText;
		protected Node _reel_1ItemStates_5;
		protected BitmapTextNode _reel_1ItemStates_5WinText;
		protected Node _reel_1ItemStates_3;
		protected BitmapTextNode _reel_1ItemStates_3WinText;
		protected Node _reel_1ItemStates_6;
		protected BitmapTextNode _reel_1ItemStates_6WinText;
		protected Node _reel_0;
		protected Node _reel_0ItemStates_0;
		protected BitmapTextNode _reel_0ItemStates_0WinText;
		protected Node _reel_0ItemStates_1;
		protected BitmapTextNode _reel_0ItemStates_1WinText;
		protected Node _reel_0ItemStates_2;
		protected BitmapTextNode _reel_0ItemStates_2WinText;
		protected Node _reel_0ItemStates_4;
		protected BitmapTextNode _reel_0ItemStates_4WinText;
		protected Node _reel_0ItemStates_5;
		protected BitmapTextNode _reel_0ItemStates_5WinText;
		protected Node _reel_0ItemStates_3;
		protected BitmapTextNode _reel_0ItemStates_3WinText;
		protected Node _reel_0ItemStates_6;
		protected BitmapTextNode _reel_0ItemStates_6WinText;
		protected Node _winAnim;
		protected Node _labelStates;
		protected Node _stickStates;
		protected Node _rays;

		public Node SceneRoot => _root;
		public Node Sounds => _sounds;
		public Node ReelsStates => _reelsStates;
		public ColorCorrectionNode ButtonStates => _buttonStates;
		public ButtonNode SpinBtn => _spinBtn;
		public ButtonNode CollectBtn => _collectBtn;
		public BitmapTextNode GReelsBonusText => _gReelsBonusText;
		public BitmapTextNode TierBonusText => _tierBonusText;
		public Node MultiplierParticlesController => _multiplierParticlesController;
		public Node ReelPaid_3 => _reelPaid_3;
		public BitmapTextNode ReelPaid_3WinText => _reelPaid_3WinText;
		public Node ReelRegular_3 => _reelRegular_3;
		public BitmapTextNode ReelRegular_3WinText => _reelRegular_3WinText;
		public Node ReelPaid_2 => _reelPaid_2;
		public BitmapTextNode ReelPaid_2WinText => _reelPaid_2WinText;
		public Node ReelRegular_2 => _reelRegular_2;
		public BitmapTextNode ReelRegular_2WinText => _reelRegular_2WinText;
		public Node ReelPaid_1 => _reelPaid_1;
		public BitmapTextNode ReelPaid_1WinText => _reelPaid_1WinText;
		public Node ReelRegular_1 => _reelRegular_1;
		public BitmapTextNode ReelRegular_1WinText => _reelRegular_1WinText;
		public Node ReelPaid_0 => _reelPaid_0;
		public BitmapTextNode ReelPaid_0WinText => _reelPaid_0WinText;
		public Node ReelRegular_0 => _reelRegular_0;
		public BitmapTextNode ReelRegular_0WinText => _reelRegular_0WinText;
		public BitmapTextNode WinText_double => _winText_double;
		public BitmapTextNode WinText_regular => _winText_regular;
		public Node Listener => _listener;
		public ButtonNode CloseBtn => _closeBtn;
		public Node TotalWin => _totalWin;
		public Node WinController => _winController;
		public BitmapTextNode BoosterCount_1 => _boosterCount_1;
		public Node BoosterHolder_1 => _boosterHolder_1;
		public BitmapTextNode BoosterCount => _boosterCount;
		public Node BoosterHolder => _boosterHolder;
		public BitmapTextNode TotalwinText => _totalwinText;
		public Node Reel_4 => _reel_4;
		public Node Reel_4ItemStates_0 => _reel_4ItemStates_0;
		public BitmapTextNode Reel_4ItemStates_0WinText => _reel_4ItemStates_0WinText;
		public Node Reel_4ItemStates_3 => _reel_4ItemStates_3;
		public BitmapTextNode Reel_4ItemStates_3WinText => _reel_4ItemStates_3WinText;
		public Node Reel_4ItemStates_2 => _reel_4ItemStates_2;
		public BitmapTextNode Reel_4ItemStates_2WinText => _reel_4ItemStates_2WinText;
		public Node Reel_4ItemStates_1 => _reel_4ItemStates_1;
		public BitmapTextNode Reel_4ItemStates_1WinText => _reel_4ItemStates_1WinText;
		public Node Reel_4ItemStates_4 => _reel_4ItemStates_4;
		public BitmapTextNode Reel_4ItemStates_4WinText => _reel_4ItemStates_4WinText;
		public Node Reel_4ItemStates_5 => _reel_4ItemStates_5;
		public BitmapTextNode Reel_4ItemStates_5WinText => _reel_4ItemStates_5WinText;
		public Node Reel_4ItemStates_6 => _reel_4ItemStates_6;
		public BitmapTextNode Reel_4ItemStates_6WinText => _reel_4ItemStates_6WinText;
		public Node Reel_3 => _reel_3;
		public Node Reel_3ItemStates_0 => _reel_3ItemStates_0;
		public BitmapTextNode Reel_3ItemStates_0WinText => _reel_3ItemStates_0WinText;
		public Node Reel_3ItemStates_1 => _reel_3ItemStates_1;
		public BitmapTextNode Reel_3ItemStates_1WinText => _reel_3ItemStates_1WinText;
		public Node Reel_3ItemStates_2 => _reel_3ItemStates_2;
		public BitmapTextNode Reel_3ItemStates_2WinText => _reel_3ItemStates_2WinText;
		public Node Reel_3ItemStates_4 => _reel_3ItemStates_4;
		public BitmapTextNode Reel_3ItemStates_4WinText => _reel_3ItemStates_4WinText;
		public Node Reel_3ItemStates_5 => _reel_3ItemStates_5;
		public BitmapTextNode Reel_3ItemStates_5WinText => _reel_3ItemStates_5WinText;
		public Node Reel_3ItemStates_3 => _reel_3ItemStates_3;
		public BitmapTextNode Reel_3ItemStates_3WinText => _reel_3ItemStates_3WinText;
		public Node Reel_3ItemStates_6 => _reel_3ItemStates_6;
		public BitmapTextNode Reel_3ItemStates_6WinText => _reel_3ItemStates_6WinText;
		public Node Reel_2 => _reel_2;
		public Node Reel_2ItemStates_0 => _reel_2ItemStates_0;
		public BitmapTextNode Reel_2ItemStates_0WinText => _reel_2ItemStates_0WinText;
		public Node Reel_2ItemStates_1 => _reel_2ItemStates_1;
		public BitmapTextNode Reel_2ItemStates_1WinText => _reel_2ItemStates_1WinText;
		public Node Reel_2ItemStates_2 => _reel_2ItemStates_2;
		public BitmapTextNode Reel_2ItemStates_2WinText => _reel_2ItemStates_2WinText;
		public Node Reel_2ItemStates_4 => _reel_2ItemStates_4;
		public BitmapTextNode Reel_2ItemStates_4WinText => _reel_2ItemStates_4WinText;
		public Node Reel_2ItemStates_5 => _reel_2ItemStates_5;
		public BitmapTextNode Reel_2ItemStates_5WinText => _reel_2ItemStates_5WinText;
		public Node Reel_2ItemStates_3 => _reel_2ItemStates_3;
		public BitmapTextNode Reel_2ItemStates_3WinText => _reel_2ItemStates_3WinText;
		public Node Reel_2ItemStates_6 => _reel_2ItemStates_6;
		public BitmapTextNode Reel_2ItemStates_6WinText => _reel_2ItemStates_6WinText;
		public Node Reel_1 => _reel_1;
		public Node Reel_1ItemStates_0 => _reel_1ItemStates_0;
		public BitmapTextNode Reel_1ItemStates_0WinText => _reel_1ItemStates_0WinText;
		public Node Reel_1ItemStates_1 => _reel_1ItemStates_1;
		public BitmapTextNode Reel_1ItemStates_1WinText => _reel_1ItemStates_1WinText;
		public Node Reel_1ItemStates_2 => _reel_1ItemStates_2;
		public BitmapTextNode Reel_1ItemStates_2WinText => _reel_1ItemStates_2WinText;
		public Node Reel_1ItemStates_4 => _reel_1ItemStates_4;
		public BitmapTextNode Reel_1ItemStates_4WinText => _reel_1ItemStates_4WinText;
		public Node Reel_1ItemStates_5 => _reel_1ItemStates_5;
		public BitmapTextNode Reel_1ItemStates_5WinText => _reel_1ItemStates_5WinText;
		public Node Reel_1ItemStates_3 => _reel_1ItemStates_3;
		public BitmapTextNode Reel_1ItemStates_3WinText => _reel_1ItemStates_3WinText;
		public Node Reel_1ItemStates_6 => _reel_1ItemStates_6;
		public BitmapTextNode Reel_1ItemStates_6WinText => _reel_1ItemStates_6WinText;
		public Node Reel_0 => _reel_0;
		public Node Reel_0ItemStates_0 => _reel_0ItemStates_0;
		public BitmapTextNode Reel_0ItemStates_0WinText => _reel_0ItemStates_0WinText;
		public Node Reel_0ItemStates_1 => _reel_0ItemStates_1;
		public BitmapTextNode Reel_0ItemStates_1WinText => _reel_0ItemStates_1WinText;
		public Node Reel_0ItemStates_2 => _reel_0ItemStates_2;
		public BitmapTextNode Reel_0ItemStates_2WinText => _reel_0ItemStates_2WinText;
		public Node Reel_0ItemStates_4 => _reel_0ItemStates_4;
		public BitmapTextNode Reel_0ItemStates_4WinText => _reel_0ItemStates_4WinText;
		public Node Reel_0ItemStates_5 => _reel_0ItemStates_5;
		public BitmapTextNode Reel_0ItemStates_5WinText => _reel_0ItemStates_5WinText;
		public Node Reel_0ItemStates_3 => _reel_0ItemStates_3;
		public BitmapTextNode Reel_0ItemStates_3WinText => _reel_0ItemStates_3WinText;
		public Node Reel_0ItemStates_6 => _reel_0ItemStates_6;
		public BitmapTextNode Reel_0ItemStates_6WinText => _reel_0ItemStates_6WinText;
		public Node WinAnim => _winAnim;
		public Node LabelStates => _labelStates;
		public Node StickStates => _stickStates;
		public Node Rays => _rays;

		public event System.Action SpinBtnClicked;
		public event System.Action CollectBtnClicked;
		public event System.Action closeBtnClicked;

		public BonusGReelsBonusViewBase(Node root) : base(root.Game, root.ContentManager)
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
	}
}
#endif
