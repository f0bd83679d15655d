/*
 * Lazily builds one Game132TotalWinController on first access to Controller, using the view stored
 * by Initialize.
 */
using Pulse;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game132
{
	public class Game132TotalWinControllerProvider : ITotalWinControllerProvider
	{
		private Game132TotalWinController _totalWinController;
		private ITotalWinView _totalWinView;
		private ServiceContainer _container;

		public Game132TotalWinControllerProvider(ServiceContainer container)
		{
			_container = container;
		}

		/// <summary>
		/// Initialize must run before the first read, because the view is captured when the
		/// controller is created; later Initialize calls do not reach an existing controller.
		/// </summary>
		public ITotalWinController Controller
		{
			get
			{
				if (_totalWinController == null)
				{
					_totalWinController = new Game132TotalWinController(_totalWinView, _container);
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
