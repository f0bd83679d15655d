/*
 * Bundles the lobby services a slot machine needs behind one interface. These cover triggers, game
 * operation, analytics, spin animation, the slots API, balance updates, user info, unlocking, free
 * spin re-buys, buy feature and not-enough-balance handling, navigation, toasts and settings. It
 * also exposes the panel height and a generic Resolve, and lists the required provider types and
 * reusable components.
 */
using System.Collections.Generic;
using Solrivex.Common.Analytics;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.NotEnoughBalance.Services;
using Solrivex.Features.Toasts;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines
{
    public interface ILobbyFacade
    {
        ITriggerHandler TriggerHandler { get; }
        GameOperation GameOperation { get; }

        IAnalyticsService AnalyticsService { get; }
        ISpinAnimation SpinAnimation { get; }
        ISlotsApiService SlotsApiService { get; }
        IBalanceUpdater BalanceUpdater { get; }
        IUserInfoHolder UserInfoHolder { get; }
        IUnlockMachinesHandler UnlockMachinesHandler { get; }
        IReBuyFreeSpinsHandler ReBuyFreeSpinsHandler { get; }
        IBuyFeatureHandler BuyFeatureHandler { get; }
        INotEnoughBalanceHandler NotEnoughBalanceHandler { get; }
        
        int PanelHeight { get; }
        IBonusSharer BonusSharer { get; }
        ISomethingWentWrongShower SomethingWentWrongShower { get; }
        INavigationStack NavigationStack { get; }
        IGameNavigator GameNavigator { get; }
        IToastShower ToastShower { get; }
        
        ISettingsManager SettingsManager { get; }
        
        /// <summary>
        /// Generic lookup for services the facade does not expose as properties.
        /// </summary>
        TService Resolve<TService>();
        List<System.Type> GetRequiredProviders();
        List<ReusableComponent> GetReusableComponents();
    }
}
