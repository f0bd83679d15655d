/*
 * View factory contract that extends ICustomViewCreator. It builds the feature's banner, slot
 * indicator, start and end popups, inbox item and inbox tooltip views, and each builder takes a
 * machine id.
 */
using Solrivex.Common.Controllers;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.Inbox;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.Slots;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.UI.Banner;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.UI
{
    public interface IFreeSpinsLevelUpResourceLoader: ICustomViewCreator
    {
        FreeSpinsLevelUpIcon CreateBanner(string machineId);
        FreeSpinsLevelUpSlotPanel CreateIndicator(string machineId);
        FreeSpinsLevelUpStartView CreateStartPopupView(string machineId);
        FreeSpinsLevelUpEndView CreateEndPopupView(string machineId);
        FreeSpinsLevelUpInboxCompensationItemView CreateInboxItemView(string machineId);
        FreeSpinsLevelUpInboxTooltipView CreateInboxTooltip(string machineId);
    }
}
