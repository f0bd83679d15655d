/*
 * CardColorSuitGeneratorComponent picks one dealer card id on Win or Lose messages and writes it
 * to the message's "dealerCards" property. The constructor splits ids 1–52 into four 13-card suit
 * ranges and two 26-card color pools. The first value of "selectedIndexes" chooses the pool: on
 * Win, the pool matching the chosen color or suit; on Lose, the cards outside it. A selection
 * outside 0–5 draws from a one-item pool holding 0.
 */
using MinigameEngine.Configuration.Elements;
using MinigameEngine.Enums;
using MinigameEngine.Messaging;
using MinigameEngine.Resources;
using MinigameEngine.Utils;
using System.Collections.Generic;
using System.Linq;

namespace MinigameEngine.Components
{
    public class CardColorSuitGeneratorComponent : RoundComponentBase
    {
        private readonly CardColorSuitGeneratorConfiguration _configuration;
		/// <summary>
		/// Replaced on every Win or Lose message; only its first value is read.
		/// </summary>
		private IEnumerator<int> _dealerEnumerator;

        private List<int> _redCards;
        private List<int> _blackCards;

        private List<int> _heartCards;
        private List<int> _diamondCards;

        private List<int> _clubCards;
        private List<int> _spadeCards;

        public CardColorSuitGeneratorComponent(List<IResourceEntity> source, CardColorSuitGeneratorConfiguration configuration) : base(source, configuration.Name)
        {
            _configuration = configuration;
            // Spades are 1–13, clubs 14–26, hearts 27–39 and diamonds 40–52.
            _spadeCards = Enumerable.Range(1, 13).ToList();
            _clubCards = Enumerable.Range(14, 13).ToList();
            _heartCards = Enumerable.Range(27, 13).ToList();
            _diamondCards = Enumerable.Range(40, 13).ToList();

            // Red is hearts plus diamonds (27–52), and black is spades plus clubs (1–26).
            _redCards = _heartCards.Concat(_diamondCards).ToList();
            _blackCards = _spadeCards.Concat(_clubCards).ToList();
        }

        public override void ProcessMessage(RoundMessage message)
        {
            base.ProcessMessage(message);

            if (message.Type == RoundMessageType.Win)
            {
                // An empty selection gives 0 through FirstOrDefault, which on Win picks the red
                // pool.
                int selection = ((IEnumerable<int>) message.Properties["selectedIndexes"]).FirstOrDefault();
                // The options map as 0 red, 1 black, 2 spades, 3 clubs, 4 hearts and 5 diamonds.
                switch (selection)
                {
                    case 0:
                        _dealerEnumerator = new RandomEnumerator<int>(_redCards);
                        break;
                    case 1:
                        _dealerEnumerator = new RandomEnumerator<int>(_blackCards);
                        break;
                    case 2:
                        _dealerEnumerator = new RandomEnumerator<int>(_spadeCards);
                        break;
                    case 3:
                        _dealerEnumerator = new RandomEnumerator<int>(_clubCards);
                        break;
                    case 4:
                        _dealerEnumerator = new RandomEnumerator<int>(_heartCards);
                        break;
                    case 5:
                        _dealerEnumerator = new RandomEnumerator<int>(_diamondCards);
                        break;
                    default:
                        _dealerEnumerator = new RandomEnumerator<int>(new List<int> { 0 });
                        break;
                }

                // An enumerator must be advanced once before Current holds a value.
                _dealerEnumerator.MoveNext();

                message.Properties.SetValue("dealerCards", _dealerEnumerator.Current);
            }

            if (message.Type == RoundMessageType.Lose)
            {
                // Lose uses the same option numbers as Win but draws from the cards outside the
                // chosen option.
                int selection = ((IEnumerable<int>) message.Properties["selectedIndexes"]).FirstOrDefault();
                switch (selection)
                {
                    case 0:
                        _dealerEnumerator = new RandomEnumerator<int>(_blackCards);
                        break;
                    case 1:
                        _dealerEnumerator = new RandomEnumerator<int>(_redCards);
                        break;
                    case 2:
                        // For spades, the pool is clubs plus red, 13 + 26 = 39 cards, so no id in
                        // 1–13 can be drawn.
                        _dealerEnumerator = new RandomEnumerator<int>(_clubCards.Concat(_redCards).ToList());
                        break;
                    case 3:
                        _dealerEnumerator = new RandomEnumerator<int>(_spadeCards.Concat(_redCards).ToList());
                        break;
                    case 4:
                        _dealerEnumerator = new RandomEnumerator<int>(_diamondCards.Concat(_blackCards).ToList());
                        break;
                    case 5:
                        _dealerEnumerator = new RandomEnumerator<int>(_heartCards.Concat(_blackCards).ToList());
                        break;
                    default:
                        _dealerEnumerator = new RandomEnumerator<int>(new List<int> { 0 });
                        break;
                }

                _dealerEnumerator.MoveNext();

                message.Properties.SetValue("dealerCards", _dealerEnumerator.Current);
            }
        }
    }
}
