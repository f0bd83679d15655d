/*
 * Binds a child named "name" under the wrapped scene node and sends it the ParamEvent<string>
 * values "freeRespin" or "default". Plain methods log and use ContextMarshaller.MarshalAsync with
 * the game; _Sync methods use ContextMarshaller.Marshal unless marshal is false, in which case
 * they send directly without logging. The constructor refuses a root lacking "name", so the
 * senders can rely on _name.
 */
namespace Solrivex.BaseViews.Popups {
	using Solrivex.BaseViews;
	using Solrivex.Common.View;
	using MetroLog;
	using Pulse;
	using Pulse.Components;
	using Pulse.Scene;
	using Pulse.Events;

	
	public class PopupsBoostersItemsmachine_free_spins_universal_itemViewBase:Node {
		protected Node _root;
		protected Node _name;
		public Node SceneRoot => this._root;
		public Node Name => this._name;
	
		private static readonly ILogger	 Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsBoostersItemsmachine_free_spins_universal_itemViewBase");
	
		public PopupsBoostersItemsmachine_free_spins_universal_itemViewBase(Node root) : base( root.Game, root.ContentManager) {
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
		/// Any root without a "name" node makes construction throw ViewVerificationException.
		/// </summary>
		private void InitializeComponent(Node root) {
			this._root = root;
			this._name = this._root.BfSearch<Node>("name");
			if ( this._name == null)	{
				throw new ViewVerificationException("Can not find field _name");
			}
		}
	
		public void name_freeRespin() {
			Log.Info("Sending event name freeRespin");
			// The lambda captures this, so it uses _name as it stands when the marshalled call
			// runs.
			ContextMarshaller.MarshalAsync(this.Game, () => this._name.StateMachine.SendEvent( new ParamEvent<string>("freeRespin") ));
		}
		
		public void name_freeRespin_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event name freeRespin");
				ContextMarshaller.Marshal(this.Game, () => this._name.StateMachine.SendEvent( new ParamEvent<string>("freeRespin") ));
			} else {
				this._name.StateMachine.SendEvent( new ParamEvent<string>("freeRespin") );
			}
		}
		
		public void name_default() {
			Log.Info("Sending event name default");
			ContextMarshaller.MarshalAsync(this.Game, () => this._name.StateMachine.SendEvent( new ParamEvent<string>("default") ));
		}
		
		public void name_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event name default");
				ContextMarshaller.Marshal(this.Game, () => this._name.StateMachine.SendEvent( new ParamEvent<string>("default") ));
			} else {
				// Unmarshalled branch: direct send, no Info log.
				this._name.StateMachine.SendEvent( new ParamEvent<string>("default") );
			}
		}
		
	}
}
