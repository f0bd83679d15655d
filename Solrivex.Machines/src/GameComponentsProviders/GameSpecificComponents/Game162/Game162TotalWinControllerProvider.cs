/*
 * Creates one Game162TotalWinController lazily on the first Controller read and returns that same
 * instance afterwards. Initialize must run before that first read, because the view stored then
 * goes into the constructor, and a later Initialize never reaches a controller that is already
 * built.
 */
using System.Runtime.InteropServices.ComTypes;
using ReelEngine.NetAPI;
using Pulse;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162
{
	public class Game162TotalWinControllerProvider : ITotalWinControllerProvider
	{
		private TotalWinController _totalWinController;
		private ITotalWinView _totalWinView;
		private ServiceContainer _container;
		private int _waysCount;

		public Game162TotalWinControllerProvider(ServiceContainer container, int waysCount = 0)
		{
			_container = container;
			_waysCount = waysCount;
		}

		public ITotalWinController Controller
		{
			get
			{
				if (_totalWinController == null)
				{
					_totalWinController = new Game162TotalWinController(_totalWinView, _container, _waysCount);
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
