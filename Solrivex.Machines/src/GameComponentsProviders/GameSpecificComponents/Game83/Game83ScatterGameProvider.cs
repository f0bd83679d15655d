#if CLIENT_BUILD
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game83
{
	internal class Game83ScatterGameProvider : ScatterGameProvider
	{
		public Game83ScatterGameProvider(ServiceContainer container,
			List<string> gameTypes = null,
			List<string> externalScenesIds = null,
			List<string> freeSpinTypes = null,
			string scatterContentManagerId = "slot",
			bool hideSlot = true, bool hideHud = true, Dictionary<string, string> gameTypeToBonusId = null) :
			base(container, gameTypes, externalScenesIds, freeSpinTypes, scatterContentManagerId, hideSlot, hideHud, gameTypeToBonusId)
		{

		}

		protected override void OnBonusStarted()
		{
			base.OnBonusStarted();
			var hudStateController = Container.GetService<HudStateController>();
			hudStateController?.HideBetWinTexts();

		}

		protected override async Task OnBonusFinishing()
		{
			var hudStateController = Container.GetService<HudStateController>();
			hudStateController?.ShowBetWinTexts();
			await base.OnBonusFinishing();
		}
	}
}
#endif
