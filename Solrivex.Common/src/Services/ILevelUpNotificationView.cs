/*
 * View surface for the level-up notification: node, button and text accessors, an initialization
 * flag, and methods that switch the info states. Each state (show coins, hide coins, default) has
 * a plain method and a _Sync variant. The _Sync variant takes a marshal flag that defaults to
 * true.
 */
using Pulse.Scene;

namespace Solrivex.Common.Services
{
    public interface ILevelUpNotificationView
    {
        bool IsInitialized { get; }
        Node LevelUpInfoStates { get; }
        Node TooltipBtnStates { get; }
        BitmapTextNode WinCoinsText { get; }
        BitmapTextNode LevelInfoText { get; }
        ButtonNode ShareBtn { get; }
        BitmapTextNode LoyaltyPointsText { get; }
        Node CoinsHolder { get; }
        void LevelUpInfoStates_LevelUpInfo_show_coins();
        void LevelUpInfoStates_LevelUpInfo_show_coins_Sync(bool marshal = true);
        void LevelUpInfoStates_LevelUpInfo_hide_coins();
        void LevelUpInfoStates_LevelUpInfo_hide_coins_Sync(bool marshal = true);
        void LevelUpInfoStates_LevelUpInfo_default();
        void LevelUpInfoStates_LevelUpInfo_default_Sync(bool marshal = true);
    }
}
