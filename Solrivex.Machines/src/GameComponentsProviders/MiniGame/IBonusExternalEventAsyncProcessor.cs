using System.Threading.Tasks;
using Pulse.Scene;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.MiniGame
{
    /// <summary>
    /// Processes bonus actions without time limit, that depend only on response.
    /// Implement biz-concrete methods.
    /// </summary>
    public interface IBonusExternalEventAsyncProcessor
    {
        /// <summary>
        /// Operations before bonus close
        /// </summary>
        /// <param name="bonusResponse">Bonus response</param>
        /// <param name="bonusScene">Current bonus scene</param>
        /// <returns>Empty task object</returns>
        Task ProcessActionsBeforeBonusClose(IBonusResponse bonusResponse, Node bonusScene);

        /// <summary>
        /// Operations after bonus close
        /// </summary>
        /// <param name="bonusResponse">Bonus response</param>
        /// <param name="bonusScene">Current bonus scene</param>
        /// <returns>Empty task object</returns>
        Task ProcessActionsAfterBonusClose(IBonusResponse bonusResponse, Node bonusScene);

        /// <summary>
        /// Operations before bonus update
        /// </summary>
        /// <param name="bonusResponse">Bonus response</param>
        /// <param name="bonusScene">Current bonus scene</param>
        /// <returns>Empty task object</returns>
        Task ProcessActionsBeforeBonusUpdate(IBonusResponse bonusResponse, Node bonusScene);

        /// <summary>
        /// Operations before bonus win
        /// </summary>
        /// <param name="bonusResponse">Bonus response</param>
        /// <param name="bonusScene">Current bonus scene</param>
        /// <returns>Empty task object</returns>
        Task ProcessActionsBeforeWin(IBonusResponse bonusResponse, Node bonusScene);
    }
}
