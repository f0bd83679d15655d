/*
 * Wraps a loaded scene-graph node as a popup view. The constructor adopts the given root as a
 * child, copies its bounding rectangle, then resolves each named child node into a field, throwing
 * ViewVerificationException if any is missing. Most lookups run under the "scene" node, several
 * under "Content", and the price text inside the buy button. Clicks on the five buttons are
 * relayed to public Action events through overridable handlers, and Dispose detaches them.
 * scene_info and scene_default push string events into the scene's state machine.
 */
using System;
using Solrivex.Common;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
namespace Solrivex.BaseViews.Popups
{
	public class RocketPiggyViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RocketPiggyViewBase");

		protected Node _root;

		protected Node _scene;

		protected BitmapTextNode _winCounterText;

		protected ButtonNode _backBtn;

		protected ButtonNode _pigBtn;

		protected Node _fullIndicator;

		protected Node _content;

		protected BitmapTextNode _loyaltyPoints;

		protected BitmapTextNode _winText;

		protected ButtonNode _buyBtn;

		protected BitmapTextNode _priceText;

		protected ButtonNode _closeBtn;

		protected ButtonNode _infoBtn;

		protected ProgressBarNode _piggyProgress;

		protected BitmapTextNode _multiplierText2;

		protected BitmapTextNode _multiplierText;

		protected Node _piggyBankTouch;

		public Node SceneRoot
		{
			get { return _root; }
		}

		public Node Scene
		{
			get { return _scene; }
		}

		public BitmapTextNode WinCounterText
		{
			get { return _winCounterText; }
		}

		public Node FullIndicator
		{
			get { return _fullIndicator; }
		}

		public BitmapTextNode LoyaltyPoints
		{
			get { return _loyaltyPoints; }
		}

		public BitmapTextNode WinText
		{
			get { return _winText; }
		}

		public ProgressBarNode PiggyProgress
		{
			get { return _piggyProgress; }
		}

		public BitmapTextNode MultiplierText2
		{
			get { return _multiplierText2; }
		}

		public BitmapTextNode MultiplierText
		{
			get { return _multiplierText; }
		}

		public Node PiggyBankTouch
		{
			get { return _piggyBankTouch; }
		}

		public event Action BackBtnClicked;

		public event Action PigBtnClicked;

		public event Action BuyBtnClicked;

		public event Action CloseBtnClicked;

		public event Action InfoBtnClicked;

