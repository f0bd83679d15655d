/*
 * Wraps a scene subtree as a view over one named node, itemTextStates. The constructor copies the
 * root's bounds, attaches the root as a child and looks that node up, throwing
 * ViewVerificationException if it is missing. The public methods send hide_anim, hide or show to
 * that node's StateMachine. Each is available either through ContextMarshaller.MarshalAsync or, in
 * the _Sync form, through ContextMarshaller.Marshal or a direct call.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsPiggyBankItemspiggy_bank_break_battle_passViewBase : Node
	{
		protected Node                          _root;
		
		protected Node                   _itemTextStates;

		
		public Node SceneRoot { get { return _root; } }
		
		public Node ItemTextStates { get { return _itemTextStates; } }

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPiggyBankItemspiggy_bank_break_battle_passViewBase");
		
		/// <summary>
		/// root.Game is read for the base constructor, so a null root fails before the body runs.
		/// </summary>
		public PopupsPiggyBankItemspiggy_bank_break_battle_passViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace($"Constructor");
			this.BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		protected override void OnInitialize()
		{
			Log.Trace($"OnInitialize");
			base.OnInitialize();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace($"OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// The lookup string is itemTextStates with a lowercase first letter, unlike the
		/// ItemTextStates property. A node with any other spelling is not found and construction
		/// throws.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			this._root = root;
			this._itemTextStates = this._root.BfSearch<Node>("itemTextStates");
			if (this._itemTextStates == null)
				throw new ViewVerificationException("Can not find field _itemTextStates");
		}

		public void itemTextStates_hide_anim()
		{
			Log.Info("Sending event itemTextStates hide_anim");
			ContextMarshaller.MarshalAsync(this.Game, () => this._itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
		}

		/// <summary>
		/// Passing false sends the event on the caller's thread and writes no log entry; the other
		/// _Sync methods here behave the same way.
		/// </summary>
		public void itemTextStates_hide_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event itemTextStates hide_anim");
				ContextMarshaller.Marshal(this.Game, () => this._itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
			}
			else
			{
				this._itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
			}
		}

		public void itemTextStates_hide()
		{
			Log.Info("Sending event itemTextStates hide");
			ContextMarshaller.MarshalAsync(this.Game, () => this._itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void itemTextStates_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event itemTextStates hide");
				ContextMarshaller.Marshal(this.Game, () => this._itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				this._itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		public void itemTextStates_show()
		{
			Log.Info("Sending event itemTextStates show");
			ContextMarshaller.MarshalAsync(this.Game, () => this._itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void itemTextStates_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event itemTextStates show");
				ContextMarshaller.Marshal(this.Game, () => this._itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				this._itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
	}
}
