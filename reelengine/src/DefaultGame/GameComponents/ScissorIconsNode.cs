/*
 * Icons node that clips each spinning icon to its own slot row by giving it a scissor rasterizer
 * state. One state per reel and visible line is built from the matching icon_holder_{reel}_{line}
 * node when the game state machine enters Init, and all states are rebuilt when the display mode
 * changes. The states are keyed by the position that the engine's icon animation helper returns
 * for a reel and line. While an icon spins on its own, DrawInternal applies the state for its
 * position; otherwise it clears any state. It then positions, updates and draws the icon.
 * Deinitialization disposes the states and unsubscribes both handlers.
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
using reelengine.pcl.src.GameComponentsProviders;

namespace ReelEngine.DefaultGame.GameComponents
{
    public class ScissorIconsNode : IconsNode
    {
        /// <summary>
        /// Resolved on first use from the engine provider and cast to ReelsEngine; the cast throws
        /// if the engine is of another type.
        /// </summary>
        private ReelsEngine _reelsEngine;
        private readonly string _scaleNodeName;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        protected ReelsEngine ReelsEngine
        {
            get
            {
                if (_reelsEngine == null)
                {
                    _reelsEngine = (ReelsEngine)_container.GetService<ISlotGameEngineProvider>().GameEngine;
                }
                return _reelsEngine;
            }
        }

        protected virtual uint ReelCount => ReelsEngine.InternalConfig.ReelCount;
        /// <summary>
        /// Additional lines are left out, so states are built only for visible lines; e.g. 5 lines
        /// with 2 additional gives 3.
        /// </summary>
        protected virtual uint LinesCount => ReelsEngine.InternalConfig.LineCount - ReelsEngine.InternalConfig.AdditionalLines;

        /// <summary>
        /// Maps an icon-animation position to a device state; ClearDescriptions disposes these.
        /// </summary>
        protected Dictionary<int, RasterizerState> RasterizerStates = new Dictionary<int, RasterizerState>();

        public ScissorIconsNode(ServiceContainer c, Game game, IGameResourcesProvider gameResourcesProvider, IReelsConfig reelsConfig, string scaleNodeName = null) : base(c, game, gameResourcesProvider, reelsConfig)
        {
            _gameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Both subscriptions are removed in OnDeinitialize; without that the node would go on
            // rebuilding states after deinitialization.
            _gameStateMachine.Init.Entered += GenerateRasterizerDescriptions;
            _scaleNodeName = scaleNodeName;
            Game.GameView.DisplayModeChange += UpdateRasterizeDescriptions;
        }

        private void UpdateRasterizeDescriptions(DisplayMode obj)
        {
            // Old states are disposed before new ones are made, so a display mode change does not
            // leave device states undisposed.
            ClearDescriptions();
            GenerateRasterizerDescriptions();
        }

        /// <summary>
        /// Builds a scissor rectangle as wide as the whole screen and as tall as the holder,
        /// converting projection units to viewport pixels with mRatioY.
        /// </summary>
        protected RasterizerDescription GenerateDescriptionFromHolder(Node holder)
        {
            var longIcons = _slotParams.LongIcons;

            var platform = Game.Platform;
            var vpPos = Game.RenderSupport.DefaultRasterizerState.Description.ViewPort;
            var realScreenSize = platform.GameView.CurrentDisplayMode.Size;
            // Swaps the sides in portrait so that Width is always the longer side.
            realScreenSize = realScreenSize.Width < realScreenSize.Height ? new Size(realScreenSize.Height, realScreenSize.Width) : realScreenSize;
            var proj = RenderSupport.DefaultProjectionState.Description.ParallelProjection;
            // Viewport pixels per projection unit, vertically; e.g. a 1440-pixel viewport over a
            // 720-unit projection gives 2.
            var mRatioY = vpPos.Height / proj.Height;


            var viewPortW = holder.BoundingRect.Width;
            float viewPortH = holder.BoundingRect.Height;
            // The holder height is scaled by the Y scale of SlotNode's first child; with no
            // children FirstOrDefault yields null and this line throws.
            viewPortH = viewPortH * _gameResourcesProvider.SlotNode.Children.FirstOrDefault().TransformModel.Scale.Y;
            float scale = 1;
            if (!string.IsNullOrEmpty(_scaleNodeName))
                scale = _gameResourcesProvider.SlotNode.FindById(_scaleNodeName)?.TransformModel.Scale.X ?? 1.0f;

            var viewPortLoc = new Vector2D(
                            holder.TransformModel.WorldPosition.X - proj.X,
                            holder.TransformModel.WorldPosition.Y - proj.Y
                            );

            // The device type name selects the vertical convention. With proj.Height 720, Y 100,
            // height 200, scale 1, ratio 2 and viewport top 0, the DirectX branch gives a scissor
            // top of 200, while the other branch flips the axis to (720 − 100 − 200) × 2 = 840.
            var name = GraphicsDevice.GetType().ToString();
            RasterizerDescription rasterizerStateDescription;
            if (name == "Pulse.Internal.DirectX.DirectXGraphicsDevice")
            {
                 rasterizerStateDescription = new RasterizerDescription()
                {
                    ScissocTestEnable = true,
                    ViewPortEnable = true,
                    Scissor = new Rectangle(0, (int)((viewPortLoc.Y) * mRatioY + vpPos.Top), realScreenSize.Width,
                        (int)(viewPortH * scale * mRatioY)),
                    ViewPort = vpPos
                };
            }
            else
            {
                rasterizerStateDescription = new RasterizerDescription()
                {
                    ScissocTestEnable = true,
                    ViewPortEnable = true,
                    Scissor = new Rectangle(0, (int)((proj.Height - viewPortLoc.Y - viewPortH*scale) * mRatioY + vpPos.Top), realScreenSize.Width,
                        (int)(viewPortH * scale * mRatioY)),
                    ViewPort = vpPos
                };
            }

            return rasterizerStateDescription;
        }

        public virtual void GenerateRasterizerDescriptions()
        {
            // Reel by reel, one state for each visible line of that reel.
            for (int reelIdx = 0; reelIdx < ReelCount; reelIdx++)
            {
                for (int lineShift = 0; lineShift < LinesCount; lineShift++)
                {
                    var holder = _gameResourcesProvider.SlotIconsHolder.FindById($"icon_holder_{reelIdx}_{lineShift}");
                    var rasterizerStateDescription = GenerateDescriptionFromHolder(holder);
                    var posiiton = ReelsEngine.IconAnimationHelper.GetPosition(reelIdx, lineShift);
                    // Any entry at the same position is removed first, because Dictionary.Add
                    // throws on a repeated key.
                    if (RasterizerStates.ContainsKey(posiiton))
                    {
                        RasterizerStates.Remove(posiiton);
                    }
                    RasterizerStates.Add(posiiton, GraphicsDevice.CreateState<RasterizerState>(rasterizerStateDescription));
                }
            }
        }

        protected virtual void ApplyRasterizerState(IconsInfo iconInfo)
        {
            var tmpIcon = iconInfo.Icon;
            var reelIndex = iconInfo.ReelIndex;
            var lineIndex = iconInfo.LineIndex;
            var pos = ReelsEngine.IconAnimationHelper.GetPosition(reelIndex, lineIndex);
            // An icon whose position has no state keeps the state it already had.
            if (RasterizerStates.ContainsKey(pos))
            {
                tmpIcon.RasterizerState = RasterizerStates[pos];
            }
        }

        protected override void DrawInternal(IconsInfo iconInfo, GameTime time, Batcher batcher)
        {
            // Only icons spinning on their own are clipped; every other icon has its state reset
            // to null, so it draws unclipped.
            if (iconInfo.IsSingleSpinning)
            {
                ApplyRasterizerState(iconInfo);
            }
            else if (iconInfo.Icon.RasterizerState != null)
            {
                iconInfo.Icon.RasterizerState = null;
            }
            // The position is set before Update so that this frame's transform uses it.
            iconInfo.Icon.TransformModel.Position = iconInfo.Position;
            iconInfo.Icon.Update(time, TransformModel, ProcessedCustomModels);
            iconInfo.Icon.Draw(time, batcher);
        }

        protected override void OnDeinitialize()
        {
            ClearDescriptions();
            Clear();
            _gameStateMachine.Init.Entered -= GenerateRasterizerDescriptions;
            Game.GameView.DisplayModeChange -= UpdateRasterizeDescriptions;
        }

        public override void ClearDescriptions()
        {
            foreach (var keyValuePair in RasterizerStates)
            {
                keyValuePair.Value.Dispose();
            }
            RasterizerStates.Clear();
        }
    }
}
