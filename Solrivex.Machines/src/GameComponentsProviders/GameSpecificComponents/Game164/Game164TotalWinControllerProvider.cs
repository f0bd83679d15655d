/*
 * Supplies one Game164TotalWinController. It is created lazily on the first read of Controller,
 * from the stored container, the ways count and the view that Initialize set.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164
{
	public class Game164TotalWinControllerProvider : ITotalWinControllerProvider
	{
		private TotalWinController _totalWinController;
		private ITotalWinView _totalWinView;
		private readonly ServiceContainer _container;
		private readonly int _waysCount;

		public Game164TotalWinControllerProvider(ServiceContainer container, int waysCount = 0)
		{
			_container = container;
			_waysCount = waysCount;
		}

		public ITotalWinController Controller
		{
			get
			{
				// Initialize must run before the first read, because the view is captured only at
				// creation. Later Initialize calls don't reach an existing controller.
				if (_totalWinController == null)
				{
					_totalWinController = new Game164TotalWinController(_totalWinView, _container, _waysCount);
				}

				return _totalWinController;
			}
		}

		public void Initialize(ITotalWinView totalWinView)
		{
			_totalWinView = totalWinView;
		}
	}
}
