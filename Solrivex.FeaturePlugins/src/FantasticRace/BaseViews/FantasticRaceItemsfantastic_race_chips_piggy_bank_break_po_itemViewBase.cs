/*
 * Wraps a scene node and switches a descendant named textItemStates between text_off and
 * main_text_on by sending string events to its state machine. The constructor adopts the root's
 * bounding rectangle, adds the root as a child and finds textItemStates by breadth-first search.
 * It throws ViewVerificationException when that node is missing, so every sender can assume the
 * field is set.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using reelengine;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
	public class FantasticRaceItemsfantastic_race_chips_piggy_bank_break_po_itemViewBase : Node
	{
		#region Setup

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceItemsfantastic_race_chips_piggy_bank_break_po_itemViewBase");

		public Node SceneRoot { get { return _root; } }

		protected Node _root, _textItemStates;

		public Node TextItemStates { get { return _textItemStates; } }

		public FantasticRaceItemsfantastic_race_chips_piggy_bank_break_po_itemViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;
			AddChild(root);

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

		#endregion
		#region Implementation

		private void InitializeComponent(Node root)
		{
			_root = root;

			_textItemStates = _root.BfSearch<Node>("textItemStates");
			if (_textItemStates == null) throw new ViewVerificationException("Can not find field _textItemStates");

		}




		/// <summary>
		/// Hands the send to MarshalAsync on the Game's context and does not wait for it to run.
		/// </summary>
		public void textItemStates_text_off()
		{
			Log.Info("Sending event textItemStates text_off");
			ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")));
		}

		/// <summary>
		/// Passing false bypasses the Game context and skips the log line, sending the event
		/// straight on the caller's thread, while the default goes through Marshal instead.
		/// </summary>
		public void textItemStates_text_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event textItemStates text_off");
				ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")));
			}
			else
			{
				_textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off"));
			}
		}


		public void textItemStates_main_text_on()
		{
			Log.Info("Sending event textItemStates main_text_on");
			ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")));
		}

		public void textItemStates_main_text_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event textItemStates main_text_on");
				ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")));
			}
			else
			{
				_textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on"));
			}
		}



		#endregion
	}
}
