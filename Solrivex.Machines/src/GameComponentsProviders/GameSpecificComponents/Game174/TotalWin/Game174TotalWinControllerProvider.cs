/*
 * Creates the Game174 total-win controller lazily, using the view handed in through Initialize.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.TotalWin
{
	public class Game174TotalWinControllerProvider : ITotalWinControllerProvider
	{
		private TotalWinController _totalWinController;
		private ITotalWinView _totalWinView;
		private readonly ServiceContainer _container;
		private readonly int _waysCount;

		/// <summary>
		/// waysCount defaults to 0, and the extension's registration relies on that default.
		/// </summary>
		public Game174TotalWinControllerProvider(ServiceContainer container, int waysCount = 0)
		{
			_container = container;
			_waysCount = waysCount;
		}

		public ITotalWinController Controller
		{
			get
			{
				// The controller is built once, on first read, with the view held at that moment.
				// If it is read before Initialize, the controller keeps a null view, because later
				// Initialize calls do not rebuild it.
				if (_totalWinController == null)
					_totalWinController = new Game174TotalWinController(_totalWinView, _container, _waysCount);

				return _totalWinController;
			}
		}

		public void Initialize(ITotalWinView totalWinView)
		{
			_totalWinView = totalWinView;
		}
	}
}
