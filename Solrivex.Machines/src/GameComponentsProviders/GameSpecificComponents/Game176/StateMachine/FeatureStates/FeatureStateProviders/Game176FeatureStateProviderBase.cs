/*
 * Gives the wild feature providers shared access to the wilds panel. By default a feature just
 * plays the panel's dequeue action.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders.Interfaces;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel;
using Pulse;
using Pulse.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders
{
	public abstract class Game176FeatureStateProviderBase : IGame176FeatureStateProvider
	{
		protected IGame176WildsPanel WildsPanel { get; }
		/// <summary>
		/// Read from the panel on every access, so its value depends on when it is read relative to
		/// the dequeue.
		/// </summary>
		protected int WildPositionToUse => WildsPanel.NextPositionToUse;

		public Game176FeatureStateProviderBase(ServiceContainer serviceContainer)
		{
			WildsPanel = serviceContainer.GetService<IGame176WildsPanel>();
		}

		/// <summary>
		/// Subclasses call this first and then wrap or reuse the returned action.
		/// </summary>
		public virtual AbstractAction OnFeature(InternalCollapsingSpecGroup collapsingSpecGroup)
		{
			return WildsPanel.Dequeue();
		}
	}
}
