using Autofac;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse.Content;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.Common.Popups.Views;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
	/// <summary>
	/// Creating it builds the gamble button view on the footer and its controller; neither is
	/// exposed afterwards.
	/// </summary>
	public class GambleButtonProvider
    {
		private readonly ServiceContainer _container;
        private GambleButtonController _controller;
        private GambleButtonView _view;
		
		public GambleButtonProvider(ServiceContainer container)
		{
			_container = container;
			// The cast assumes the registered resources provider is a
			// SolrivexGameResourcesProvider; any other type yields null and the Footer access
			// throws.
			var provider = container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;
			_view = new GambleButtonView(provider.Footer);
			_controller = new GambleButtonController(_view, container);
		}
    }
}
