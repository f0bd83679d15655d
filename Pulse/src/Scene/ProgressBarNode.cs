/*
 * Maps a min/value/max numeric onto an optional interval action and reports value changes. Every
 * change to the numeric calls OnValueChange, which scrubs the looked-up action to a time derived
 * from the value and then raises ValueChange. The action is resolved by ActionId only once, during
 * initialization.
 */
using System;
using Pulse.Components;
using Pulse.Content;
using Pulse.Actions;
using Pulse.Actions.Interval;

namespace Pulse.Scene {
	public class ProgressBarNode : Node {
		public event Action<float>	ValueChange;

		private AbstractIntervalAction	_action;

		private readonly Numeric	_numeric;
		public Numeric	Numeric {
			get { return _numeric; }
		}

		public string	ActionId {
			get; set;
		}
			
		public static readonly PropertyMap	PropertyMap = RegisterProperties(new PropertyMap());
	
		public override PropertyMap	GetPropertyMap () {
			return PropertyMap;
		}
	
		protected static PropertyMap	RegisterProperties (PropertyMap map) {
			map.Register<ProgressBarNode, string>("ActionId", (o,v) => o.ActionId = v, (o) => o.ActionId);
			map.Register<ProgressBarNode, float>("Min", (o,v) => o._numeric.Min = v, (o) => o._numeric.Min, 0);
			map.Register<ProgressBarNode, float>("Value", (o,v) => o._numeric.Value = v, (o) => o._numeric.Value, 0);
			map.Register<ProgressBarNode, float>("Max", (o,v) => o._numeric.Max = v, (o) => o._numeric.Max, 1);

			return Node.RegisterProperties(map);
		}

		public ProgressBarNode (Game game, IContentManager manager) : base(game, manager) {
			_numeric = new Numeric();
			_numeric.Max = 1;
			// Subscribing after Max is set keeps that constructor setup from reaching
			// OnValueChange. From here on, every change to Min, Value or Max does.
			_numeric.ValueChange += OnValueChange;
		}

		protected override void OnInitialize () {
			base.OnInitialize();

			// ActionId must be set before initialization. If the lookup result is not an
			// AbstractIntervalAction, _action stays null and only the event fires.
			if (!string.IsNullOrEmpty(ActionId)) {
				AbstractAction action;
				Actions.TryGetValue(ActionId, out action);
				_action = action as AbstractIntervalAction;
			}
		}
	
		protected void OnValueChange (float min, float value, float max) {
			if (_action != null) {
				// The value is scaled onto 0 to the action's duration. Begin is called before each
				// Step, so every change restarts the action and steps it by the full scaled time.
				var time = _numeric.Scale(0, _action._duration);
				_action.Begin();
				_action.Step(time);
			}

			if (ValueChange != null)
				ValueChange(value);
		}
	}
}
