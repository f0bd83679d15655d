/*
 * Wraps a loaded scene node as the body of a contest tile: the constructor attaches the root as a
 * child, finds each named element under it and only then subscribes to the click signals of Modes,
 * the next and back arrows and eight point checkboxes. Each click handler logs the tap and calls
 * its matching delegate when one is set, and subclasses can override these handlers. The public
 * state methods queue a named string event onto the state machine of the group indicator or an
 * arrow through the game context. Dispose detaches the handlers from whichever elements were found
 * before calling the base teardown.
 */
using System;
using Pulse.Scene;
using MetroLog;
using Pulse.Events;
using Pulse.Content;
using Pulse.Components;
using Pulse;
using Solrivex.Common.View;

namespace Solrivex.BaseViews
{
	/// <summary>
	/// Base view for a contest tile. It wraps a scene root, checks that the named elements exist,
	/// forwards taps and switches indicator and arrow states.
	/// </summary>
	public class ContestItemViewBase : Node
	{
		/// <summary>
		/// A single static logger is shared by every tile instance, so log lines from different
		/// tiles carry the same name.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ContestItemViewBase");
		
		#region Nodes
		/// <summary>
		/// Set to the node passed to the constructor; every other field here is filled by a search
		/// beneath it, and the fields are protected so subclasses can read the found elements
		/// directly.
		/// </summary>
		protected Node _root;
		protected ButtonNode _modes;
		protected Node _groupContestIndicator;
		protected BitmapTextNode _contestName;
		protected Node _shadow;
		protected BitmapTextNode _lockedLevel;
		protected Node _signStates;
		protected Node _playersCountIndicator;
		protected BitmapTextNode _playersCount;
		protected Node _timerColors;
		protected BitmapTextNode _timerText;
		protected BitmapTextNode _prizePool;
		protected ButtonNode _next;
		protected ButtonNode _back;
		protected Node _points;
		/// <summary>
		/// The eight point checkboxes are all searched under _points, and each one gets its own
		/// click handler.
		/// </summary>
		protected CheckBoxNode _point_0;
		protected CheckBoxNode _point_1;
		protected CheckBoxNode _point_2;
		protected CheckBoxNode _point_3;
		protected CheckBoxNode _point_4;
		protected CheckBoxNode _point_5;
		protected CheckBoxNode _point_6;
		protected CheckBoxNode _point_7;
		protected ProgressBarNode _timer;
		protected Node _comingSoon;
		protected Node _lock;
		protected BitmapTextNode _levelText;
		protected Node _hot;
		protected Node _new;
		protected Node _maintenance;
		protected Node _downloadIcon;
		protected ProgressBarNode _preloader;
		protected BitmapTextNode _preloaderText;
		protected Node _standardPlan;
		protected Node _ultimatePlan;
		protected Node _premiumPlan;
		protected Node _featuredIcon;
		protected Node _featuredicon_holder_states;
		protected Node _featuredicon_holder;
		protected Node _icon_holder_states;
		protected Node _icon_holder;
		protected Node _sceneicon_holder_states;
		protected Node _sceneicon_holder;
		#endregion
		#region Events
		/// <summary>
		/// Only the next and back taps are public events. Subclasses can react to the other taps by
		/// overriding the On...Clicked methods.
		/// </summary>
		public event Action nextClicked;
		public event Action backClicked;
		/// <summary>
		/// These private delegates are what the matching On...Clicked handlers call when they are
		/// not null.
		/// </summary>
		private Action ModesClicked;
		private Action point_0Clicked;
		private Action point_1Clicked;
		private Action point_2Clicked;
		private Action point_3Clicked;
		private Action point_4Clicked;
		private Action point_5Clicked;
		private Action point_6Clicked;
		private Action point_7Clicked;
		#endregion

