using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Entities;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.Utils;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.EngineComponents;
using Vector2D = Pulse.Vector2D;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game182
{
    /// <summary>
    /// Reels engine where every visible icon carries one follower above and one below that move
    /// with it.
    /// </summary>
    public class Game182ReelsEngine : MultiSceneReelsEngine
    {
        public FollowSystem FollowSystem { get; private set; }

        public Game182ReelsEngine(ServiceContainer container,
            Engine entityEngine,
            IIconsNode staticIconsNode,
            IIconsNode animIconsNode,
            IIconModel iconModel,
            IReelsConfig reelsConfig,
            IIconEnumerator iconsEnumerator,
            bool useSounds,
            Dictionary<int, int> iconsLimits = null,
            List<int> animatedIcons = null,
            string animName = "")
            : base(container,
                entityEngine,
                staticIconsNode,
                animIconsNode,
                iconModel,
                reelsConfig,
                iconsEnumerator,
                useSounds,
                iconsLimits,
                animatedIcons,
                animName)
        {
        }

        protected override void CreateSystems()
        {
            base.CreateSystems();

            FollowSystem = new FollowSystem(EntityEngine,
                EntityCacheHolder,
                InternalConfig);

            // Runs right after the movement system so followers use main icon positions from the
            // same frame.
            FollowSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.MovementSystemUpdateOrder + 1;
            FollowSystem.Register();
        }

        private void SetupComponents(Entity symbol, int line, int reel, int lineIndexPos, int randomPosition, int lineOffset = 0)
        {
            var offset = InternalConfig.ReelsOffset[reel];
            // Cast to uint, so a negative result wraps round rather than staying negative.
            var uri = (uint)(randomPosition - line - 1 + lineOffset);
            // The lineOffset of -1 or +1 makes a follower start with the icon one row above or
            // below its main icon.
            var initialIndex = _iconsEnumerator.GetInitial(reel, (uint)(line + lineOffset));
            var icon = IconResourceProvider.GetStaticIconNodes($"icon_{initialIndex}");
            symbol.AddComponent("IconNode", icon);
            symbol.AddComponent("DrawableIndex", initialIndex);
            symbol.AddComponent("ReelIndex", reel);
            symbol.AddComponent("LineIndex", lineIndexPos);
            var symbolSize = (InternalConfig.SymbolSizeByReel != null)
                             ? InternalConfig.SymbolSizeByReel[reel]
                             : InternalConfig.SymbolSize;
            symbol.AddComponent("Position",
                new Vector2D((float)Math.Ceiling(reel * symbolSize.X + offset.X),
                             ((lineIndexPos + lineOffset) * symbolSize.Y + offset.Y)));
            symbol.AddComponent("EnumerationIndex", uri);
            symbol.AddComponent("Visible", true);
        }

        protected override void CreateEntites()
        {
            IGameConfig gameConfig = _container.GetService<IGameConfigProvider>().GameConfig;
            // Upper bound for the random start: the shortest spun reel strip length minus one, or
            // ReelCount times LineCount when no strips are configured.
            var min = (int)(gameConfig.StaticConfig.SpinedReels.Any() ?
                           (uint)(gameConfig.StaticConfig.SpinedReels.Min(arg => arg.Length) - 1) : InternalConfig.ReelCount * InternalConfig.LineCount);
            // Math.Max keeps the upper bound at least LineCount, so Random.Next never gets a max
            // below its min.
            int randomPosition = vo.Next((int)InternalConfig.LineCount, Math.Max(min, (int)InternalConfig.LineCount));
            for (int i = IconModel.MinStaticIconId; i <= IconModel.MaxStaticIconId; ++i)
            {
                if (_iconsLimits != null && _iconsLimits.ContainsKey(i))
                {
                    IconResourceProvider.CheckAndCreate($"icon_{i}", _iconsLimits[i]);
                }
                else
                {
                    // Icons with no configured limit get 5 pooled nodes each.
                    IconResourceProvider.CheckAndCreate($"icon_{i}", 5);
                }
            }

            for (long i = 0; i < InternalConfig.ReelCount; ++i)
            {
                for (int j = 0; j < InternalConfig.LineCount; ++j)
                {
                    // Rows above the visible area get negative indexes; with AdditionalUpLines =
                    // 1, row j = 0 becomes line -1.
                    int lineIndexPos = (int)(j - InternalConfig.AdditionalUpLines);

                    var symbol = new Entity(EntityEngine);
                    SetupComponents(symbol, j, (int)i, lineIndexPos, randomPosition);

                    symbol.AddComponent("SingleSpinningIndex", false);

                    symbol.Register();

                    // Only main icons go into the entity cache; followers are reached through
                    // their FollowIcon component.
                    EntityCacheHolder.AddEntity((int)i, lineIndexPos, false, symbol);

                    // Followers are created only for visible lines, so hidden rows have no stacked
                    // icons.
                    if (lineIndexPos >= 0 && lineIndexPos < ReelConfig.LineCount)
                    {
                        var upSymbol = new Entity(EntityEngine);
                        SetupComponents(upSymbol, j, (int)i, lineIndexPos, randomPosition, -1);
                        upSymbol.AddComponent("FollowIcon", symbol);
                        upSymbol.AddComponent("FollowDirection", -1);
                        upSymbol.AddComponent("StickyIcon", true);
                        upSymbol.AddComponent("SingleSpinningIndex", true);
                        upSymbol.Register();
                    }

                    if (lineIndexPos >= 0 && lineIndexPos < ReelConfig.LineCount)
                    {
                        var downSymbol = new Entity(EntityEngine);
                        SetupComponents(downSymbol, j, (int)i, lineIndexPos, randomPosition, +1);
                        downSymbol.AddComponent("FollowIcon", symbol);
                        downSymbol.AddComponent("FollowDirection", +1);
                        downSymbol.AddComponent("StickyIcon", true);
                        downSymbol.AddComponent("SingleSpinningIndex", true);
                        downSymbol.Register();
                    }
                }
            }

            // One entity holds the shared set of running animation actions.
            var animation = new Entity(EntityEngine);
            animation.AddComponent("ProcessAnimation", new SetArray<AbstractAction>());
            animation.Register();
        }
    }
}
