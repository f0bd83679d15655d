/*
 * Treasure box contracts: the box is updated from a challenge, registers and unregisters treasure
 * places, and can try to show the treasure tutorial. Each place exposes one Treasure node, its
 * world position and shown state, raises TreasureRemoved, and can be moved under another parent
 * and then restored. The visibility checker judges a place against named predicates that are added
 * and removed by name.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Scene;
using Solrivex.Features.Challenges.Services;

namespace Solrivex.Features.Challenges.TreasureBox
{
    public interface ITreasureBox
    {
        Task Update(Services.Challenge challenge);

        void RegisterPlace(ITreasurePlace place);
        void UnregisterPlace(ITreasurePlace place);

        Task TryDisplayTreasureTutorial(IOperationContext context = null);
    }
    public interface ITreasurePlaceVisibilityChecker
    {
        bool IsVisible(ITreasurePlace treasurePlace);

        void RegisterCondition(string name, Predicate<ITreasurePlace> predicate);
        void UnregisterCondition(string name);
    }
    public interface ITreasurePlace
    {
        event Action TreasureRemoved;
        TreasurePlaceDescription Description { get; }
        Vector2D WorldPosition { get; }
        bool IsShown { get; }
        TreasureNode Treasure { get; }
        void AddTreasure(TreasureNode treasureNode);
        void RemoveTreasure();

        void ReplaceParent(Node newParent);
        void RestoreParent();
    }

    /// <summary>
    /// Description texts give each place's tag; Game maps to slot_paytable and ShopButton to
    /// toppanel_shop, so tags do not follow the member names.
    /// </summary>
    public enum Places
    {
        [Description("game_icon")]
        GameIcon,
        [Description("settings_rate_us")]
        RateUs,
        [Description("lobby_invite")]
        Invite,
        [Description("lobby_contests")]
        Contests,
        [Description("slot_paytable")]
        Game,
        [Description("lobby_gifts")]
        Gifts,
        [Description("toppanel_shop")]
        ShopButton,
        [Description("payment_page")]
        PaymentPage,
        [Description("purchase_successfull")]
        PurchaseSuccessfull,
        [Description("none")]
        None,
    }
}