		/// <summary>
		/// root must not be null, because its Game and ContentManager are read for the base
		/// constructor before any other step.
		/// </summary>
		public ContestItemViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			
			// The root's bounds are copied before the root is attached, so this node takes the
			// size of the scene it wraps.
			this.BoundingRect = root.BoundingRect;
			
			// The root is attached before the lookups run, so if a lookup throws, the root is
			// already a child of this node.
			this.AddChild(root);
			// Every element is looked up by name, and the first one missing throws
			// ViewVerificationException. Click handlers are attached only after all lookups
			// succeed, so a tile that fails this check has no subscriptions.
			InitializeComponent(root);
		}
		
		/// <summary>
		/// Adds only a trace line around the base initialisation.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Adds only a trace line around the base deinitialisation.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Some lookups search inside a node found earlier (PlayersCount, TimerText, LevelText,
		/// PreloaderText, the icon holders), so each parent must be found first. Most elements are
		/// searched under Modes, not the root.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<ButtonNode>("Modes");
			if (_modes == null)
			{
				throw new ViewVerificationException("Can not find field _modes");
			}
			_groupContestIndicator = _modes.BfSearch<Node>("GroupContestIndicator");
			if (_groupContestIndicator == null)
			{
				throw new ViewVerificationException("Can not find field _groupContestIndicator");
			}
			_contestName = _modes.BfSearch<BitmapTextNode>("ContestName");
			if (_contestName == null)
			{
				throw new ViewVerificationException("Can not find field _contestName");
			}
			_shadow = _modes.BfSearch<Node>("Shadow");
			if (_shadow == null)
			{
				throw new ViewVerificationException("Can not find field _shadow");
			}
			_lockedLevel = _modes.BfSearch<BitmapTextNode>("LockedLevel");
			if (_lockedLevel == null)
			{
				throw new ViewVerificationException("Can not find field _lockedLevel");
			}
			_signStates = _modes.BfSearch<Node>("SignStates");
			if (_signStates == null)
			{
				throw new ViewVerificationException("Can not find field _signStates");
			}
			_playersCountIndicator = _modes.BfSearch<Node>("PlayersCountIndicator");
			if (_playersCountIndicator == null)
			{
				throw new ViewVerificationException("Can not find field _playersCountIndicator");
			}
			_playersCount = _playersCountIndicator.BfSearch<BitmapTextNode>("PlayersCount");
			if (_playersCount == null)
			{
				throw new ViewVerificationException("Can not find field _playersCount");
			}
			_timerColors = _modes.BfSearch<Node>("timerColors");
			if (_timerColors == null)
			{
				throw new ViewVerificationException("Can not find field _timerColors");
			}
			_timerText = _timerColors.BfSearch<BitmapTextNode>("TimerText");
			if (_timerText == null)
			{
				throw new ViewVerificationException("Can not find field _timerText");
			}
			_prizePool = _modes.BfSearch<BitmapTextNode>("PrizePool");
			if (_prizePool == null)
			{
				throw new ViewVerificationException("Can not find field _prizePool");
			}
			_next = _modes.BfSearch<ButtonNode>("next");
			if (_next == null)
			{
				throw new ViewVerificationException("Can not find field _next");
			}
			_back = _modes.BfSearch<ButtonNode>("back");
			if (_back == null)
			{
				throw new ViewVerificationException("Can not find field _back");
			}
			_points = _modes.BfSearch<Node>("points");
			if (_points == null)
			{
				throw new ViewVerificationException("Can not find field _points");
			}
			_point_0 = _points.BfSearch<CheckBoxNode>("point_0");
			if (_point_0 == null)
			{
				throw new ViewVerificationException("Can not find field _point_0");
			}
			_point_1 = _points.BfSearch<CheckBoxNode>("point_1");
			if (_point_1 == null)
			{
				throw new ViewVerificationException("Can not find field _point_1");
			}
			_point_2 = _points.BfSearch<CheckBoxNode>("point_2");
			if (_point_2 == null)
			{
				throw new ViewVerificationException("Can not find field _point_2");
			}
			_point_3 = _points.BfSearch<CheckBoxNode>("point_3");
			if (_point_3 == null)
			{
				throw new ViewVerificationException("Can not find field _point_3");
			}
			_point_4 = _points.BfSearch<CheckBoxNode>("point_4");
			if (_point_4 == null)
			{
				throw new ViewVerificationException("Can not find field _point_4");
			}
			_point_5 = _points.BfSearch<CheckBoxNode>("point_5");
			if (_point_5 == null)
			{
				throw new ViewVerificationException("Can not find field _point_5");
			}
			_point_6 = _points.BfSearch<CheckBoxNode>("point_6");
			if (_point_6 == null)
			{
				throw new ViewVerificationException("Can not find field _point_6");
			}
			_point_7 = _points.BfSearch<CheckBoxNode>("point_7");
			if (_point_7 == null)
			{
				throw new ViewVerificationException("Can not find field _point_7");
			}
			_timer = _modes.BfSearch<ProgressBarNode>("timer");
			if (_timer == null)
			{
				throw new ViewVerificationException("Can not find field _timer");
			}
			_comingSoon = _modes.BfSearch<Node>("ComingSoon");
			if (_comingSoon == null)
			{
				throw new ViewVerificationException("Can not find field _comingSoon");
			}
			_lock = _modes.BfSearch<Node>("Lock");
			if (_lock == null)
			{
				throw new ViewVerificationException("Can not find field _lock");
			}
			_levelText = _lock.BfSearch<BitmapTextNode>("LevelText");
			if (_levelText == null)
			{
				throw new ViewVerificationException("Can not find field _levelText");
			}
			_hot = _modes.BfSearch<Node>("Hot");
			if (_hot == null)
			{
				throw new ViewVerificationException("Can not find field _hot");
			}
			_new = _modes.BfSearch<Node>("New");
			if (_new == null)
			{
				throw new ViewVerificationException("Can not find field _new");
			}
			_maintenance = _modes.BfSearch<Node>("Maintenance");
			if (_maintenance == null)
			{
				throw new ViewVerificationException("Can not find field _maintenance");
			}
			_downloadIcon = _modes.BfSearch<Node>("DownloadIcon");
			if (_downloadIcon == null)
			{
				throw new ViewVerificationException("Can not find field _downloadIcon");
			}
			_preloader = _modes.BfSearch<ProgressBarNode>("Preloader");
			if (_preloader == null)
			{
				throw new ViewVerificationException("Can not find field _preloader");
			}
			_preloaderText = _preloader.BfSearch<BitmapTextNode>("PreloaderText");
			if (_preloaderText == null)
			{
				throw new ViewVerificationException("Can not find field _preloaderText");
			}
			_standardPlan = _modes.BfSearch<Node>("StandardPlan");
			if (_standardPlan == null)
			{
				throw new ViewVerificationException("Can not find field _standardPlan");
			}
			_ultimatePlan = _modes.BfSearch<Node>("UltimatePlan");
			if (_ultimatePlan == null)
			{
				throw new ViewVerificationException("Can not find field _ultimatePlan");
			}
			_premiumPlan = _modes.BfSearch<Node>("PremiumPlan");
			if (_premiumPlan == null)
			{
				throw new ViewVerificationException("Can not find field _premiumPlan");
			}
			_featuredIcon = _modes.BfSearch<Node>("FeaturedIcon");
			if (_featuredIcon == null)
			{
				throw new ViewVerificationException("Can not find field _featuredIcon");
			}
			_featuredicon_holder_states = _modes.BfSearch<Node>("featuredicon_holder_states");
			if (_featuredicon_holder_states == null)
			{
				throw new ViewVerificationException("Can not find field _featuredicon_holder_states");
			}
			_featuredicon_holder = _featuredicon_holder_states.BfSearch<Node>("featuredicon_holder");
			if (_featuredicon_holder == null)
			{
				throw new ViewVerificationException("Can not find field _featuredicon_holder");
			}
			_icon_holder_states = _modes.BfSearch<Node>("icon_holder_states");
			if (_icon_holder_states == null)
			{
				throw new ViewVerificationException("Can not find field _icon_holder_states");
			}
			_icon_holder = _icon_holder_states.BfSearch<Node>("icon_holder");
			if (_icon_holder == null)
			{
				throw new ViewVerificationException("Can not find field _icon_holder");
			}
			_sceneicon_holder_states = _modes.BfSearch<Node>("sceneicon_holder_states");
			if (_sceneicon_holder_states == null)
			{
				throw new ViewVerificationException("Can not find field _sceneicon_holder_states");
			}
			_sceneicon_holder = _sceneicon_holder_states.BfSearch<Node>("sceneicon_holder");
			if (_sceneicon_holder == null)
			{
				throw new ViewVerificationException("Can not find field _sceneicon_holder");
			}
			_modes.Clicked += OnModesClicked;
			_next.Clicked += OnnextClicked;
			_back.Clicked += OnbackClicked;
			_point_0.Clicked += Onpoint_0Clicked;
			_point_1.Clicked += Onpoint_1Clicked;
			_point_2.Clicked += Onpoint_2Clicked;
			_point_3.Clicked += Onpoint_3Clicked;
			_point_4.Clicked += Onpoint_4Clicked;
			_point_5.Clicked += Onpoint_5Clicked;
			_point_6.Clicked += Onpoint_6Clicked;
			_point_7.Clicked += Onpoint_7Clicked;
		}
		
		/// <summary>
		/// Puts the group indicator into its group_contest state; GroupContestIndicator_empty sends
		/// the other event name to the same state machine.
		/// </summary>
		public void GroupContestIndicator_group_contest()
		{
			Log.Info("Sending event GroupContestIndicator group_contest");
		
			// The state change is queued onto the game context rather than run on the calling
			// thread, so it has not happened yet when this method returns.
			ContextMarshaller.MarshalAsync(Game, delegate()
			{
				// The field is read when the queued delegate runs, not when the method is called.
				_groupContestIndicator.StateMachine.SendEvent(new ParamEvent<string>("group_contest"));
			});	
		}

		public void GroupContestIndicator_empty()
		{
			Log.Info("Sending event GroupContestIndicator empty");
		
			ContextMarshaller.MarshalAsync(Game, delegate()
			{
				_groupContestIndicator.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			});	
		}

		/// <summary>
		/// The dim and up4 events switch the arrow's visual state through its state machine.
		/// Sending dim does not unhook the Clicked handler.
		/// </summary>
		public void next_dim()
		{
			Log.Info("Sending event next dim");
		
			ContextMarshaller.MarshalAsync(Game, delegate()
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("dim"));
			});	
		}

		/// <summary>
		/// Sends up4 to the next arrow's state machine, the counterpart of next_dim.
		/// </summary>
		public void next_up4()
		{
			Log.Info("Sending event next up4");
		
			ContextMarshaller.MarshalAsync(Game, delegate()
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("up4"));
			});	
		}

		/// <summary>
		/// Does the same for the back arrow as next_dim does for the next arrow.
		/// </summary>
		public void back_dim()
		{
			Log.Info("Sending event back dim");
		
			ContextMarshaller.MarshalAsync(Game, delegate()
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("dim"));
			});	
		}

		public void back_up4()
		{
			Log.Info("Sending event back up4");
		
			ContextMarshaller.MarshalAsync(Game, delegate()
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("up4"));
			});	
		}

		/// <summary>
		/// This is virtual so subclasses can handle a tap on the whole tile before or instead of
		/// the default forwarding.
		/// </summary>
		protected virtual void OnModesClicked()
		{
			Log.Info("ModesClicked");
			// The null check skips the call when nothing is subscribed. The handler is still
			// logged either way.
			if (ModesClicked != null)
			{
				ModesClicked();
			}
		}

		/// <summary>
		/// Code that subscribes through the public nextClicked event is called here after the log
		/// line; with no subscriber only the log line is written.
		/// </summary>
		protected virtual void OnnextClicked()
		{
			Log.Info("nextClicked");
			if (nextClicked != null)
			{
				nextClicked();
			}
		}

		/// <summary>
		/// Same pattern as OnnextClicked, but for the back arrow and its public backClicked event.
		/// </summary>
		protected virtual void OnbackClicked()
		{
			Log.Info("backClicked");
			if (backClicked != null)
			{
				backClicked();
			}
		}

		/// <summary>
		/// Each point handler follows the same log-then-invoke pattern with its own delegate, so
		/// overriding one leaves the other seven unchanged.
		/// </summary>
		protected virtual void Onpoint_0Clicked()
		{
			Log.Info("point_0Clicked");
			if (point_0Clicked != null)
			{
				point_0Clicked();
			}
		}

		protected virtual void Onpoint_1Clicked()
		{
			Log.Info("point_1Clicked");
			if (point_1Clicked != null)
			{
				point_1Clicked();
			}
		}

		protected virtual void Onpoint_2Clicked()
		{
			Log.Info("point_2Clicked");
			if (point_2Clicked != null)
			{
				point_2Clicked();
			}
		}

		protected virtual void Onpoint_3Clicked()
		{
			Log.Info("point_3Clicked");
			if (point_3Clicked != null)
			{
				point_3Clicked();
			}
		}

		protected virtual void Onpoint_4Clicked()
		{
			Log.Info("point_4Clicked");
			if (point_4Clicked != null)
			{
				point_4Clicked();
			}
		}

		protected virtual void Onpoint_5Clicked()
		{
			Log.Info("point_5Clicked");
			if (point_5Clicked != null)
			{
				point_5Clicked();
			}
		}

		protected virtual void Onpoint_6Clicked()
		{
			Log.Info("point_6Clicked");
			if (point_6Clicked != null)
			{
				point_6Clicked();
			}
		}

		protected virtual void Onpoint_7Clicked()
		{
			Log.Info("point_7Clicked");
			if (point_7Clicked != null)
			{
				point_7Clicked();
			}
		}

		/// <summary>
		/// The null checks let Dispose run even when the constructor threw partway through and left
		/// some fields unset.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Handlers are removed in the order they were added, using the same method groups, so
			// each -= matches the delegate attached in InitializeComponent.
			Log.Trace("Dispose");
			if (_modes != null)
			{
				_modes.Clicked -= OnModesClicked;
			}
			if (_next != null)
			{
				_next.Clicked -= OnnextClicked;
			}
			if (_back != null)
			{
				_back.Clicked -= OnbackClicked;
			}
			if (_point_0 != null)
			{
				_point_0.Clicked -= Onpoint_0Clicked;
			}
			if (_point_1 != null)
			{
				_point_1.Clicked -= Onpoint_1Clicked;
			}
			if (_point_2 != null)
			{
				_point_2.Clicked -= Onpoint_2Clicked;
			}
			if (_point_3 != null)
			{
				_point_3.Clicked -= Onpoint_3Clicked;
			}
			if (_point_4 != null)
			{
				_point_4.Clicked -= Onpoint_4Clicked;
			}
			if (_point_5 != null)
			{
				_point_5.Clicked -= Onpoint_5Clicked;
			}
			if (_point_6 != null)
			{
				_point_6.Clicked -= Onpoint_6Clicked;
			}
			if (_point_7 != null)
			{
				_point_7.Clicked -= Onpoint_7Clicked;
			}
			// The base teardown runs only after every handler has been detached from the child
			// nodes.
			base.Dispose(disposing);
		}
	}
}
