/*
 * Wraps a loaded scene tree as a sale popup. The constructor makes the root a child of this node,
 * copies its bounds and binds named descendants by breadth-first search, throwing
 * ViewVerificationException at the first one it cannot find. Clicks on the five buttons are passed
 * through virtual handlers to public events, and Dispose detaches those handlers. scene_info and
 * scene_default queue state-machine events for the scene node through the game context.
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
	/// <summary>
	/// Same binding scheme as the savings-bank view plus OldPriceText, but without the two
	/// multiplier texts; a missing element throws during construction.
	/// </summary>
	public class SaleViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SaleViewBase");

		/// <summary>
		/// Holds the tree passed to the constructor, which is also this node's child, and is
		/// returned by SceneRoot.
		/// </summary>
		protected Node _root;

		protected Node _scene;

		protected BitmapTextNode _winCounterText;

		protected ButtonNode _backBtn;

		protected ButtonNode _pigBtn;

		protected Node _fullIndicator;

		/// <summary>
		/// Has no public accessor and is used to limit the searches for the Content items to this
		/// subtree.
		/// </summary>
		protected Node _content;

		protected BitmapTextNode _oldPriceText;

		protected BitmapTextNode _loyaltyPoints;

		protected BitmapTextNode _winText;

		protected ButtonNode _buyBtn;

		protected BitmapTextNode _priceText;

		protected ButtonNode _closeBtn;

		protected ButtonNode _infoBtn;

		protected ProgressBarNode _piggyProgress;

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

		public BitmapTextNode OldPriceText
		{
			get { return _oldPriceText; }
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
		/// The base call reads root.Game and root.ContentManager, so a null root fails with
		/// NullReferenceException before the body runs.
		/// </summary>
		public SaleViewBase(Node root):base(root.Game,root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			// Binding runs last, so if it throws, the root is already attached as a child and the
			// fields after the failing lookup stay null.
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
		/// OldPriceText and the other Content items are searched only under Content, and PriceText
		/// only under BuyBtn; the scene must keep that nesting.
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
			_oldPriceText = _content.BfSearch<BitmapTextNode>("OldPriceText");
			if(_oldPriceText==null)
			{
				throw new ViewVerificationException("Can not find field _oldPriceText");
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

		public void scene_info()
		{
			Log.Info("Sending event scene info");
			// Sent asynchronously through the game context, so the scene state has not changed yet
			// when this returns.
			ContextMarshaller.MarshalAsync(Game,()=>_scene.StateMachine.SendEvent(new ParamEvent<string>("info")));
		}

		/// <summary>
		/// Queues "default" the same way as scene_info. Neither method checks the scene's current
		/// state first.
		/// </summary>
		public void scene_default()
		{
			Log.Info("Sending event scene default");
			ContextMarshaller.MarshalAsync(Game,()=>_scene.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

		protected virtual void OnBackBtnClicked()
		{
			Log.Info("BackBtnClicked");
			// Local copy guards against the event becoming null between check and call.
			var handler=BackBtnClicked;
			if(handler!=null)
			{
				handler();
			}
		}

		/// <summary>
		/// Each handler is virtual, so a subclass override that skips the base call stops both the
		/// log entry and the public event for that button.
		/// </summary>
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
		/// Guards let disposal run after a failed construction where some buttons were never
		/// assigned.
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
			// The handlers are detached for either value of disposing before the base runs its own
			// disposal.
			base.Dispose(disposing);
		}
	}
}
