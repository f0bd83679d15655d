/*
 * Draws reel icons and clips each single-spinning icon to the screen rectangle of its reel cell by
 * giving it a scissor-enabled rasterizer state. The states are built per cell when the state
 * machine's Init state is entered. They are rebuilt after every display mode change and stored in
 * a dictionary keyed by the reel engine's cell position. DrawInternal picks the cell's state for
 * single-spinning icons and clears it for all other icons. OnDeinitialize disposes the states and
 * detaches both event handlers.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Graphics;
using Pulse.Graphics.Batching;
using Pulse.Graphics.States;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace ReelEngine.DefaultGame.GameComponents {
    public class VerticalScissorIconsNode : IconsNode {
        private ReelsEngine _reelsEngine;

        /// <summary>
        /// Fetched from the slot game engine provider on first access and then cached; the cast
        /// requires that engine to be a ReelsEngine.
        /// </summary>
        private ReelsEngine ReelsEngine {
            get { return _reelsEngine ?? (_reelsEngine = (ReelsEngine) _container.GetService<ISlotGameEngineProvider>().GameEngine); }
        }

        /// <summary>
        /// Maps a cell position from IconAnimationHelper.GetPosition to the scissor state for that
        /// cell; this node creates and disposes these states.
        /// </summary>
        private readonly Dictionary<int, RasterizerState> _rasterizerStates = new Dictionary<int, RasterizerState>();
        private GameStateMachine<ISpinResponse> _gameStateMachine;

        public VerticalScissorIconsNode(ServiceContainer c, Game game, IGameResourcesProvider gameResourcesProvider, IReelsConfig reelsConfig)
            : base(c, game, gameResourcesProvider, reelsConfig) {
            _gameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
            // States are built on entering Init and rebuilt on each display mode change, because
            // the scissor rectangles are in screen pixels.
            _gameStateMachine.Init.Entered += GenerateRasterizerDescriptions;
            Game.GameView.DisplayModeChange += UpdateRasterizeDescriptions;
        }
        private void UpdateRasterizeDescriptions(Pulse.Platform.DisplayMode obj)
        {
            // Disposes the current states before building new ones for the new viewport and
            // display size.
            ClearDescriptions();
            GenerateRasterizerDescriptions();
        }
        public void GenerateRasterizerDescriptions()
        {

            for (var i = 0; i < ReelsEngine.InternalConfig.ReelCount; i++) {
                for (var j = 0; j < ReelsEngine.InternalConfig.LineCount - ReelsEngine.InternalConfig.AdditionalLines; j++) {
                    var longIcons = _slotParams.LongIcons;
                    var platform = Game.Platform;
                    var viewPort = Game.RenderSupport.DefaultRasterizerState.Description.ViewPort;
                    var displayModeSize = platform.GameView.CurrentDisplayMode.Size;
                    // Forces a landscape size by swapping the sides, so 720x1280 becomes 1280x720.
                    displayModeSize = displayModeSize.Width < displayModeSize.Height ? new Size(displayModeSize.Height, displayModeSize.Width) : displayModeSize;
                    var iconHolderNode = _gameResourcesProvider.SlotIconsHolder.FindById($"icon_holder_{i}_{j}");
                    var view = RenderSupport.DefaultProjectionState.Description.ParallelProjection;
                    // Pixels per projection unit; a viewport height of 1080 over a projection
                    // height of 720 gives 1.5.
                    var moultiplier = viewPort.Height / view.Height;

                    var dx = iconHolderNode.BoundingRect.Width;
                    float dy = iconHolderNode.BoundingRect.Height;
                    // The cell height is the holder's height times the Y scale of the slot node's
                    // first child, so a 100-unit holder at scale 1.5 spans 150 units.
                    dy *= _gameResourcesProvider.SlotNode.Children.FirstOrDefault().TransformModel.Scale.Y;

                    var position = new Vector2D(
                        iconHolderNode.TransformModel.WorldPosition.X - view.X,
                        iconHolderNode.TransformModel.WorldPosition.Y - view.Y);


                    // The device is recognized by comparing its runtime type name, and the first
                    // branch is taken only on an exact match.
                    var contextType = GraphicsDevice.GetType().ToString();
                    RasterizerDescription description = new RasterizerDescription();
                    if (contextType == "Pulse.Internal.DirectX.DirectXGraphicsDevice") {
                        // Makes a strip across the full display width, measured from the top;
                        // position.Y 200, dy 150, multiplier 1.5 and viewport top 0 give y 300 and
                        // height 225.
                        description =
                            new RasterizerDescription {
                                ScissocTestEnable = true,
                                ViewPortEnable = true,
                                Scissor = new Rectangle(0, (int) (position.Y * moultiplier + viewPort.Top), displayModeSize.Width, (int) (dy * moultiplier)),
                                ViewPort = viewPort
                            };
                    }
                    else {

                        // Vertical orientation clips a column instead, placed from the holder's X
                        // position, as wide as the scaled cell height and as tall as the full
                        // display height.
                        if (IsVerticalOrientation) {
                            description =
                                new RasterizerDescription {
                                    ScissocTestEnable = true,
                                    ViewPortEnable = true,
                                    Scissor = new Rectangle((int) (position.X * moultiplier + viewPort.Top),

                                        0, (int) (dy * moultiplier), displayModeSize.Height),
                                    ViewPort = viewPort
                                };
                        }
                        else {
                            // Y is measured up from the projection's bottom edge; a projection
                            // height of 720, position.Y 200 and dy 150 give (720 - 200 - 150) *
                            // 1.5 = 555.
                            description =
                                new RasterizerDescription {
                                    ScissocTestEnable = true,
                                    ViewPortEnable = true,
                                    Scissor = new Rectangle(0, (int) ((view.Height - position.Y - dy) * moultiplier + viewPort.Top), displayModeSize.Width, (int) (dy * moultiplier)),
                                    ViewPort = viewPort
                                };
                        }
                    }

                    var position1 = ReelsEngine.IconAnimationHelper.GetPosition(i, j);
                    // Dictionary.Add throws on a duplicate key, so any existing entry for this
                    // cell is removed first.
                    if (_rasterizerStates.ContainsKey(position1)) {
                        _rasterizerStates.Remove(position1);
                    }
                    _rasterizerStates.Add(position1, GraphicsDevice.CreateState<RasterizerState>(description));
                }
            }
        }

        /// <summary>
        /// Leaves the icon's current state untouched when no state exists for its cell, for example
        /// before Init has been entered.
        /// </summary>
        private void ApplyRasterizerState(IconsInfo iconInfo) {
            var node = iconInfo.Icon;
            var reelIndex = iconInfo.ReelIndex;
            var lineIndex = iconInfo.LineIndex;
            var position = ReelsEngine.IconAnimationHelper.GetPosition(reelIndex, lineIndex);
            if (_rasterizerStates.ContainsKey(position)) {
                node.RasterizerState = _rasterizerStates[position];
            }
        }

        /// <summary>
        /// Only single-spinning icons are clipped, and any other icon has a leftover state cleared
        /// so it draws unclipped. The icon is then moved to its position, updated against this
        /// node's transform and drawn.
        /// </summary>
        protected override void DrawInternal(IconsInfo iconInfo, GameTime time, Batcher batcher) {
            if (iconInfo.IsSingleSpinning) {
                ApplyRasterizerState(iconInfo);
            }
            else {
                if (iconInfo.Icon.RasterizerState != null) iconInfo.Icon.RasterizerState = null;
            }

            iconInfo.Icon.TransformModel.Position = iconInfo.Position;
            iconInfo.Icon.Update(time, TransformModel, ProcessedCustomModels);
            iconInfo.Icon.Draw(time, batcher);
        }

        protected override void OnDeinitialize() {
            ClearDescriptions();
            Clear();
            _gameStateMachine.Init.Entered -= GenerateRasterizerDescriptions;
            Game.GameView.DisplayModeChange -= UpdateRasterizeDescriptions;
        }

        /// <summary>
        /// Disposes every stored state and empties the dictionary; this runs on display mode change
        /// and on deinitialization.
        /// </summary>
        public override void ClearDescriptions() {
            foreach (var rasterizerState in _rasterizerStates) {
                rasterizerState.Value.Dispose();
            }
            _rasterizerStates.Clear();
        }
    }
}
