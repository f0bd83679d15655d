/*
 * Wraps a scene subtree as a view node and binds a text node count and a plain node round, found
 * by name under the root. The numbered methods send the string events 1, 2 or 3 to round's state
 * machine. Each round has a form that always goes through ContextMarshaller.MarshalAsync. It also
 * has a _Sync form that either goes through ContextMarshaller.Marshal or, when asked, sends at
 * once on the caller's thread.
 */
using Pulse.Scene;
using Pulse;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse.Events;
using MetroLog;
using MetroLog.Targets;
namespace Solrivex.BaseViews.Popups
{
	public class PopupsPurchaseSuccessfulItemsfree_spinsViewBase: Node
	{
		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPurchaseSuccessfulItemsfree_spinsViewBase");        
		protected Node _root;
		///<summary>
		/// root of the scene
		///</summary>
		public Pulse.Scene.Node SceneRoot
		{
			get
			{
				return _root;
			}
		}
		protected BitmapTextNode _count;
		public Pulse.Scene.BitmapTextNode Count
		{
			get
			{
				return _count;
			}
		}
		protected Node _round;
		public Pulse.Scene.Node Round
		{
			get
			{
				return _round;
			}
		}
		public PopupsPurchaseSuccessfulItemsfree_spinsViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{   
			Log.Trace("Constructor");
			this.BoundingRect = root.BoundingRect;            
			this.AddChild(root);            
			this.InitializeComponent( root);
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
		/// Resolves count before round and throws ViewVerificationException at the first missing
		/// one. This is what lets the round methods dereference _round unchecked.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			
			_count = _root.BfSearch<Pulse.Scene.BitmapTextNode>("count");
            if (_count == null) throw new ViewVerificationException("Can not find field _count");
			_round = _root.BfSearch<Pulse.Scene.Node>("round");
            if (_round == null) throw new ViewVerificationException("Can not find field _round");
		}
		public void round_3()
		{            
			Log.Info( "Sending event round 3");
			// Marshals against the round node's Game. Because the closure captures this, _round is
			// read when the lambda executes.
			Pulse.ContextMarshaller.MarshalAsync(_round.Game, () =>
			{
				this._round.StateMachine.SendEvent(new ParamEvent<string>("3"));
			});
		}
		public void round_3_Sync(bool marshal=true)
		{            
			if(marshal)
			{
				Log.Info( "Sending event round 3");
				Pulse.ContextMarshaller.Marshal(_round.Game, () => {
					this._round.StateMachine.SendEvent(new ParamEvent<string>("3"));
				});
			}
			else
			{
				this._round.StateMachine.SendEvent(new ParamEvent<string>("3"));
			}
		}
		public void round_2()
		{            
			Log.Info( "Sending event round 2");
			Pulse.ContextMarshaller.MarshalAsync(_round.Game, () =>
			{
				this._round.StateMachine.SendEvent(new ParamEvent<string>("2"));
			});
		}
		public void round_2_Sync(bool marshal=true)
		{            
			if(marshal)
			{
				Log.Info( "Sending event round 2");
				Pulse.ContextMarshaller.Marshal(_round.Game, () => {
					this._round.StateMachine.SendEvent(new ParamEvent<string>("2"));
				});
			}
			else
			{
				this._round.StateMachine.SendEvent(new ParamEvent<string>("2"));
			}
		}
		public void round_1()
		{            
			Log.Info( "Sending event round 1");
			Pulse.ContextMarshaller.MarshalAsync(_round.Game, () =>
			{
				this._round.StateMachine.SendEvent(new ParamEvent<string>("1"));
			});
		}
		/// <summary>
		/// The marshal flag picks the path. True logs and then wraps the send in
		/// ContextMarshaller.Marshal. False sends immediately, without logging.
		/// </summary>
		public void round_1_Sync(bool marshal=true)
		{            
			if(marshal)
			{
				Log.Info( "Sending event round 1");
				Pulse.ContextMarshaller.Marshal(_round.Game, () => {
					this._round.StateMachine.SendEvent(new ParamEvent<string>("1"));
				});
			}
			else
			{
				this._round.StateMachine.SendEvent(new ParamEvent<string>("1"));
			}
		}
	}
}
