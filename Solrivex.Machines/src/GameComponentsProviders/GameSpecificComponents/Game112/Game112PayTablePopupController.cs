/*
 * Fills the pay table popup with each symbol's payouts from the machine info in the slot session.
 * Each value goes to a view key of the form `price_{id}_{n}`, with `n` counting from 1, and the
 * view's `TrySetSymbolValue` receives it.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game112
{
  using System.Collections.Generic;
  using Solrivex.Common.Util;
  using Pulse;
  using Solrivex.Machines.Slots.Common;
  using Solrivex.Machines.Slots.Common.Popups.Controllers;
  using Solrivex.Machines.Slots.Common.Popups.Views;
  using ReelEngine.DefaultGame.GameComponentsProviders;
  using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController;

  public class Game112PayTablePopupController : PayTablePopupController
  {
    protected readonly CharacterAnimationProvider characterInitializeProvidrer;
    private readonly Pulse.Scene.Node _scene;

    public Game112PayTablePopupController(IPayTablePopupView view, ServiceContainer container, bool stopBackgroundSound)
      : base(view, container, stopBackgroundSound)
    {
      var session = container.GetService<SlotSession>();
      var symbols = session.MachinesInfo.Symbols;

      foreach (var item in symbols)
      {
        if (item.Gains != null)
        {
          List<int> gains = item.Gains;
          // For symbol id 1, `TypeGains` replaces `Gains` when present.
          if (item.TypeGains != null && item.Id == 1)
          {
            gains = item.TypeGains;
          }

          // The loop runs over the `Gains` count, so a substituted `TypeGains` list needs at least
          // that many entries.
          for (var i = 0; i < item.Gains.Count; i++)
          {
            View.TrySetSymbolValue($"price_{item.Id}_{i + 1}", NumberFormatter.Format(gains[i]));
          }
        }
      }
    }
  }
}
