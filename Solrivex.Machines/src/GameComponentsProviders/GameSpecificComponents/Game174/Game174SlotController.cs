/*
 * Slot-level controller for Game174. It passes the container to its base provider and then
 * resolves the toolbar, response preprocessor and collect controller from that same container.
 * Finally it calls its subscription setup.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Api;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Toolbar;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174
{
	internal class Game174SlotController : ExtendedSlotGameComponentProvider
	{
		private readonly Pulse.ServiceContainer _container;

		private readonly Game174ResponsePreprocessor _responcePreprocessor;

		private readonly Toolbar.Collect.Game174CollectController _collectController;
		private readonly IGame174Toolbar _toolbar;

		/// <summary>
		/// Because the container also goes to the base constructor, the base provider and this
		/// subclass resolve services from the same container.
		/// </summary>
		public Game174SlotController(Pulse.ServiceContainer container) : base(container)
		{
            _container = container;

			_toolbar = container.GetService<IGame174Toolbar>();

			_responcePreprocessor = container.GetService<Game174ResponsePreprocessor>();
			_collectController = _container.GetService<Toolbar.Collect.Game174CollectController>();

			// Called last, after all three fields are assigned, so any subscription set up here
			// can use the resolved services.
			InitSubscriptions();
		}

		private void InitSubscriptions()
		{
		}
	}
}
