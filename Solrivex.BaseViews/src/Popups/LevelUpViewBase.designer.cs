#pragma warning disable 1591
namespace Solrivex.BaseViews.Popups
{
	using System;
	using Solrivex.Common.View;
	using MetroLog;
	using MetroLog.Targets;
	using Pulse;
	using Pulse.Components;
	using Pulse.Content;
	using Pulse.Events;
	using Pulse.Scene;
	using Pulse.Utils;
	
	public class LevelUpViewBase : Node
	{
		protected Node _root;
		
		protected BitmapTextNode _level;
		
		protected BitmapTextNode _loyaltyPointsText;
		
		protected CheckBoxNode _shareChb;
		
		protected ButtonNode _collectBtn;
		
		protected BitmapTextNode _btnName;
		
		private Action ShareChbClicked;
		
		protected Node _winStates;
		
		protected BitmapTextNode _vIPBonusText;
		
		protected BitmapTextNode _levelUpBonusText;
		
		protected BitmapTextNode _coinsText;
		
		public Node SceneRoot
		{
			get
			{
				return _root;
			}
		}
		
		public event Action collectBtnClicked;
		
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpViewBase", null);
		
		public LevelUpViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			this.BoundingRect = root.BoundingRect;
			this.AddChild(root);
			this.InitializeComponent(root);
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
		
		void InitializeComponent(Node root)
		{
			_root = root;
			_level = _root.BfSearch<BitmapTextNode>("Level");
			if (_level == null)
			{
				throw new ViewVerificationException("Can not find field _level");
			}
			_loyaltyPointsText = _root.BfSearch<BitmapTextNode>("LoyaltyPointsText");
			if (_loyaltyPointsText == null)
			{
				throw new ViewVerificationException("Can not find field _loyaltyPointsText");
			}
			_shareChb = _root.BfSearch<CheckBoxNode>("ShareChb");
			if (_shareChb == null)
			{
				throw new ViewVerificationException("Can not find field _shareChb");
			}
			_collectBtn = _root.BfSearch<ButtonNode>("collectBtn");
			if (_collectBtn == null)
			{
				throw new ViewVerificationException("Can not find field _collectBtn");
			}
			_btnName = _collectBtn.BfSearch<BitmapTextNode>("BtnName");
			if (_btnName == null)
			{
				throw new ViewVerificationException("Can not find field _btnName");
			}
			_winStates = _root.BfSearch<Node>("WinStates");
			if (_winStates == null)
			{
				throw new ViewVerificationException("Can not find field _winStates");
			}
			_vIPBonusText = _winStates.BfSearch<BitmapTextNode>("VIPBonusText");
			if (_vIPBonusText == null)
			{
				throw new ViewVerificationException("Can not find field _vIPBonusText");
			}
			_levelUpBonusText = _winStates.BfSearch<BitmapTextNode>("LevelUpBonusText");
			if (_levelUpBonusText == null)
			{
				throw new ViewVerificationException("Can not find field _levelUpBonusText");
			}
			_coinsText = _root.BfSearch<BitmapTextNode>("CoinsText");
			if (_coinsText == null)
			{
				throw new ViewVerificationException("Can not find field _coinsText");
			}
			_shareChb.Clicked += OnShareChbClicked;
			_collectBtn.Clicked += OncollectBtnClicked;
		}
		
		public void WinStates_win_no_mult_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event WinStates win_no_mult");
				ContextMarshaller.Marshal(Game, () =>
				{
					_winStates.StateMachine.SendEvent(new ParamEvent<string>("win_no_mult"));
				});
			}
			else
			{
					_winStates.StateMachine.SendEvent(new ParamEvent<string>("win_no_mult"));
			}
		}
		
		protected virtual void OnShareChbClicked()
		{
			Log.Info("ShareChbClicked");
			
			if (ShareChbClicked != null)
			{
				ShareChbClicked();
			}
		}
		
		protected virtual void OncollectBtnClicked()
		{
			Log.Info("collectBtnClicked");
			
			if (collectBtnClicked != null)
			{
				collectBtnClicked();
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			
			if (_shareChb != null)
			{
				_shareChb.Clicked -= OnShareChbClicked;
			}
			if (_collectBtn != null)
			{
				_collectBtn.Clicked -= OncollectBtnClicked;
			}
			 
			base.Dispose (disposing);
		}
	}
}
