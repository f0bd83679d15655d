using System;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using SceneNode = Pulse.Scene.Node;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
	/// <summary>
	/// View over a loaded scene for the treasure-chest bonus. It wraps the given root node, finds
	/// its named parts once at construction, and exposes one pair of methods per animation-state
	/// event. The queued form logs and passes the send to Game.MarshalAsync. The _Sync form either
	/// logs and passes it to Game.Marshal, or calls SendEvent directly.
	/// </summary>
	public class RedBeardTreasurechestViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// One static logger shared by every instance, so log lines from several chests cannot be
		/// told apart by logger name.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasurechestViewBase");
		/// <summary>
		/// Protected fields, so a subclass can reassign them. The public properties below read
		/// these fields on every call and so always return the current value.
		/// </summary>
		protected Pulse.Scene.Node _root;
		protected SceneNode _chestCoinsHolder;
		protected SceneNode _tooltipsChest;
		protected BitmapTextNode _tooltipTimer;
		protected ButtonNode _tooltipChestBtn;
		protected SceneNode _chestStates;
		protected BitmapTextNode _chestPrize;
		protected SceneNode _timerChestStates;
		protected BitmapTextNode _timerText;
	
		/// <summary>
		/// Same node that was passed to the constructor and added as this node's child.
		/// </summary>
		public Pulse.Scene.Node SceneRoot => _root;
		public SceneNode ChestCoinsHolder => _chestCoinsHolder;
		public SceneNode TooltipsChest => _tooltipsChest;
		public BitmapTextNode TooltipTimer => _tooltipTimer;
	
		public ButtonNode TooltipChestBtn => _tooltipChestBtn;
		public SceneNode ChestStates => _chestStates;
		public BitmapTextNode ChestPrize => _chestPrize;
		public SceneNode TimerChestStates => _timerChestStates;
		public BitmapTextNode TimerText => _timerText;
	

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase"/> class.
		/// </summary>
		public RedBeardTreasurechestViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			// If any part is missing, construction throws ViewVerificationException from
			// InitializeComponent. By then BoundingRect has been set and root has already been
			// added as a child.
			Log.Trace("Constructor");
	
	
			// Copied before AddChild, so this wrapper takes the root's bounds as they stand now.
			// Later changes to root.BoundingRect are not copied again here.
			BoundingRect = root.BoundingRect;
			// The loaded root becomes this node's child, so it is attached wherever this view is
			// attached.
			AddChild(root);
			// Runs last in the constructor so the lookups search a root that is already parented.
			// It must run before any event method is called, because every one of them
			// dereferences a field set here.
			InitializeComponent(root);
		}
	
		/// <summary>
		/// Only traces and forwards to the base; it adds no behaviour of its own.
		/// </summary>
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
		/// Looks up every required part by exact scene name and throws ViewVerificationException on
		/// the first one not found. The fields stay null from that point on. The order matters:
		/// tooltipTimer is searched only inside tooltipsChest, chestPrize and timerChestStates only
		/// inside chestStates, and timerText only inside timerChestStates. Each parent must
		/// therefore be found before its children, and renaming or moving a node in the scene means
		/// changing both the name and the search root here. The Clicked handler is attached only
		/// after every lookup has succeeded, so a failed verification never leaves a subscription
		/// behind.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_chestCoinsHolder = _root.BfSearch<SceneNode>("chestCoinsHolder") ?? throw new ViewVerificationException("Can not find field _chestCoinsHolder");			
			_tooltipsChest = _root.BfSearch<SceneNode>("tooltipsChest") ?? throw new ViewVerificationException("Can not find field _tooltipsChest");			
			_tooltipTimer = _tooltipsChest.BfSearch<BitmapTextNode>("tooltipTimer") ?? throw new ViewVerificationException("Can not find field _tooltipTimer");			
			_tooltipChestBtn = _root.BfSearch<ButtonNode>("tooltipChestBtn") ?? throw new ViewVerificationException("Can not find field _tooltipChestBtn");			
			_chestStates = _root.BfSearch<SceneNode>("chestStates") ?? throw new ViewVerificationException("Can not find field _chestStates");			
			_chestPrize = _chestStates.BfSearch<BitmapTextNode>("chestPrize") ?? throw new ViewVerificationException("Can not find field _chestPrize");			
			_timerChestStates = _chestStates.BfSearch<SceneNode>("timerChestStates") ?? throw new ViewVerificationException("Can not find field _timerChestStates");			
			_timerText = _timerChestStates.BfSearch<BitmapTextNode>("timerText") ?? throw new ViewVerificationException("Can not find field _timerText");
	
            TooltipChestBtn.Clicked += OntooltipChestBtnClicked;
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_seiseTop_hide" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		public void tooltipsChest_tooltipsChest_seiseTop_hide()
		{
			Log.Info("Sending event tooltipsChest tooltipsChest_seiseTop_hide");
			// The lambda reads _tooltipsChest when it runs, not when it is queued. A reassignment
			// by a subclass in between changes which node receives the event. The event name must
			// match a name the node's state machine knows, character for character.
			Game.MarshalAsync(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_seiseTop_hide")));
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_seiseTop_hide" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void tooltipsChest_tooltipsChest_seiseTop_hide_Sync(bool marshal = true)
		{
			// With marshal left at true this logs and goes through Game.Marshal. With false it
			// calls SendEvent on the caller's own stack, bypassing Game, and writes no log line.
			// Every _Sync method below follows this same pattern.
			if (marshal)
			{
				Log.Info("Sending event tooltipsChest tooltipsChest_seiseTop_hide");
				Game.Marshal(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_seiseTop_hide")));
			}
			else
			{
				// Direct call with no logging. Any exception from SendEvent reaches the caller
				// here.
				_tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_seiseTop_hide"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_belayTop_show" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		public void tooltipsChest_tooltipsChest_belayTop_show()
		{
			Log.Info("Sending event tooltipsChest tooltipsChest_belayTop_show");
			// Queued like the other non-_Sync methods, so this method returns before the event has
			// been delivered. A caller cannot rely on the state having changed on return.
			Game.MarshalAsync(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_belayTop_show")));
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_belayTop_show" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void tooltipsChest_tooltipsChest_belayTop_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipsChest tooltipsChest_belayTop_show");
				Game.Marshal(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_belayTop_show")));
			}
			else
			{
				_tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_belayTop_show"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_blimeyTop_hide" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		public void tooltipsChest_tooltipsChest_blimeyTop_hide()
		{
			Log.Info("Sending event tooltipsChest tooltipsChest_blimeyTop_hide");
			// Each call builds a new ParamEvent carrying only the event name. Repeated calls send
			// repeated events, and nothing here filters duplicates.
			Game.MarshalAsync(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_blimeyTop_hide")));
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_blimeyTop_hide" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void tooltipsChest_tooltipsChest_blimeyTop_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipsChest tooltipsChest_blimeyTop_hide");
				Game.Marshal(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_blimeyTop_hide")));
			}
			else
			{
				_tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_blimeyTop_hide"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_blimeyTop_show" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		public void tooltipsChest_tooltipsChest_blimeyTop_show()
		{
			Log.Info("Sending event tooltipsChest tooltipsChest_blimeyTop_show");
			Game.MarshalAsync(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_blimeyTop_show")));
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_blimeyTop_show" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void tooltipsChest_tooltipsChest_blimeyTop_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipsChest tooltipsChest_blimeyTop_show");
				Game.Marshal(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_blimeyTop_show")));
			}
			else
			{
				_tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_blimeyTop_show"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_seiseBottom_show" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		public void tooltipsChest_tooltipsChest_seiseBottom_show()
		{
			Log.Info("Sending event tooltipsChest tooltipsChest_seiseBottom_show");
			Game.MarshalAsync(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_seiseBottom_show")));
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_seiseBottom_show" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void tooltipsChest_tooltipsChest_seiseBottom_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipsChest tooltipsChest_seiseBottom_show");
				Game.Marshal(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_seiseBottom_show")));
			}
			else
			{
				_tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_seiseBottom_show"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_avastBottom_hide" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		public void tooltipsChest_tooltipsChest_avastBottom_hide()
		{
			Log.Info("Sending event tooltipsChest tooltipsChest_avastBottom_hide");
			Game.MarshalAsync(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_avastBottom_hide")));
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_avastBottom_hide" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void tooltipsChest_tooltipsChest_avastBottom_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipsChest tooltipsChest_avastBottom_hide");
				Game.Marshal(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_avastBottom_hide")));
			}
			else
			{
				_tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_avastBottom_hide"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_seiseTop_show" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		public void tooltipsChest_tooltipsChest_seiseTop_show()
		{
			Log.Info("Sending event tooltipsChest tooltipsChest_seiseTop_show");
			Game.MarshalAsync(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_seiseTop_show")));
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_seiseTop_show" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void tooltipsChest_tooltipsChest_seiseTop_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipsChest tooltipsChest_seiseTop_show");
				Game.Marshal(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_seiseTop_show")));
			}
			else
			{
				_tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_seiseTop_show"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_blimeyBottom_show" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		public void tooltipsChest_tooltipsChest_blimeyBottom_show()
		{
			Log.Info("Sending event tooltipsChest tooltipsChest_blimeyBottom_show");
			Game.MarshalAsync(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_blimeyBottom_show")));
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_blimeyBottom_show" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void tooltipsChest_tooltipsChest_blimeyBottom_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipsChest tooltipsChest_blimeyBottom_show");
				Game.Marshal(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_blimeyBottom_show")));
			}
			else
			{
				_tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_blimeyBottom_show"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_belayBottom_show" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		public void tooltipsChest_tooltipsChest_belayBottom_show()
		{
			Log.Info("Sending event tooltipsChest tooltipsChest_belayBottom_show");
			Game.MarshalAsync(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_belayBottom_show")));
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_belayBottom_show" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void tooltipsChest_tooltipsChest_belayBottom_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipsChest tooltipsChest_belayBottom_show");
				Game.Marshal(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_belayBottom_show")));
			}
			else
			{
				_tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_belayBottom_show"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_blimeyBottom_hide" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		public void tooltipsChest_tooltipsChest_blimeyBottom_hide()
		{
			Log.Info("Sending event tooltipsChest tooltipsChest_blimeyBottom_hide");
			Game.MarshalAsync(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_blimeyBottom_hide")));
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_blimeyBottom_hide" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void tooltipsChest_tooltipsChest_blimeyBottom_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipsChest tooltipsChest_blimeyBottom_hide");
				Game.Marshal(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_blimeyBottom_hide")));
			}
			else
			{
				_tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_blimeyBottom_hide"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_avastBottom_show" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		public void tooltipsChest_tooltipsChest_avastBottom_show()
		{
			Log.Info("Sending event tooltipsChest tooltipsChest_avastBottom_show");
			Game.MarshalAsync(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_avastBottom_show")));
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_avastBottom_show" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void tooltipsChest_tooltipsChest_avastBottom_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipsChest tooltipsChest_avastBottom_show");
				Game.Marshal(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_avastBottom_show")));
			}
			else
			{
				_tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_avastBottom_show"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_avastTop_show" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		public void tooltipsChest_tooltipsChest_avastTop_show()
		{
			Log.Info("Sending event tooltipsChest tooltipsChest_avastTop_show");
			Game.MarshalAsync(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_avastTop_show")));
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_avastTop_show" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void tooltipsChest_tooltipsChest_avastTop_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipsChest tooltipsChest_avastTop_show");
				Game.Marshal(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_avastTop_show")));
			}
			else
			{
				_tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_avastTop_show"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_avastTop_hide" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		public void tooltipsChest_tooltipsChest_avastTop_hide()
		{
			Log.Info("Sending event tooltipsChest tooltipsChest_avastTop_hide");
			Game.MarshalAsync(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_avastTop_hide")));
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_avastTop_hide" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void tooltipsChest_tooltipsChest_avastTop_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipsChest tooltipsChest_avastTop_hide");
				Game.Marshal(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_avastTop_hide")));
			}
			else
			{
				_tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_avastTop_hide"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_seiseBottom_hide" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		public void tooltipsChest_tooltipsChest_seiseBottom_hide()
		{
			Log.Info("Sending event tooltipsChest tooltipsChest_seiseBottom_hide");
			Game.MarshalAsync(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_seiseBottom_hide")));
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_seiseBottom_hide" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void tooltipsChest_tooltipsChest_seiseBottom_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipsChest tooltipsChest_seiseBottom_hide");
				Game.Marshal(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_seiseBottom_hide")));
			}
			else
			{
				_tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_seiseBottom_hide"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_belayTop_hide" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		public void tooltipsChest_tooltipsChest_belayTop_hide()
		{
			Log.Info("Sending event tooltipsChest tooltipsChest_belayTop_hide");
			Game.MarshalAsync(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_belayTop_hide")));
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_belayTop_hide" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void tooltipsChest_tooltipsChest_belayTop_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipsChest tooltipsChest_belayTop_hide");
				Game.Marshal(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_belayTop_hide")));
			}
			else
			{
				_tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_belayTop_hide"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_belayBottom_hide" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		public void tooltipsChest_tooltipsChest_belayBottom_hide()
		{
			Log.Info("Sending event tooltipsChest tooltipsChest_belayBottom_hide");
			Game.MarshalAsync(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_belayBottom_hide")));
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_belayBottom_hide" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void tooltipsChest_tooltipsChest_belayBottom_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipsChest tooltipsChest_belayBottom_hide");
				Game.Marshal(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_belayBottom_hide")));
			}
			else
			{
				_tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_belayBottom_hide"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_empty" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		public void tooltipsChest_tooltipsChest_empty()
		{
			Log.Info("Sending event tooltipsChest tooltipsChest_empty");
			// Goes to the tooltipsChest node, while chestStates_chest_empty below goes to
			// chestStates. These are two separate state machines, and sending one event does not
			// send the other.
			Game.MarshalAsync(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_empty")));
		}
	
		/// <summary>
		/// Sends a parametrized event "tooltipsChest_empty" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TooltipsChest"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void tooltipsChest_tooltipsChest_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipsChest tooltipsChest_empty");
				Game.Marshal(() => _tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_empty")));
			}
			else
			{
				_tooltipsChest.StateMachine.SendEvent(new ParamEvent<string>("tooltipsChest_empty"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "chest_anim" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.ChestStates"/> node
		/// </summary>
		public void chestStates_chest_anim()
		{
			Log.Info("Sending event chestStates chest_anim");
			// Sent to the chestStates node. That node is also the search root for chestPrize and
			// timerChestStates, which sit inside it in the scene.
			Game.MarshalAsync(() => _chestStates.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
		}
	
		/// <summary>
		/// Sends a parametrized event "chest_anim" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.ChestStates"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void chestStates_chest_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event chestStates chest_anim");
				Game.Marshal(() => _chestStates.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
			}
			else
			{
				_chestStates.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "chest_static" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.ChestStates"/> node
		/// </summary>
		public void chestStates_chest_static()
		{
			Log.Info("Sending event chestStates chest_static");
			Game.MarshalAsync(() => _chestStates.StateMachine.SendEvent(new ParamEvent<string>("chest_static")));
		}
	
		/// <summary>
		/// Sends a parametrized event "chest_static" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.ChestStates"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void chestStates_chest_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event chestStates chest_static");
				Game.Marshal(() => _chestStates.StateMachine.SendEvent(new ParamEvent<string>("chest_static")));
			}
			else
			{
				_chestStates.StateMachine.SendEvent(new ParamEvent<string>("chest_static"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "chest_show" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.ChestStates"/> node
		/// </summary>
		public void chestStates_chest_show()
		{
			Log.Info("Sending event chestStates chest_show");
			Game.MarshalAsync(() => _chestStates.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
		}
	
		/// <summary>
		/// Sends a parametrized event "chest_show" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.ChestStates"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void chestStates_chest_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event chestStates chest_show");
				Game.Marshal(() => _chestStates.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
			}
			else
			{
				_chestStates.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "chest_fly" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.ChestStates"/> node
		/// </summary>
		public void chestStates_chest_fly()
		{
			Log.Info("Sending event chestStates chest_fly");
			Game.MarshalAsync(() => _chestStates.StateMachine.SendEvent(new ParamEvent<string>("chest_fly")));
		}
	
		/// <summary>
		/// Sends a parametrized event "chest_fly" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.ChestStates"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void chestStates_chest_fly_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event chestStates chest_fly");
				Game.Marshal(() => _chestStates.StateMachine.SendEvent(new ParamEvent<string>("chest_fly")));
			}
			else
			{
				_chestStates.StateMachine.SendEvent(new ParamEvent<string>("chest_fly"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "chest_hide" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.ChestStates"/> node
		/// </summary>
		public void chestStates_chest_hide()
		{
			Log.Info("Sending event chestStates chest_hide");
			Game.MarshalAsync(() => _chestStates.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
		}
	
		/// <summary>
		/// Sends a parametrized event "chest_hide" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.ChestStates"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void chestStates_chest_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event chestStates chest_hide");
				Game.Marshal(() => _chestStates.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
			}
			else
			{
				_chestStates.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "chest_preFly" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.ChestStates"/> node
		/// </summary>
		public void chestStates_chest_preFly()
		{
			Log.Info("Sending event chestStates chest_preFly");
			// The name here is the mixed-case "chest_preFly"; the state machine must use exactly
			// that spelling.
			Game.MarshalAsync(() => _chestStates.StateMachine.SendEvent(new ParamEvent<string>("chest_preFly")));
		}
	
		/// <summary>
		/// Sends a parametrized event "chest_preFly" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.ChestStates"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void chestStates_chest_preFly_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event chestStates chest_preFly");
				Game.Marshal(() => _chestStates.StateMachine.SendEvent(new ParamEvent<string>("chest_preFly")));
			}
			else
			{
				_chestStates.StateMachine.SendEvent(new ParamEvent<string>("chest_preFly"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "chest_anim_hide" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.ChestStates"/> node
		/// </summary>
		public void chestStates_chest_anim_hide()
		{
			Log.Info("Sending event chestStates chest_anim_hide");
			Game.MarshalAsync(() => _chestStates.StateMachine.SendEvent(new ParamEvent<string>("chest_anim_hide")));
		}
	
		/// <summary>
		/// Sends a parametrized event "chest_anim_hide" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.ChestStates"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void chestStates_chest_anim_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event chestStates chest_anim_hide");
				Game.Marshal(() => _chestStates.StateMachine.SendEvent(new ParamEvent<string>("chest_anim_hide")));
			}
			else
			{
				_chestStates.StateMachine.SendEvent(new ParamEvent<string>("chest_anim_hide"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "chest_empty" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.ChestStates"/> node
		/// </summary>
		public void chestStates_chest_empty()
		{
			Log.Info("Sending event chestStates chest_empty");
			Game.MarshalAsync(() => _chestStates.StateMachine.SendEvent(new ParamEvent<string>("chest_empty")));
		}
	
		/// <summary>
		/// Sends a parametrized event "chest_empty" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.ChestStates"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void chestStates_chest_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event chestStates chest_empty");
				Game.Marshal(() => _chestStates.StateMachine.SendEvent(new ParamEvent<string>("chest_empty")));
			}
			else
			{
				_chestStates.StateMachine.SendEvent(new ParamEvent<string>("chest_empty"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "timer_blink" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TimerChestStates"/> node
		/// </summary>
		public void timerChestStates_timer_blink()
		{
			Log.Info("Sending event timerChestStates timer_blink");
			// Sent to timerChestStates, the node found inside chestStates. timerText is a child of
			// this node.
			Game.MarshalAsync(() => _timerChestStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
		}
	
		/// <summary>
		/// Sends a parametrized event "timer_blink" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TimerChestStates"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void timerChestStates_timer_blink_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerChestStates timer_blink");
				Game.Marshal(() => _timerChestStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
			}
			else
			{
				_timerChestStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "timer_hide" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TimerChestStates"/> node
		/// </summary>
		public void timerChestStates_timer_hide()
		{
			Log.Info("Sending event timerChestStates timer_hide");
			Game.MarshalAsync(() => _timerChestStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
		}
	
		/// <summary>
		/// Sends a parametrized event "timer_hide" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TimerChestStates"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void timerChestStates_timer_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerChestStates timer_hide");
				Game.Marshal(() => _timerChestStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
			}
			else
			{
				_timerChestStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
			}
		}
	
		/// <summary>
		/// Sends a parametrized event "timer_default" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TimerChestStates"/> node
		/// </summary>
		public void timerChestStates_timer_default()
		{
			Log.Info("Sending event timerChestStates timer_default");
			Game.MarshalAsync(() => _timerChestStates.StateMachine.SendEvent(new ParamEvent<string>("timer_default")));
		}
	
		/// <summary>
		/// Sends a parametrized event "timer_default" to the <see cref="Solrivex.FeaturePlugins.Pirates.BaseViews.RedBeardTreasurechestViewBase.TimerChestStates"/> node
		/// </summary>
		/// <param name="marshal">In order to send this event synchronously set to contition to <c>false</c> </param>
		public void timerChestStates_timer_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerChestStates timer_default");
				Game.Marshal(() => _timerChestStates.StateMachine.SendEvent(new ParamEvent<string>("timer_default")));
			}
			else
			{
				_timerChestStates.StateMachine.SendEvent(new ParamEvent<string>("timer_default"));
			}
		}

		/// <summary>
		/// Raised on every tap of tooltipChestBtn. Handlers run inside OntooltipChestBtnClicked.
		/// </summary>
		public event Action tooltipChestBtnClicked;
        /// <summary>
        /// Attached to TooltipChestBtn.Clicked in InitializeComponent. An override that does not
        /// call this base method stops tooltipChestBtnClicked from being raised.
        /// </summary>
        protected virtual void OntooltipChestBtnClicked()
		{
			Log.Info("tooltipChestBtnClicked");
            // With no subscribers the null-conditional makes this a no-op. Any exception thrown by
            // a subscriber propagates out of this method.
            tooltipChestBtnClicked?.Invoke();
		}

        /// <summary>
        /// Detaches the click handler before base disposal, so the button no longer holds a
        /// reference back to this view through the handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Skipped when the field is null, for example when construction threw before the
            // button lookup or a subclass cleared the field. TooltipChestBtn reads this same
            // field.
            if (_tooltipChestBtn != null)
                TooltipChestBtn.Clicked -= OntooltipChestBtnClicked;

            // Runs whether or not a handler was detached, and for both values of disposing.
            base.Dispose(disposing);
        }
	}
}
