/*
 * Clips icons to their own reel cell by giving them a scissor-enabled rasterizer state, but only
 * while they spin alone or sit on reel 5. Scissor states are built per cell when the state machine
 * enters Init and are rebuilt on every display-mode change. They are kept in a dictionary keyed by
 * the engine's cell position, so DrawInternal can look them up each frame. All other icons have
 * their state cleared and draw unclipped. OnDeinitialize disposes the states and detaches both
 * event handlers.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Graphics;
using Pulse.Graphics.Batching;
using Pulse.Graphics.States;
using Pulse.Platform;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace ReelEngine.DefaultGame.GameComponents
{
    public class Game131ScissorIconsNode : IconsNode
    {
        private ReelsEngine _reelsEngine;
        /// <summary>
        /// One rasterizer state per visible cell, keyed by IconAnimationHelper.GetPosition(reel,
        /// line); ClearDescriptions disposes them.
        /// </summary>
        private readonly Dictionary<int, RasterizerState> _rasterizerStates = new Dictionary<int, RasterizerState>();
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        /// <summary>
        /// Looked up from the service container on first use and then cached; the cast throws if
        /// the provider's engine is not a ReelsEngine.
        /// </summary>
        private ReelsEngine ReelsEngine
        {
            get
            {
                if (_reelsEngine == null)
                {
                    _reelsEngine = (ReelsEngine)_container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
                }
                return _reelsEngine;
            }
        }
        
        public Game131ScissorIconsNode(ServiceContainer c, Game game, IGameResourcesProvider gameResourcesProvider, IReelsConfig reelsConfig) : base(c, game, gameResourcesProvider, reelsConfig)
        {
            _gameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Both handlers are removed in OnDeinitialize.
            _gameStateMachine.Init.Entered += GenerateRasterizerDescriptions;
            Game.GameView.DisplayModeChange += UpdateRasterizeDescriptions;
        }
        
        
        private void UpdateRasterizeDescriptions(DisplayMode obj)
        {
            ClearDescriptions();
            GenerateRasterizerDescriptions();
        }
        
        public void GenerateRasterizerDescriptions()
        {
            for (var j = 0; j < ReelsEngine.InternalConfig.ReelCount; j++)
            {
                for (var i = 0; i < ReelsEngine.InternalConfig.LineCount - ReelsEngine.InternalConfig.AdditionalLines; i++)
                {
                    var icons = _slotParams.LongIcons;
                    
                    var platform = Game.Platform;
                    var r2d = Game.RenderSupport;
    
                    var viewPort = r2d.DefaultRasterizerState.Description.ViewPort;
                    var slotSizeForScissor = platform.GameView.CurrentDisplayMode.Size;
                    // Swaps the dimensions in portrait so the scissor width is always the longer
                    // side, e.g. 1080 by 1920 becomes 1920 by 1080.
                    slotSizeForScissor = slotSizeForScissor.Width < slotSizeForScissor.Height ? new Size(slotSizeForScissor.Height, slotSizeForScissor.Width) : slotSizeForScissor;
                    
                    var iconHolder = _gameResourcesProvider.SlotNode.FindById($"icon_holder_{j}_{i}");
                    
                    var projection = RenderSupport.DefaultProjectionState.Description.ParallelProjection;
                    
                    // Converts scene units to viewport pixels; the cell's height and bottom Y are
                    // multiplied by it below.
                    var pixelsPerUnit = viewPort.Height / projection.Height;
                    var width = iconHolder.BoundingRect.Width;
                    float height = iconHolder.BoundingRect.Height;
                
                    // Only the height is scaled, by the Y scale of the slot node's first child.
                    height *= _gameResourcesProvider.SlotNode.Children.FirstOrDefault().TransformModel.Scale.Y;
                    
                    var slotBottom = new Vector2D(iconHolder.TransformModel.WorldPosition.X - projection.X, iconHolder.TransformModel.WorldPosition.Y - projection.Y);
    
                    RasterizerDescription description;
                    
                    var rendererType = GraphicsDevice.GetType().ToString();
                    
                    // The renderer is detected by its runtime type name. On the DirectX device the
                    // scissor top is the cell's Y as is.
                    if (rendererType == "Pulse.Internal.DirectX.DirectXGraphicsDevice")
                    {
                        description = new RasterizerDescription
                        {
                            ScissocTestEnable = true,
                            ViewPortEnable = true,
                            Scissor = new Rectangle(0, (int)(slotBottom.Y * pixelsPerUnit) + viewPort.Top, slotSizeForScissor.Width, (int)(height * pixelsPerUnit)),
                            ViewPort = viewPort
                        };
                    }
                    else
                    {
                        // Other devices measure from the opposite edge, so Y is flipped. With
                        // projection height 1080, cell Y 200 and height 150 at one pixel per unit,
                        // the top is 1080 - 200 - 150 = 730 plus viewPort.Top, where DirectX gives
                        // 200.
                        description = new RasterizerDescription
                        {
                            ScissocTestEnable = true,
                            ViewPortEnable = true,
                            Scissor = new Rectangle(0, (int)((projection.Height - slotBottom.Y - height) * pixelsPerUnit) + viewPort.Top, slotSizeForScissor.Width, (int)(height * pixelsPerUnit)),
                            ViewPort = viewPort
                        };                        
                    }

                    var position = ReelsEngine.IconAnimationHelper.GetPosition(j, i);
                    
                    // Dictionary.Add throws on a duplicate key, so any state already stored for
                    // this cell is removed first.
                    if (_rasterizerStates.ContainsKey(position))
                    {
                        _rasterizerStates.Remove(position);
                    }
                    
                    _rasterizerStates.Add(position, GraphicsDevice.CreateState<RasterizerState>(description));
                }
            }
        }

        private void ApplyRasterizerState(IconsInfo iconInfo)
        {
            var icon = iconInfo.Icon;
            var reelIndex = iconInfo.ReelIndex;
            // Icons on reel 5 always use the line-0 state, so that reel is clipped to the band of
            // its first cell.
            var lineIndex = reelIndex == 5 ? 0 : iconInfo.LineIndex;
            
            var position = ReelsEngine.IconAnimationHelper.GetPosition(reelIndex, lineIndex);
            if (_rasterizerStates.ContainsKey(position))
            {
                icon.RasterizerState = _rasterizerStates[position];
            }
        }
        
        protected override void DrawInternal(IconsInfo iconInfo, GameTime time, Batcher batcher)
        {
            // Only icons that spin alone or sit on reel 5 are clipped; any other icon has a
            // leftover state dropped.
            if (iconInfo.IsSingleSpinning || iconInfo.ReelIndex == 5)
            {
                ApplyRasterizerState(iconInfo);
            }
            else
            {
                if (iconInfo.Icon.RasterizerState != null)
                {
                    iconInfo.Icon.RasterizerState = null;
                }
            }
            
            iconInfo.Icon.TransformModel.Position = iconInfo.Position;
            
            iconInfo.Icon.Update(time, TransformModel, base.ProcessedCustomModels);
            iconInfo.Icon.Draw(time, batcher);
        }

        protected override void OnDeinitialize()
        {
            ClearDescriptions();
            Clear();
            _gameStateMachine.Init.Entered -= GenerateRasterizerDescriptions;
            Game.GameView.DisplayModeChange -= UpdateRasterizeDescriptions;
        }

        /// <summary>
        /// Disposes each stored state before emptying the dictionary; this runs on display-mode
        /// changes and on deinitialize.
        /// </summary>
        public override void ClearDescriptions()
        {
            foreach (var keyValuePair in _rasterizerStates)
            {
                keyValuePair.Value.Dispose();
            }
            _rasterizerStates.Clear();
        }
    }
}
