

/*
 * Wraps a scene subtree as a view node and drives the state machine of its "round" node with the
 * string events "3", "2" and "1". The constructor takes the game and content manager from the
 * given root, copies the root's bounding rectangle and adds the root as a child. It then resolves
 * _round, so a tree without that node makes construction throw ViewVerificationException. Each
 * event has two senders: one queues the send through ContextMarshaller.MarshalAsync on the game,
 * and a _Sync variant uses ContextMarshaller.Marshal or, with marshal false, sends directly.
 */
using Solrivex.Common.View;
using Solrivex.BaseViews;
using Solrivex.Common;

using Pulse;
using Pulse.Events;
using Pulse.Scene; 
using MetroLog;
using MetroLog.Targets;

namespace Solrivex.FeaturePlugins.LevelMap.BaseViews
{
	public class LevelUpMapItemsfree_spins_level_popupViewBase : Node
	{
		protected Node _root;
		/// <summary>
		/// Target of every round event; assigned once in InitializeComponent and non-null once the
		/// constructor returns.
		/// </summary>
		protected Node _round;

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapItemsfree_spins_level_popupViewBase");

		public Node SceneRoot { get { return _root; } }
		public Node Round { get { return _round; } }
		

		public LevelUpMapItemsfree_spins_level_popupViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			base.AddChild(root);
			// Resolves the named nodes before any event method can be called; a missing node
			// aborts the constructor.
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

		private void InitializeComponent(Node root)
		{
			
			_root = root;

			_round = _root.BfSearch<Node>("round"); 
			if (_round == null) throw new ViewVerificationException("Can not find field _round");
			
		}

		public void round_3()
		{
			Log.Info("Sending event round 3");
			// The lambda reads _round when the marshaled call runs, not at the moment round_3 is
			// called.
			ContextMarshaller.MarshalAsync(Game, () => _round.StateMachine.SendEvent(new ParamEvent<string>("3"))); 
		}

		// synchronous version
		public void round_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event round 3");
				ContextMarshaller.Marshal(Game, () => _round.StateMachine.SendEvent(new ParamEvent<string>("3"))); 
			}
			else
			{
				// With marshal false the event is sent at once on the calling thread and nothing
				// is logged, unlike the marshaled branch.
				_round.StateMachine.SendEvent(new ParamEvent<string>("3")); 
			}	
		}

		public void round_2()
		{
			Log.Info("Sending event round 2");
			ContextMarshaller.MarshalAsync(Game, () => _round.StateMachine.SendEvent(new ParamEvent<string>("2"))); 
		}

		// synchronous version
		public void round_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event round 2");
				ContextMarshaller.Marshal(Game, () => _round.StateMachine.SendEvent(new ParamEvent<string>("2"))); 
			}
			else
			{
				_round.StateMachine.SendEvent(new ParamEvent<string>("2")); 
			}	
		}

		public void round_1()
		{
			Log.Info("Sending event round 1");
			ContextMarshaller.MarshalAsync(Game, () => _round.StateMachine.SendEvent(new ParamEvent<string>("1"))); 
		}

		// synchronous version
		public void round_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event round 1");
				ContextMarshaller.Marshal(Game, () => _round.StateMachine.SendEvent(new ParamEvent<string>("1"))); 
			}
			else
			{
				_round.StateMachine.SendEvent(new ParamEvent<string>("1")); 
			}	
		}
	}
}
