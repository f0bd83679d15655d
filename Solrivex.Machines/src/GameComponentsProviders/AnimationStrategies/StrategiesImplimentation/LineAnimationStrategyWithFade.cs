/*
 * Wraps a line animation in a sequence with a fade step before it, after it, or both, each step
 * acting on the FadeStaticIcons node. The fade steps are delegates that append actions to a shared
 * list, so each factory method chooses which side gets a real step and passes a no-op lambda for
 * the other.
 */
using System;
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.AnimationStrategies.StrategiesImplimentation {
	public class LineAnimationStrategyWithFade : IAnimationStrategy {
		private readonly Node _node;
		private Action<List<AbstractAction>, Node> _applyFadeAction;
		private Action<List<AbstractAction>, Node> _removeFadeAction;

		public LineAnimationStrategyWithFade(ServiceContainer container) {
			_node = container.GetService<ReelEngine.GameComponentsProviders.IGameResourcesProvider>().FadeStaticIcons;
			_applyFadeAction = ApplyFadeAction;
			_removeFadeAction = RemoveFadeAction;
		}

		/// <summary>
		/// Chains to the first constructor to get the node, then replaces both default delegates.
		/// </summary>
		public LineAnimationStrategyWithFade(ServiceContainer container, Action<List<AbstractAction>, Node> addFade, Action<List<AbstractAction>, Node> removeFade) : this(container) {
			_applyFadeAction = addFade;
			_removeFadeAction = removeFade;
		}

		/// <summary>
		/// The list is built as apply step, animation, remove step; either step adds nothing when
		/// its delegate is a no-op.
		/// </summary>
		public AbstractAction ApplyStrategy(AbstractAction animation) {
			var actionList = new List<AbstractAction>();

			_applyFadeAction(actionList, _node);
			actionList.Add(animation);
			_removeFadeAction(actionList, _node);

			return new SequenceAction(actionList);
		}

		private static void RemoveFadeAction(List<AbstractAction> actions, Node node) {
			actions.Add(new FuncIntervalAction(() => { EnableFade(node, false); }, true));
		}

		private static void ApplyFadeAction(List<AbstractAction> actions, Node node) {
			actions.Add(new FuncIntervalAction(() => { EnableFade(node, true); }, false));
		}

		public static IAnimationStrategy StrategyFadeWrap(ServiceContainer container) {
			return new LineAnimationStrategyWithFade(container);
		}

		public static IAnimationStrategy StrategyFadeOnBegin(ServiceContainer container) {
			// The empty lambda appends nothing, so the sequence holds only the apply step and the
			// animation.
			return new LineAnimationStrategyWithFade(container, ApplyFadeAction, (list, node) => { });
		}

		public static IAnimationStrategy StrategyFadeOnEnd(ServiceContainer container) {
			return new LineAnimationStrategyWithFade(container, (list, node) => { }, RemoveFadeAction);
		}

		private static void EnableFade(Node node, bool enable) {
		}
	}
}
