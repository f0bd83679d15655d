/*
 * Binds a child named "round" under the wrapped scene node and offers methods that send "1", "2"
 * or "3" as ParamEvent<string> to its state machine. Plain methods log and go through
 * ContextMarshaller.MarshalAsync with the game; _Sync methods call ContextMarshaller.Marshal when
 * marshal is true (the default) or send inline without logging when it is false. Because _round is
 * checked in the constructor, every sender can dereference it without a null check.
 */
namespace Solrivex.BaseViews.Popups {
	using Solrivex.BaseViews;
	using Solrivex.Common.View;
	using MetroLog;
	using Pulse;
	using Pulse.Components;
	using Pulse.Scene;
	using Pulse.Events;

	
	public class PopupsBoostersItemsfree_spins_universal_itemViewBase:Node {
		protected Node _root;
		protected Node _round;
		public Node SceneRoot => this._root;
		public Node Round => this._round;
	
		private static readonly ILogger	 Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsBoostersItemsfree_spins_universal_itemViewBase");
	
		public PopupsBoostersItemsfree_spins_universal_itemViewBase(Node root) : base( root.Game, root.ContentManager) {
			Log.Trace("Constructor");
	
			BoundingRect = root.BoundingRect;
			this.AddChild(root);	
			InitializeComponent(root);
		}
	
		protected override void OnInitialize() {
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}
	
		protected override void OnDeinitialize() {
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}
			
		/// <summary>
		/// Runs inside the constructor, so a root without a "round" node never yields an instance.
		/// </summary>
		private void InitializeComponent(Node root) {
			this._root = root;
			this._round = this._root.BfSearch<Node>("round");
			if ( this._round == null)	{
				throw new ViewVerificationException("Can not find field _round");
			}
		}
	
		/// <summary>
		/// Returns without waiting on or keeping any result of MarshalAsync.
		/// </summary>
		public void round_3() {
			Log.Info("Sending event round 3");
			ContextMarshaller.MarshalAsync(this.Game, () => this._round.StateMachine.SendEvent( new ParamEvent<string>("3") ));
		}
		
		public void round_3_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event round 3");
				ContextMarshaller.Marshal(this.Game, () => this._round.StateMachine.SendEvent( new ParamEvent<string>("3") ));
			} else {
				// With marshal false the caller is responsible for the thread it calls from; no
				// marshalling or logging happens.
				this._round.StateMachine.SendEvent( new ParamEvent<string>("3") );
			}
		}
		
		public void round_2() {
			Log.Info("Sending event round 2");
			ContextMarshaller.MarshalAsync(this.Game, () => this._round.StateMachine.SendEvent( new ParamEvent<string>("2") ));
		}
		
		public void round_2_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event round 2");
				ContextMarshaller.Marshal(this.Game, () => this._round.StateMachine.SendEvent( new ParamEvent<string>("2") ));
			} else {
				this._round.StateMachine.SendEvent( new ParamEvent<string>("2") );
			}
		}
		
		/// <summary>
		/// Same pattern as round_3 and round_2, differing only in the event string "1".
		/// </summary>
		public void round_1() {
			Log.Info("Sending event round 1");
			ContextMarshaller.MarshalAsync(this.Game, () => this._round.StateMachine.SendEvent( new ParamEvent<string>("1") ));
		}
		
		public void round_1_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event round 1");
				ContextMarshaller.Marshal(this.Game, () => this._round.StateMachine.SendEvent( new ParamEvent<string>("1") ));
			} else {
				this._round.StateMachine.SendEvent( new ParamEvent<string>("1") );
			}
		}
		
	}
}
