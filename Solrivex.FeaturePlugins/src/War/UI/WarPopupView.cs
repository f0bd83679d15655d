using System.Collections.Generic;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.War.BaseViews;
using Solrivex.Network.Api.War.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.War.UI
{
    /// <summary>
    /// The war card game screen: the board of the deck's 52 dots, the two card holders, the deal
    /// button and the spades balance.
    /// </summary>
    public class WarPopupView : WarViewBase
    {
        private readonly IViewFactory _viewFactory;
        private readonly List<Node> _shownCards = new List<Node>();

        public WarPopupView(Node root, IViewFactory viewFactory) : base(root)
        {
            _viewFactory = viewFactory;
        }

        /// <summary>
        /// Lays the player's and the house's card of a hand into their holders, replacing the
        /// cards of the hand before.
        /// </summary>
        public void ShowHand(CardDTO userCard, CardDTO houseCard)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                foreach (var card in _shownCards)
                    card.Parent?.RemoveChild(card);
                _shownCards.Clear();
                AddCard(PlayerCardHolder, userCard);
                AddCard(EnemyCardHolder, houseCard);
            });
        }

        private void AddCard(Node holder, CardDTO card)
        {
            if (card == null)
                return;
            var view = _viewFactory.CreateView<WarcardViewBase>();
            view.Initialize();
            holder.AddChild(view);
            _shownCards.Add(view);
            var suit = WarCards.SuitLabel(card.Suite);
            view.Modes.SendEvent(suit);
            view.FindById(suit + "Cards")?.SendEvent(WarCards.RankLabel(card.Rank));
        }
    }
}
