/*
 * Sends bonus selections through the base service and hands each response to the
 * Game147BonusSwitcher before returning it to the caller.
 */
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Machines.Bonus;
using ReelEngine.NetAPI;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.ComponentOverrides
{
    class Game147BonusService : BonusService
    {
      private readonly Game147BonusSwitcher _bonusSwitcher;

      public Game147BonusService(ServiceContainer c, ISlotsApiService slotsApiService) : base(c , slotsApiService)
      {
          _bonusSwitcher = c.GetService<Game147BonusSwitcher>();
      }

      /// <summary>
      /// If base.Send throws, the exception propagates and the switcher never sees a response.
      /// </summary>
      public override async Task<IBonusResponse> Send(int selection, int roundIndex, string type)
        {
            var result = await base.Send(selection, roundIndex, type);
            _bonusSwitcher.ProcessResponse(result);
            return result;
        }
    }
}
