/*
 * Wraps a scene subtree as a view node and binds the text nodes value and days and a plain node
 * round, each found by name under the root. The round node holds a state machine, and each
 * numbered method sends it a string event naming round 1, 2 or 3. Each round has two entry points.
 * One always routes the send through ContextMarshaller.MarshalAsync. The other lets the caller
 * choose between ContextMarshaller.Marshal and an immediate send on the calling thread.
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
	public class PopupsPurchaseSuccessfulItemsdaily_bonus_wheel_free_periodViewBase: Node
	{
		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPurchaseSuccessfulItemsdaily_bonus_wheel_free_periodViewBase");        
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
		protected BitmapTextNode _value;
		public Pulse.Scene.BitmapTextNode Value
		{
			get
			{
				return _value;
			}
		}
		protected BitmapTextNode _days;
		public Pulse.Scene.BitmapTextNode Days
		{
			get
			{
				return _days;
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
		public PopupsPurchaseSuccessfulItemsdaily_bonus_wheel_free_periodViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
		/// Throws ViewVerificationException at the first of value, days or round that is missing.
		/// This lets the event methods below use _round without null checks.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			
			_value = _root.BfSearch<Pulse.Scene.BitmapTextNode>("value");
            if (_value == null) throw new ViewVerificationException("Can not find field _value");
			_days = _root.BfSearch<Pulse.Scene.BitmapTextNode>("days");
            if (_days == null) throw new ViewVerificationException("Can not find field _days");
			_round = _root.BfSearch<Pulse.Scene.Node>("round");
            if (_round == null) throw new ViewVerificationException("Can not find field _round");
		}
		public void round_3()
		{            
			Log.Info( "Sending event round 3");
			// The closure captures this, so _round is read when the lambda runs, not when it is
			// handed over. The round node's Game is the marshalling target.
			Pulse.ContextMarshaller.MarshalAsync(_round.Game, () =>
			{
				this._round.StateMachine.SendEvent(new ParamEvent<string>("3"));
			});
		}
		/// <summary>
		/// With marshal set to false, the event goes straight to the state machine on the calling
		/// thread and the Info log line is skipped. With true, the message is logged first and the
		/// send is wrapped in ContextMarshaller.Marshal.
		/// </summary>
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
