/*
 * Game 144 shop contract. It sets the crystal amount directly, or through an action that
 * SetMachineCrystalAmmount returns with a duration that defaults to 600. It also reports shop
 * status and the current page, and refreshes page state from static module info and a crystal
 * count.
 */
using System.Collections.Generic;
using Pulse.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.Shop
{
    public interface IGame144ShopFeature
    {
        void SetCrystalAmount(double newAmount);
        AbstractAction SetMachineCrystalAmmount(double newAmount, int duration = 600);
        void OnHudUnavailable();

        StaticModulesShopInfo GetActualShopStatus();
        
        int GetCurrentPage();
        
        void UpdatePageStatus(List<TStaticModule> staticGamesInfoModules, long crystals, bool isInit);
    }
}