		/// <summary>
		/// Construction fails if the root lacks any required child, so a caller gets either a fully
		/// resolved view or an exception.
		/// </summary>
		public RocketPiggyViewBase(Node root):base(root.Game,root.ContentManager)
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
		/// Each lookup is followed by a null check, so the first missing name stops resolution and
		/// later fields stay null; the click wiring runs last, only after every node has been
		/// found.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_scene = _root.BfSearch<Node>("scene");
			if(_scene==null)
			{
				throw new ViewVerificationException("Can not find field _scene");
			}
			_winCounterText = _scene.BfSearch<BitmapTextNode>("winCounterText");
			if(_winCounterText==null)
			{
				throw new ViewVerificationException("Can not find field _winCounterText");
			}
			_backBtn = _scene.BfSearch<ButtonNode>("BackBtn");
			if(_backBtn==null)
			{
				throw new ViewVerificationException("Can not find field _backBtn");
			}
			_pigBtn = _scene.BfSearch<ButtonNode>("PigBtn");
			if(_pigBtn==null)
			{
				throw new ViewVerificationException("Can not find field _pigBtn");
			}
			_fullIndicator = _scene.BfSearch<Node>("FullIndicator");
			if(_fullIndicator==null)
			{
				throw new ViewVerificationException("Can not find field _fullIndicator");
			}
			_content = _scene.BfSearch<Node>("Content");
			if(_content==null)
			{
				throw new ViewVerificationException("Can not find field _content");
			}
			_loyaltyPoints = _content.BfSearch<BitmapTextNode>("LoyaltyPoints");
			if(_loyaltyPoints==null)
			{
				throw new ViewVerificationException("Can not find field _loyaltyPoints");
			}
			_winText = _content.BfSearch<BitmapTextNode>("winText");
			if(_winText==null)
			{
				throw new ViewVerificationException("Can not find field _winText");
			}
			_buyBtn = _content.BfSearch<ButtonNode>("BuyBtn");
			if(_buyBtn==null)
			{
				throw new ViewVerificationException("Can not find field _buyBtn");
			}
			_priceText = _buyBtn.BfSearch<BitmapTextNode>("PriceText");
			if(_priceText==null)
			{
				throw new ViewVerificationException("Can not find field _priceText");
			}
			_closeBtn = _content.BfSearch<ButtonNode>("CloseBtn");
			if(_closeBtn==null)
			{
				throw new ViewVerificationException("Can not find field _closeBtn");
			}
			_infoBtn = _content.BfSearch<ButtonNode>("InfoBtn");
			if(_infoBtn==null)
			{
				throw new ViewVerificationException("Can not find field _infoBtn");
			}
			_piggyProgress = _scene.BfSearch<ProgressBarNode>("PiggyProgress");
			if(_piggyProgress==null)
			{
				throw new ViewVerificationException("Can not find field _piggyProgress");
			}
			_multiplierText2 = _scene.BfSearch<BitmapTextNode>("MultiplierText2");
			if(_multiplierText2==null)
			{
				throw new ViewVerificationException("Can not find field _multiplierText2");
			}
			_multiplierText = _scene.BfSearch<BitmapTextNode>("MultiplierText");
			if(_multiplierText==null)
			{
				throw new ViewVerificationException("Can not find field _multiplierText");
			}
			_piggyBankTouch = _scene.BfSearch<Node>("PiggyBankTouch");
			if(_piggyBankTouch==null)
			{
				throw new ViewVerificationException("Can not find field _piggyBankTouch");
			}
			_backBtn.Clicked += OnBackBtnClicked;
			_pigBtn.Clicked += OnPigBtnClicked;
			_buyBtn.Clicked += OnBuyBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
			_infoBtn.Clicked += OnInfoBtnClicked;
		}

		/// <summary>
		/// Sends "info" to the scene's state machine through ContextMarshaller.MarshalAsync with
		/// the owning Game rather than directly; scene_default does the same with "default".
		/// </summary>
		public void scene_info()
		{
			Log.Info("Sending event scene info");
			ContextMarshaller.MarshalAsync(Game,()=>_scene.StateMachine.SendEvent(new ParamEvent<string>("info")));
		}

		public void scene_default()
		{
			Log.Info("Sending event scene default");
			ContextMarshaller.MarshalAsync(Game,()=>_scene.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

		/// <summary>
		/// The event is copied to a local before the null test, so an unsubscribe between test and
		/// call cannot leave a null delegate; an override that skips base stops BackBtnClicked from
		/// firing.
		/// </summary>
		protected virtual void OnBackBtnClicked()
		{
			Log.Info("BackBtnClicked");
			var handler=BackBtnClicked;
			if(handler!=null)
			{
				handler();
			}
		}

		protected virtual void OnPigBtnClicked()
		{
			Log.Info("PigBtnClicked");
			var handler=PigBtnClicked;
			if(handler!=null)
			{
				handler();
			}
		}

		protected virtual void OnBuyBtnClicked()
		{
			Log.Info("BuyBtnClicked");
			var handler=BuyBtnClicked;
			if(handler!=null)
			{
				handler();
			}
		}

		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			var handler=CloseBtnClicked;
			if(handler!=null)
			{
				handler();
			}
		}

		protected virtual void OnInfoBtnClicked()
		{
			Log.Info("InfoBtnClicked");
			var handler=InfoBtnClicked;
			if(handler!=null)
			{
				handler();
			}
		}

		/// <summary>
		/// Handlers are removed only where the button field is non-null, so Dispose does not throw
		/// on a view whose lookup stopped early.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if(_backBtn!=null)
			{
				_backBtn.Clicked-=OnBackBtnClicked;
			}
			if(_pigBtn!=null)
			{
				_pigBtn.Clicked-=OnPigBtnClicked;
			}
			if(_buyBtn!=null)
			{
				_buyBtn.Clicked-=OnBuyBtnClicked;
			}
			if(_closeBtn!=null)
			{
				_closeBtn.Clicked-=OnCloseBtnClicked;
			}
			if(_infoBtn!=null)
			{
				_infoBtn.Clicked-=OnInfoBtnClicked;
			}
			base.Dispose(disposing);
		}
	}
}
