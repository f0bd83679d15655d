/*
 * Scrolling grid of game tiles for choosing free spins. Setup builds a tile model from game icon
 * models. If the model matches the current one, only the data is refreshed; otherwise the
 * structure is rebuilt while updates are suspended. View creation positions each game tile by
 * page, column and row, and hands the supplied play-button nodes, one each, to "1x2" tiles.
 */
using Solrivex.Common.View;
using Solrivex.Features.Common.GameIconsScroll;
using MetroLog;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.Features.ChooseFreeSpins.GamesIconsScroll
{
    public class ChooseFreeSpinsTileScrollNode : TileScrollBaseNode<ChooseFreeSpinsGameIconView, ChooseFreeSpinsPageIndicator>
    {
        /// <summary>
        /// This holds the same list object the caller passed in. CreateViews removes each button it
        /// uses, so the caller's list shrinks as well.
        /// </summary>
        private List<Node> _playButtonsViews;
        
        protected override ILogger Log { get; } = LogManagerFactory.DefaultLogManager.GetLogger(nameof(ChooseFreeSpinsTileScrollNode));

        public ChooseFreeSpinsTileScrollNode(Game game, IContentManager manager, ITileModelBuilder tileModelBuilder, ButtonNode leftButton, ButtonNode rightButton, IViewFactory viewFactory, Node indicatorContainer) :
            base(game, manager, tileModelBuilder, leftButton, rightButton, viewFactory, indicatorContainer)
        {
        }

        protected override IIndicatorsController CreateIndicatorsController()
        {
            // The cast throws InvalidCastException if the base returns any other controller type.
            var res = base.CreateIndicatorsController();
            ((IndicatorsController<ChooseFreeSpinsPageIndicator>) res).PageIndicatorsCentered = true;
            return res;
        }

        public async Task Setup(List<GameIconModel> models, List<Node> playButtonsViews)
        {
            _playButtonsViews = playButtonsViews;
            Log.Info(">>> SETUP");
            
            // Size constants are computed only on the first Setup call.
            if (!Initialized)
            {
                Initialized = true;
                InitSizeConstants();
            }

            var tileModel = _tileModelBuilder.CreateTileModel(new List<ITileIconFactory>
            {
                new GameIconIconFactory(models, null),
            }, false);
            var pageCount = tileModel.Pages.Count;
            // An equal model skips the structural rebuild and only pushes the new models into the
            // existing views.
            if (tileModel.Equals(_tileModel))
            {
                UpdateAll(models);
                return;
            }

            using (SuspendUpdates())
            {
                // The rebuild result is applied, then the structure and the model data are updated
                // in that order, all inside the suspension scope.
                StructureUpdateResult result = await UpdateStructureAsync(tileModel, pageCount, false).ConfigureAwait(false);
                SetStructureChanged(result);
                UpdateStructure();
                SetUpdatedModelsData();
            }
            
            Log.Info("<<< SETUP");
        }
        
        /// <summary>
        /// Only TileIconGame icons get views. Within each page they are ordered by column and then
        /// by row, and that order decides which 1x2 tile receives which play button.
        /// </summary>
        protected override List<Node> CreateViews(TileModel tileModel, out TileModel model)
        {
            model = tileModel;
            var result = new List<Node>();
            
            foreach (var page in model.Pages)
            {
                foreach (var tileIcon in page.Icons.OfType<TileIconGame>().OrderBy(icon => icon.X).ThenBy(icon => icon.Y))
                {
                    var tileView = CreateIconView();
                    tileView.Initialize();
                    tileView.SetData(tileIcon.Model);

                    var view = new Node(Game, ContentManager);
                    
                    ContextMarshaller.Marshal(Game, () =>
                    {
                        view.AddChild(tileView);

                        // Each 1x2 tile takes the first remaining button and removes it from the
                        // list, so no button is used twice. Once the list is empty, later 1x2
                        // tiles get none.
                        if (tileIcon.Model.SizeType == "1x2" && _playButtonsViews != null && _playButtonsViews.Count > 0)
                        {
                            var playButton = _playButtonsViews.FirstOrDefault();
                            view.AddChild(playButton);
                            _playButtonsViews.Remove(playButton);
                            
                            var playButtonNode = playButton.FindById<ButtonNode>("playBtn");
                            tileView.SetupPlayButton(playButtonNode);
                        }
                    });
                    
                    // For example, page 1 with X=2 and Y=1 gives x = PageWidth + 2*ColWidth +
                    // 2*ColSpace and y = RowHeight + RowSpace. Column 0 and row 0 get no spacing.
                    var viewX = page.Number * PageWidth + tileIcon.X * ColWidth + (tileIcon.X > 0 ? tileIcon.X * ColSpace : 0);
                    var viewY = tileIcon.Y * RowHeight + (tileIcon.Y > 0 ? tileIcon.Y * RowSpace : 0);
                    
                    view.TransformModel.Position = new Vector2D(viewX, viewY);

                    result.Add(view);
                }
            }
            
            return result;
        }
        
    }
}
