/*
 * Deals cards from two shuffled decks. The dealer card comes from the cards 1 to 52 minus eight
 * listed ones, and the player's candidate cards come from the full 1 to 52 deck. On Init and Win a
 * new dealer card is drawn and published as dealerCards. On Win or Lose the current dealer card is
 * used first: two cards are picked by each helper, and the card to select and the remaining cards
 * are published. Init must arrive before any Win or Lose so that _dealerCard holds a drawn card.
 */
namespace MinigameEngine.Components
{
    using System.Collections.Generic;
    using System.Linq;
    using Configuration.Elements;
    using Enums;
    using Messaging;
    using Resources;
    using Utils;

    public class CardsGeneratorComponent : RoundComponentBase
    {
        #region Private fields

        private readonly CardsGeneratorConfiguration _configuration;

        private readonly IEnumerator<int> _dealerEnumerator;

        private readonly IEnumerator<int> _cardsEnumerator;

        private readonly int _greaterCardsCount;

        private readonly int _lessCardsCount;

        private List<int> _cardsUsedInCurrentRound;

        private int _dealerCard;

        #endregion

        public CardsGeneratorComponent(List<IResourceEntity> source, CardsGeneratorConfiguration configuration)
            : base(source, configuration.Name)
        {
            _configuration = configuration;
            // Each helper is called this many times per round, so each round uses four player
            // cards plus the dealer card.
            _greaterCardsCount = 2;
            _lessCardsCount = 2;

            // Removing the highest and the lowest cards from dealers deck
            var specialCardsInTheRow = new List<int> { 1, 13, 14, 26, 27, 39, 40, 52 };

            // The eight excluded cards are exactly those whose value mod 13 is 0 or 1. Every
            // dealer card therefore has a residue from 2 to 12 (for example 20 gives 7), which
            // leaves at least four candidates for each helper.
            var dealerDeck = Enumerable.Range(1, 52).Except(specialCardsInTheRow).ToList();
            _dealerEnumerator = new RandomEnumerator<int>(dealerDeck);

            var deck = Enumerable.Range(1, 52).ToList();
            // The player deck keeps all 52 cards, including the ones barred from the dealer.
            _cardsEnumerator = new RandomEnumerator<int>(deck);
        }

        public override void ProcessMessage(RoundMessage message)
        {
            base.ProcessMessage(message);

            // Uses the dealer card from the previous Init or Win. The used list is reset with that
            // card, so neither helper returns the dealer card or a card already dealt this round.
            if (message.Type == RoundMessageType.Win || message.Type == RoundMessageType.Lose)
            {
                // Set up which cards the player was dealt with
                _cardsUsedInCurrentRound = new List<int> { _dealerCard };

                // Get possible cards for the player
                var greaterCards = new List<int>();
                for (var i = 0; i < _greaterCardsCount; i++)
                {
                    greaterCards.Add(GetCardGreaterThanValue(_dealerCard));
                }

                var lessCards = new List<int>();
                for (var i = 0; i < _lessCardsCount; i++)
                {
                    lessCards.Add(GetCardLessThanValue(_dealerCard));
                }

                // Set up which actual cards the user should select in this combination
                if (message.Type == RoundMessageType.Win)
                {
                    // On Win, the first card from GetCardGreaterThanValue is the one to select;
                    // both cards from GetCardLessThanValue and the other card from
                    // GetCardGreaterThanValue form the rest.
                    message.Properties.SetValue("selectedCards", new List<int> { greaterCards.FirstOrDefault() });
                    message.Properties.SetValue("notSelectedCards", lessCards.Concat(greaterCards.Skip(1)));
                }
                else
                {
                    // On Lose the roles swap: the first card from GetCardLessThanValue is
                    // selected, and the rest are both cards from GetCardGreaterThanValue plus the
                    // other card from GetCardLessThanValue.
                    message.Properties.SetValue("selectedCards", new List<int> { lessCards.FirstOrDefault() });
                    message.Properties.SetValue("notSelectedCards", greaterCards.Concat(lessCards.Skip(1)).ToList());
                }
            }

            // This runs after the Win/Lose block, so a Win deals a fresh dealer card for the next
            // round, while a Lose keeps the current one.
            if (message.Type == RoundMessageType.Init || message.Type == RoundMessageType.Win)
            {
                _dealerEnumerator.MoveNext();
                _dealerCard = _dealerEnumerator.Current;
                message.Properties.SetValue("dealerCards", _dealerEnumerator.Current);
            }
        }

        private int GetCardGreaterThanValue(int value)
        {
            var valueWithColor = value % 13;

            while (true)
            {
                _cardsEnumerator.MoveNext();

                // Accepts only an unused card whose residue mod 13 is nonzero and below the
                // dealer's. With dealer 20 (residue 7) that means residues 1 to 6, such as 15 or
                // 2. The loop keeps drawing until such a card appears.
                if (_cardsEnumerator.Current % 13 < valueWithColor &&
                    _cardsEnumerator.Current % 13 != 0 &&
                    !_cardsUsedInCurrentRound.Contains(_cardsEnumerator.Current))
                {
                    _cardsUsedInCurrentRound.Add(_cardsEnumerator.Current);
                    return _cardsEnumerator.Current;
                }
            }
        }

        private int GetCardLessThanValue(int value)
        {
            var valueWithColor = value % 13;

            while (true)
            {
                _cardsEnumerator.MoveNext();

                // Accepts an unused card whose residue is above the dealer's or equals 0, so 13,
                // 26, 39 and 52 always qualify here. With dealer 20 (residue 7) that means
                // residues 8 to 12, or 0.
                if ((_cardsEnumerator.Current % 13 > valueWithColor ||
                    _cardsEnumerator.Current % 13 == 0) &&
                    !_cardsUsedInCurrentRound.Contains(_cardsEnumerator.Current))
                {
                    _cardsUsedInCurrentRound.Add(_cardsEnumerator.Current);
                    return _cardsEnumerator.Current;
                }
            }
        }
    }
}
