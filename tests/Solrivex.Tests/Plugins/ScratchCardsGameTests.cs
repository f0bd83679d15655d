/*
 * Runs the scratch cards feature against a scripted plugin server and checks three things: the
 * slot panel it contributes, a card scratched through the manager the feature registers, and its
 * purchase success handler turning a bcv extra item into a coin purchase. The server answers the
 * state, then the scratch result, then the state again. The handler is resolved from the same
 * container but is given a root context built with DispatchProxy, so every operation it starts is
 * recorded for the final assertion.
 */
using System.Reflection;
using System.Threading.Tasks;
using Autofac;
using Newtonsoft.Json;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.ScratchCards;
using Solrivex.FeaturePlugins.ScratchCards.Services;
using Solrivex.FeaturePlugins.ScratchCards.Slots;
using Solrivex.Features.Common;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Features.PaymentSituations.UI;
using Solrivex.Network.Api.Payment.Dto;
using Xunit;

namespace Solrivex.Tests.Plugins
{
    /// <summary>
    /// The scratch cards game as the lobby joins it: the feature puts its panel into the game's
    /// screen, the manager the feature registers buys a card on the server, and its purchase
    /// success handler shows a bought card's reward as a coin purchase.
    /// </summary>
    [Collection("NetworkConfig")]
    public class ScratchCardsGameTests
    {
        /// <summary>
        /// Starting state: 100 cocktails, round 1 of 3 with goal 360 and progress 0, and two cards,
        /// CARD_1 priced 40 and CARD_2 priced 80.
        /// </summary>
        private const string State =
            "{\"cocktails\":100,\"currentRound\":1,\"totalRounds\":3,\"timeToEnd\":3600000,\"currentRoundState\":" +
            "{\"roundGoal\":360,\"roundProgress\":0,\"cards\":[{\"cardType\":\"CARD_1\",\"price\":40},{\"cardType\":\"CARD_2\",\"price\":80}]}}";

        /// <summary>
        /// Answer to the scratch: nine symbols, one coin reward, and a new state. Its 20 cocktails
        /// and round progress 80 equal the starting 100 minus CARD_2's price of 80, and 0 plus 80.
        /// </summary>
        private const string Scratched =
            "{\"openedCardInfo\":{\"symbols\":[\"cat1\",\"cat1\",\"cat1\",\"coin2\",\"cat2\",\"cat3\",\"cat4\",\"bag\",\"cat2\"]}," +
            "\"rewards\":[{\"amount\":1000,\"currency\":\"coins\",\"symbol\":\"cat1\",\"count\":3}]," +
            "\"state\":{\"cocktails\":20,\"currentRound\":1,\"totalRounds\":3,\"timeToEnd\":3500000,\"currentRoundState\":{\"roundGoal\":360,\"roundProgress\":80}}," +
            "\"updatedUser\":{\"balanceDelta\":1000}}";

        /// <summary>
        /// A finished purchase whose item type is scratch_cards_cocktails with value 40. It carries
        /// one extra item of type bcv whose coins parameter is the string "5000".
        /// </summary>
        private const string BcvPurchase =
            "{\"purchaseTransaction\":{\"purchaseItemType\":\"scratch_cards_cocktails\",\"purchaseItemValue\":40,\"extraParams\":[]," +
            "\"extraPurchaseItems\":[{\"type\":\"bcv\",\"parameters\":[{\"key\":\"coins\",\"value\":\"5000\"}]}]}}";

        [Fact]
        public async Task TheFeatureJoinsTheLobbyAndItsManagerScratchesTheCardAsked()
        {
            var feature = new ScratchCardsFeature();

            // The panel type the feature hands to the game screen's composite is checked before
            // any container is built.
            Assert.Equal(typeof(ScratchCardsSlotPanelController), feature.GameCompositeChildConfig.Registration.ChildType);

            var server = new PluginServer(State, Scratched, State);
            using (var container = FeatureJoins.Container(feature, server, new CelebrationUsers(), ScratchCardsConstants.ClientProperties.Enabled))
            {
                var manager = container.Resolve<IScratchCardsManager>();
                await manager.Refresh();
                // Card index 1 is the second entry in the state's card list, so the request must
                // name CARD_2 (checked just below against the second request body).
                var reward = await manager.ScratchCard(1);

                Assert.Equal(9, reward.OpenedCardInfo.Symbols.Count);
                Assert.Contains("\"cardType\":\"CARD_2\"", server.Received[1]);
                Assert.Equal(20, manager.State.Cocktails);
                Assert.Equal(80, manager.State.CurrentRoundState.RoundProgress);

                // A card bought with a bcv reward gets its success screen, as coins.
                var root = DispatchProxy.Create<IOperationContext, ValdariaOpenBoardTests.StartedOperations>();
                // The handler's type comes from the feature. Passing the IContextHolder as a
                // parameter replaces the container's LobbyRoot, which has no context, with one
                // whose root records started operations.
                var handler = (IPaymentSuccessHandler)container.Resolve(feature.PaymentSuccessHandler,
                    new TypedParameter(typeof(IContextHolder), new LobbyRoot(root)));
                var purchase = JsonConvert.DeserializeObject<FinishedPurchaseDTO>(BcvPurchase);
                Assert.True(handler.ShouldHandleTransaction(purchase));
                // Handling changes the purchase object itself. The two assertions after the
                // operations check that its item type became coins and its value 5000, both taken
                // from the bcv item's parameter.
                await handler.HandleTransaction(purchase, null);

                // The proxy is created as IOperationContext, so it goes through object before the
                // cast to the recording class. The handler is expected to start exactly these two
                // operations, in this order.
                Assert.Equal(new[] { typeof(RefreshExtraItemsOperation), typeof(PurchaseSuccessfulOperation) },
                    ((ValdariaOpenBoardTests.StartedOperations)(object)root).Started);
                Assert.Equal("coins", purchase.PurchaseTransaction.PurchaseItemType);
                Assert.Equal(5000d, purchase.PurchaseTransaction.PurchaseItemValue);
            }
        }
    }
}
