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
	
	public class JackpotInLobbyJackpotViewBase : Node
	{
		protected Node _root;
		
		protected Node _jackpotStates;
		
		protected BitmapTextNode _minorValue;
		
		protected BitmapTextNode _jackpotMultiplier;
		
		protected BitmapTextNode _majorValue;
		
		protected BitmapTextNode _grandValue;
		
		protected Node _minorBoosted;
		
		protected BitmapTextNode _minorBoostedMultiplierText;
		
		protected Node _majorBoosted;
		
		protected BitmapTextNode _majorBoostedMultiplierText;
		
		protected ButtonNode _infoBtn_1;
		
		protected Node _grandBoosted;
		
		protected BitmapTextNode _grandBoostedMultiplierText;
		
		protected ButtonNode _infoBtn_0;
		
		protected ButtonNode _jackpotBtn;
		
		public BitmapTextNode MinorValue
		{
			get
			{
				return _minorValue;
			}
		}
		
		public BitmapTextNode JackpotMultiplier
		{
			get
			{
				return _jackpotMultiplier;
			}
		}
		
		public BitmapTextNode MajorValue
		{
			get
			{
				return _majorValue;
			}
		}
		
		public BitmapTextNode GrandValue
		{
			get
			{
				return _grandValue;
			}
		}
		
		public Node MinorBoosted
		{
			get
			{
				return _minorBoosted;
			}
		}
		
		public BitmapTextNode MinorBoostedMultiplierText
		{
			get
			{
				return _minorBoostedMultiplierText;
			}
		}
		
		public Node MajorBoosted
		{
			get
			{
				return _majorBoosted;
			}
		}
		
		public BitmapTextNode MajorBoostedMultiplierText
		{
			get
			{
				return _majorBoostedMultiplierText;
			}
		}
		
		private Action InfoBtn_1Clicked;
		
		public Node GrandBoosted
		{
			get
			{
				return _grandBoosted;
			}
		}
		
		public BitmapTextNode GrandBoostedMultiplierText
		{
			get
			{
				return _grandBoostedMultiplierText;
			}
		}
		
		private Action InfoBtn_0Clicked;
		
		private Action JackpotBtnClicked;
		
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("JackpotInLobbyJackpotViewBase", null);
		
		public JackpotInLobbyJackpotViewBase(Node root)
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
			_jackpotStates = _root.BfSearch<Node>("JackpotStates");
			if (_jackpotStates == null)
			{
				throw new ViewVerificationException("Can not find field _jackpotStates");
			}
			_minorValue = _jackpotStates.BfSearch<BitmapTextNode>("MinorValue");
			if (_minorValue == null)
			{
				throw new ViewVerificationException("Can not find field _minorValue");
			}
			_jackpotMultiplier = _jackpotStates.BfSearch<BitmapTextNode>("JackpotMultiplier");
			if (_jackpotMultiplier == null)
			{
				throw new ViewVerificationException("Can not find field _jackpotMultiplier");
			}
			_majorValue = _jackpotStates.BfSearch<BitmapTextNode>("MajorValue");
			if (_majorValue == null)
			{
				throw new ViewVerificationException("Can not find field _majorValue");
			}
			_grandValue = _jackpotStates.BfSearch<BitmapTextNode>("GrandValue");
			if (_grandValue == null)
			{
				throw new ViewVerificationException("Can not find field _grandValue");
			}
			_minorBoosted = _jackpotStates.BfSearch<Node>("MinorBoosted");
			if (_minorBoosted == null)
			{
				throw new ViewVerificationException("Can not find field _minorBoosted");
			}
			_minorBoostedMultiplierText = _minorBoosted.BfSearch<BitmapTextNode>("MultiplierText");
			if (_minorBoostedMultiplierText == null)
			{
				throw new ViewVerificationException("Can not find field _minorBoostedMultiplierText");
			}
			_majorBoosted = _jackpotStates.BfSearch<Node>("MajorBoosted");
			if (_majorBoosted == null)
			{
				throw new ViewVerificationException("Can not find field _majorBoosted");
			}
			_majorBoostedMultiplierText = _majorBoosted.BfSearch<BitmapTextNode>("MultiplierText");
			if (_majorBoostedMultiplierText == null)
			{
				throw new ViewVerificationException("Can not find field _majorBoostedMultiplierText");
			}
			_infoBtn_1 = _jackpotStates.BfSearch<ButtonNode>("InfoBtn_1");
			if (_infoBtn_1 == null)
			{
				throw new ViewVerificationException("Can not find field _infoBtn_1");
			}
			_grandBoosted = _jackpotStates.BfSearch<Node>("GrandBoosted");
			if (_grandBoosted == null)
			{
				throw new ViewVerificationException("Can not find field _grandBoosted");
			}
			_grandBoostedMultiplierText = _grandBoosted.BfSearch<BitmapTextNode>("MultiplierText");
			if (_grandBoostedMultiplierText == null)
			{
				throw new ViewVerificationException("Can not find field _grandBoostedMultiplierText");
			}
			_infoBtn_0 = _jackpotStates.BfSearch<ButtonNode>("InfoBtn_0");
			if (_infoBtn_0 == null)
			{
				throw new ViewVerificationException("Can not find field _infoBtn_0");
			}
			_jackpotBtn = _jackpotStates.BfSearch<ButtonNode>("JackpotBtn");
			if (_jackpotBtn == null)
			{
				throw new ViewVerificationException("Can not find field _jackpotBtn");
			}
			_infoBtn_1.Clicked += OnInfoBtn_1Clicked;
			_infoBtn_0.Clicked += OnInfoBtn_0Clicked;
			_jackpotBtn.Clicked += OnJackpotBtnClicked;
		}
		
		public void JackpotStates_jackpot_CRM_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event JackpotStates jackpot_CRM");
				ContextMarshaller.Marshal(Game, () =>
				{
					_jackpotStates.StateMachine.SendEvent(new ParamEvent<string>("jackpot_CRM"));
				});
			}
			else
			{
					_jackpotStates.StateMachine.SendEvent(new ParamEvent<string>("jackpot_CRM"));
			}
		}
		
		public void JackpotStates_jackpot_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event JackpotStates jackpot_default");
				ContextMarshaller.Marshal(Game, () =>
				{
					_jackpotStates.StateMachine.SendEvent(new ParamEvent<string>("jackpot_default"));
				});
			}
			else
			{
					_jackpotStates.StateMachine.SendEvent(new ParamEvent<string>("jackpot_default"));
			}
		}
		
		public void MinorBoosted_show_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event MinorBoosted show_multiplier");
				ContextMarshaller.Marshal(Game, () =>
				{
					_minorBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier"));
				});
			}
			else
			{
					_minorBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier"));
			}
		}
		
		public void MinorBoosted_hide_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event MinorBoosted hide_multiplier");
				ContextMarshaller.Marshal(Game, () =>
				{
					_minorBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier"));
				});
			}
			else
			{
					_minorBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier"));
			}
		}
		
		public void MajorBoosted_show_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event MajorBoosted show_multiplier");
				ContextMarshaller.Marshal(Game, () =>
				{
					_majorBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier"));
				});
			}
			else
			{
					_majorBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier"));
			}
		}
		
		public void MajorBoosted_hide_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event MajorBoosted hide_multiplier");
				ContextMarshaller.Marshal(Game, () =>
				{
					_majorBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier"));
				});
			}
			else
			{
					_majorBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier"));
			}
		}
		
		public void GrandBoosted_show_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event GrandBoosted show_multiplier");
				ContextMarshaller.Marshal(Game, () =>
				{
					_grandBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier"));
				});
			}
			else
			{
					_grandBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier"));
			}
		}
		
		public void GrandBoosted_hide_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event GrandBoosted hide_multiplier");
				ContextMarshaller.Marshal(Game, () =>
				{
					_grandBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier"));
				});
			}
			else
			{
					_grandBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier"));
			}
		}
		
		protected virtual void OnInfoBtn_1Clicked()
		{
			Log.Info("InfoBtn_1Clicked");
			
			if (InfoBtn_1Clicked != null)
			{
				InfoBtn_1Clicked();
			}
		}
		
		protected virtual void OnInfoBtn_0Clicked()
		{
			Log.Info("InfoBtn_0Clicked");
			
			if (InfoBtn_0Clicked != null)
			{
				InfoBtn_0Clicked();
			}
		}
		
		protected virtual void OnJackpotBtnClicked()
		{
			Log.Info("JackpotBtnClicked");
			
			if (JackpotBtnClicked != null)
			{
				JackpotBtnClicked();
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			
			if (_infoBtn_1 != null)
			{
				_infoBtn_1.Clicked -= OnInfoBtn_1Clicked;
			}
			if (_infoBtn_0 != null)
			{
				_infoBtn_0.Clicked -= OnInfoBtn_0Clicked;
			}
			if (_jackpotBtn != null)
			{
				_jackpotBtn.Clicked -= OnJackpotBtnClicked;
			}
			 
			base.Dispose (disposing);
		}
	}
}
