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
	
	public class KingOfSlotViewBase : Node
	{
		protected Node _root;
		
		protected ButtonNode _closeBtn;
		
		public event Action CloseBtnClicked;
		
		protected ButtonNode _connectBtn;
		
		public event Action ConnectBtnClicked;
		
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("KingOfSlotViewBase", null);
		
		public KingOfSlotViewBase(Node root)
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
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
			{
				throw new ViewVerificationException("Can not find field _closeBtn");
			}
			_connectBtn = _root.BfSearch<ButtonNode>("ConnectBtn");
			if (_connectBtn == null)
			{
				throw new ViewVerificationException("Can not find field _connectBtn");
			}
			_closeBtn.Clicked += OnCloseBtnClicked;
			_connectBtn.Clicked += OnConnectBtnClicked;
		}
		
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			
			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}
		
		protected virtual void OnConnectBtnClicked()
		{
			Log.Info("ConnectBtnClicked");
			
			if (ConnectBtnClicked != null)
			{
				ConnectBtnClicked();
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			
			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}
			if (_connectBtn != null)
			{
				_connectBtn.Clicked -= OnConnectBtnClicked;
			}
			 
			base.Dispose (disposing);
		}
	}
}
