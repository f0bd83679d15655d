/*
 * Fills the choose-free-spins popup. SetupModels builds a tile scroll sized to the icons holder,
 * attaches it, fetches one play button for each 1x2 tile, and hands the models and buttons to the
 * scroll. Buttons come from the resource loader, and the list is null when the compensation
 * carries no usable scene URL. SetSpinsCount writes the spin count label, and Dispose frees the
 * scroll before the base view.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.View;
using Solrivex.Features.ChooseFreeSpins.GamesIconsScroll;
using Solrivex.Features.Common.GameIconsScroll;
using MetroLog;
using Newtonsoft.Json;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.ChooseFreeSpins
{
    public class ChooseFreeSpinsView : PopupsChooseFSGameChooseFSPopupViewBase
    {
        private readonly ITileModelBuilder _tileModelBuilder;
        private readonly IViewFactory _viewFactory;
        private readonly IChooseFreeSpinsResourceLoader _chooseFreeSpinsResourceLoader;

        public ChooseFreeSpinsTileScrollNode GamesScroll { get { return _gameTable; } }

        private ChooseFreeSpinsTileScrollNode _gameTable;
        private List<GameIconModel> _models;

        public ChooseFreeSpinsView(Node root,
                                   ITileModelBuilder tileModelBuilder,
                                   IViewFactory viewFactory,
                                   IChooseFreeSpinsResourceLoader chooseFreeSpinsResourceLoader) 
            : base(root)
        {
            _tileModelBuilder = tileModelBuilder;
            _viewFactory = viewFactory;
            _chooseFreeSpinsResourceLoader = chooseFreeSpinsResourceLoader;
        }

        private ChooseFreeSpinsTileScrollNode InitGameTableView(Network.Api.Common.Dto.SimpleCompensationDTO compensation)
        {
            var tileScrollNode = new ChooseFreeSpinsTileScrollNode(Game, ContentManager, _tileModelBuilder, _scrollingLeftBtn, _scrollingRightBtn, _viewFactory, _pageIndicatorPlace);
            // The scroll takes the holder's touchable area as both its bounds and its own touch
            // area.
            tileScrollNode.BoundingRect = _iconsHolder.TouchableArea;
            tileScrollNode.TouchableArea = tileScrollNode.BoundingRect;
            return tileScrollNode;
        }

        public async Task SetupModels(List<GameIconModel> models, Network.Api.Common.Dto.SimpleCompensationDTO compensation)
        {
            _models = models;

            _gameTable = InitGameTableView(compensation);
            // The scroll is already a child of the holder while the play buttons are awaited.
            _iconsHolder.AddChild(_gameTable);
            
            var playButtons = await CreatePlayButtons(models, compensation).ConfigureAwait(false);
            await _gameTable.Setup(models, playButtons);
        }

        private async Task<List<Node>> CreatePlayButtons(List<GameIconModel> models, Network.Api.Common.Dto.SimpleCompensationDTO compensation)
        {
            // These checks mirror the loader's: no gifts, no matching gift, no params, a blank or
            // 'null' URL, or bad JSON all give null. The scroll then receives null in place of a
            // list.
            if (compensation?.Gifts == null || compensation.Gifts.Count == 0)
            {
                return null;
            }
            
            var chooseFreeSpinsGift = compensation.Gifts.FirstOrDefault(e => e.CurrencyType == "choose_free_spin");

            if (chooseFreeSpinsGift == null || chooseFreeSpinsGift.CurrencyParams == null) return null;
            
            try
            {
                var compensationMachinesParams = JsonConvert.DeserializeObject<CompensationCurrencyParams>(chooseFreeSpinsGift.CurrencyParams);

                if (compensationMachinesParams == null || string.IsNullOrWhiteSpace(compensationMachinesParams.SceneUrl) || compensationMachinesParams.SceneUrl == "null")
                {
                    return null;
                }
                
                // create one new button per 1x2 tile
                List<Node> playButtonsViews = new List<Node>();
                // Buttons are fetched one after another, one per 1x2 model. For example, five
                // models with two of size 1x2 give two buttons. A null button stops the loop and
                // the shorter list is returned.
                foreach (var model in models.Where(p => p.SizeType == "1x2"))
                {
                    var playButtonView = await _chooseFreeSpinsResourceLoader.GetFreeSpinsPlayButton(compensation);
                    if (playButtonView == null) return playButtonsViews;

                    playButtonsViews.Add(playButtonView);
                }
                
                return playButtonsViews;
            }
            catch (JsonException)
            {
                return null;
            }
        }

        public void SetSpinsCount(int count)
        {
            _spinsText.Text = count.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (_gameTable != null && _gameTable != null)
            {
                _gameTable.Dispose();
                // Clearing the field means a second Dispose call skips the scroll.
                _gameTable = null;
            }

            base.Dispose(disposing);
        }
    }
}
