/*
 * Extends the popup resource loader, keyed by piggy bank info and producing scene nodes, with a
 * call that builds an item node from a named scene of a given scene type and item type.
 */
using Solrivex.Features.Common;
using Solrivex.Network.Api.Bonus.Dto;
using Pulse.Scene;

namespace Solrivex.Features.PiggyBank.Services
{
    public interface IPiggyBankResourceLoader : IPopupResourceLoader<PiggyBankInfoDTO, Node>
    {
        Node CreateItemBySceneName(PiggyBankInfoDTO popupInfo, string sceneName, string sceneType, string itemType);
    }
}
