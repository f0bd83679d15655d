/*
 * Wraps a scene subtree as a view node and binds a node named name and a text node count that
 * lives inside it. The name node's state machine is switched between the string events freeRespin
 * and default. Each event has a MarshalAsync form and a _Sync form, whose flag chooses between
 * ContextMarshaller.Marshal and a direct send.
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
	public class PopupsPurchaseSuccessfulItemsmachine_free_spinsViewBase: Node
	{
		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPurchaseSuccessfulItemsmachine_free_spinsViewBase");        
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
		protected Node _name;
		public Pulse.Scene.Node Name
		{
			get
			{
				return _name;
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
		public PopupsPurchaseSuccessfulItemsmachine_free_spinsViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
		/// Count is searched under _name, not under the root, so it must sit inside the name
		/// subtree. For the same reason _name has to be resolved and checked first, or the second
		/// search would run on null.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			
			_name = _root.BfSearch<Pulse.Scene.Node>("name");
            if (_name == null) throw new ViewVerificationException("Can not find field _name");
			_count = _name.BfSearch<Pulse.Scene.BitmapTextNode>("count");
            if (_count == null) throw new ViewVerificationException("Can not find field _count");
		}
		public void name_freeRespin()
		{            
			Log.Info( "Sending event name freeRespin");
			Pulse.ContextMarshaller.MarshalAsync(_name.Game, () =>
			{
				this._name.StateMachine.SendEvent(new ParamEvent<string>("freeRespin"));
			});
		}
		public void name_freeRespin_Sync(bool marshal=true)
		{            
			if(marshal)
			{
				Log.Info( "Sending event name freeRespin");
				Pulse.ContextMarshaller.Marshal(_name.Game, () => {
					this._name.StateMachine.SendEvent(new ParamEvent<string>("freeRespin"));
				});
			}
			else
			{
				this._name.StateMachine.SendEvent(new ParamEvent<string>("freeRespin"));
			}
		}
		public void name_default()
		{            
			Log.Info( "Sending event name default");
			Pulse.ContextMarshaller.MarshalAsync(_name.Game, () =>
			{
				this._name.StateMachine.SendEvent(new ParamEvent<string>("default"));
			});
		}
		/// <summary>
		/// Passing false skips both the Info log and marshalling and delivers default to the state
		/// machine on the calling thread.
		/// </summary>
		public void name_default_Sync(bool marshal=true)
		{            
			if(marshal)
			{
				Log.Info( "Sending event name default");
				Pulse.ContextMarshaller.Marshal(_name.Game, () => {
					this._name.StateMachine.SendEvent(new ParamEvent<string>("default"));
				});
			}
			else
			{
				this._name.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
	}
}
