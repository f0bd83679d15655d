/*
 * Adds reel-level rasterizer states on top of the per-icon states of ScissorIconsNode. For each
 * icon, drawing picks a state: a single-spinning icon uses the per-icon state from
 * ApplyRasterizerState, otherwise its reel's state if one exists, otherwise no state. Generating
 * and clearing each run the icon half first and then the reel half; subclasses fill
 * ReelRasterizerStates in GenerateReelRasterizerDescriptions.
 */
using ReelEngine.DefaultGame.GameComponents;
using Pulse;
using System.Collections.Generic;
using Pulse.Graphics.States;
using ReelEngine.GameComponentsProviders;
using Pulse.Scene;
using ReelEngine.GameComponents;
using Pulse.Graphics.Batching;
using Pulse.Graphics;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.ScissorIconsNode
{
    public abstract class ScissorIconsNodeWithReelRasterizerStates : ReelEngine.DefaultGame.GameComponents.ScissorIconsNode
    {
        protected readonly string ScaleNodeName;
        public abstract void GenerateReelRasterizerDescriptions();
        /// <summary>
        /// Keyed by reel index. The node owns these states: ClearReelDescriptions disposes each one
        /// before emptying the dictionary.
        /// </summary>
        protected readonly Dictionary<int, RasterizerState> ReelRasterizerStates = new Dictionary<int, RasterizerState>();

        public ScissorIconsNodeWithReelRasterizerStates(ServiceContainer c,
            Game game, IGameResourcesProvider gameResourcesProvider, IReelsConfig reelsConfig, string scaleNodeName = null) : base(c, game, gameResourcesProvider, reelsConfig, scaleNodeName)
        {
            ScaleNodeName = scaleNodeName;
        }

        private bool HasReelRasterizerStateForIcon(IconsInfo iconsInfo) => ReelRasterizerStates.ContainsKey(iconsInfo.ReelIndex);

        /// <summary>
        /// Leaves the icon's current state unchanged when the reel has no entry. DrawInternal only
        /// calls this after HasReelRasterizerStateForIcon has returned true.
        /// </summary>
        private void ApplyReelRasterizerState(IconsInfo iconInfo)
        {
            int reelIndex = iconInfo.ReelIndex;
            var hasReelState = ReelRasterizerStates.TryGetValue(reelIndex, out var reelState);
            if (hasReelState)
            {
                iconInfo.Icon.RasterizerState = reelState;
            }
        }

        /// <summary>
        /// Precedence: single-spin per-icon state, then reel state, then none. Clearing to null in
        /// the last case stops an icon from keeping a state set while it spun or while it sat on a
        /// reel with a state.
        /// </summary>
        protected override void DrawInternal(IconsInfo iconInfo, GameTime time, Batcher batcher)
        {
            if (iconInfo.IsSingleSpinning)
            {
                ApplyRasterizerState(iconInfo);
            }
            else if (HasReelRasterizerStateForIcon(iconInfo))
            {
                ApplyReelRasterizerState(iconInfo);
            }
            else
            {
                if (iconInfo.Icon.RasterizerState != null)
                {
                    iconInfo.Icon.RasterizerState = null;
                }
            }

            // The position is set before Update and Draw so the icon renders at the slot position
            // given by iconInfo.
            iconInfo.Icon.TransformModel.Position = iconInfo.Position;
            iconInfo.Icon.Update(time, TransformModel, ProcessedCustomModels);
            iconInfo.Icon.Draw(time, batcher);
        }

        /// <summary>
        /// Generates the per-icon states through the base. Overrides call this first and then
        /// adjust RasterizerStates.
        /// </summary>
        public virtual void GenerateIconRasterizerDescriptions()
        {
            base.GenerateRasterizerDescriptions();
        }

        /// <summary>
        /// Icon states are built before reel states, so reel generation can rely on icon states
        /// already being present.
        /// </summary>
        public override void GenerateRasterizerDescriptions()
        {
            GenerateIconRasterizerDescriptions();
            GenerateReelRasterizerDescriptions();
        }

        public virtual void ClearIconDescriptions()
        {
            base.ClearDescriptions();
        }

        /// <summary>
        /// Disposes every state before clearing, so no disposed state stays reachable through the
        /// dictionary.
        /// </summary>
        public virtual void ClearReelDescriptions()
        {
            foreach (var state in ReelRasterizerStates)
            {
                state.Value.Dispose();
            }

            ReelRasterizerStates.Clear();
        }

        public override void ClearDescriptions()
        {
            ClearIconDescriptions();
            ClearReelDescriptions();
        }
    }
}
