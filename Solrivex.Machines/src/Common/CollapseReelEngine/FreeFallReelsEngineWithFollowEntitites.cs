/*
 * Builds the free-fall reels engine. Each visible symbol gets two follower entities, one symbol
 * above and one below it, linked to it by components that a FollowSystem reads. ToCollapse and
 * ToRespins switch between collapse mode and respin mode by swapping the registered acceleration
 * and braking systems and replacing the portal system. CreateSystems must run before these
 * switches, because it registers the FollowSystem the followers depend on. CreateEntites chooses
 * one random position for the whole grid. SetupComponents turns that position into each symbol's
 * enumeration index, image and screen position.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.EngineComponents;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Entities;
using Pulse.Graphics;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.FreeFallReelsEngine;

namespace Solrivex.Machines.Slots.Common.CollapseReelEngine
{
    /// <summary>
    /// Only main symbols go into the entity cache; followers are reachable only through their
    /// FollowIcon component.
    /// </summary>
    public class FreeFallReelsEngineWithFollowEntitites : FreeFallReelsEngineV2
    {
        /// <summary>
        /// Created and registered in CreateSystems, so it is null until that override has run.
        /// </summary>
        FollowSystem FollowSystem;

        /// <summary>
        /// Forwards every argument to the base engine and fixes its last three base arguments to
        /// null, null and an empty string.
        /// </summary>
        public FreeFallReelsEngineWithFollowEntitites(
            ServiceContainer container,
            Engine entityEngine,
			IIconsNode staticIconsNode,
			IIconsNode animIconsNode,
			IIconModel iconModel,
			IReelsConfig reelsConfig,
			IIconEnumerator iconsEnumerator,
			bool useSounds) : base(container, entityEngine, staticIconsNode, animIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds,null,null,"")
        {
        }

        /// <summary>
        /// True only while the free-fall portal installed by ToCollapse is active.
        /// </summary>
        public bool IsCollapse {
            get => Portal is FreeFallPortalSystemV2;
        }

        /// <summary>
        /// Replaces the regular acceleration and braking with the free-fall systems, then swaps the
        /// portal for a FreeFallPortalSystemV2.
        /// </summary>
        public void ToCollapse()
        {

            // A repeated call returns here, so systems are not registered a second time.
            if (Portal is FreeFallPortalSystemV2)
                return;

            FreeFallAccelerationSystem.Register();//Активируем физику

            FreeFallBrakingSystem.Register();

            AccelerationSystem.Unregister();

            BeforeBrakingSystem.Unregister();

            // The current portal is unregistered before it is replaced, so only one portal system
            // stays registered.
            Portal.Unregister();

            Portal = new FreeFallPortalSystemV2(EntityEngine, EntityCacheHolder, _internalConfig);

            // Gives the new portal the same update slot as the one it replaces.
            Portal.UpdateOrder = ReelsEngineSystemUpdateOrders.PortalUpdateOrder;

            Portal.Register();//Регистрируем

        }

        /// <summary>
        /// Undoes ToCollapse: restores regular acceleration and braking and installs a
        /// PortalSystemV2; it returns early if that portal type is already active.
        /// </summary>
        public void ToRespins()
        {
            if (Portal is PortalSystemV2)
                return;

            FreeFallAccelerationSystem.Unregister();

            FreeFallBrakingSystem.Unregister();

            AccelerationSystem.Register();

            BeforeBrakingSystem.Register();

            Portal.Unregister();

            Portal = new PortalSystemV2(EntityEngine, EntityCacheHolder, InternalConfig);

            Portal.UpdateOrder = ReelsEngineSystemUpdateOrders.PortalUpdateOrder;

            Portal.Register();//Регистрируем
        }

        /// <summary>
        /// Fills one symbol entity's components. line + lineOffset is wrapped into 0..lineCount-1,
        /// and that wrapped index picks the image and the enumeration index. Position and the
        /// LineIndex component use the unwrapped lineIndexPos, so a follower sits exactly one
        /// symbol height from its main symbol.
        /// </summary>
        private void SetupComponents(Entity symbol, int line, int reel,int lineIndexPos, int randomPosition,int lineOffset = 0)
        {
            Vector2D reelsOffset = InternalConfig.ReelsOffset[reel];

            int lineCount = (int)ReelConfig.LineCount;

            int lineIndex = line + lineOffset;


            if (lineIndex < 0)
            {
                lineIndex = lineCount + lineIndex;
            }
            else if(lineIndex > lineCount - 1)
            {
                lineIndex -= lineCount;
            }

            // Counts back from the grid's random position. With randomPosition 20 and lineIndex 4
            // the index is 15.
            uint enumerationIndex = (uint)(randomPosition - lineIndex - 1);

            int drawableIndex = this._iconsEnumerator.GetInitial(reel, (uint)(lineIndex));

            // Looks up the node from the pool named "icon_{drawableIndex}", which CreateEntites
            // fills before creating any entity.
            Pulse.Scene.Node iconNode = this.IconResourceProvider.GetStaticIconNodes(string.Format("icon_{0}", drawableIndex));
            symbol.AddComponent("IconNode", iconNode);

            symbol.AddComponent("DrawableIndex", drawableIndex);
            symbol.AddComponent("ReelIndex", reel);
            symbol.AddComponent("LineIndex", lineIndexPos);

            // X is rounded up to a whole pixel. Y with a symbol height of 100, lineIndexPos 2,
            // offset -1 and offsetY 10 is 110, one row above the main symbol's 210.
            symbol.AddComponent("Position", new Vector2D
            {
                X = (int)Math.Ceiling(reel * InternalConfig.SymbolSizeByReel[reel].X + reelsOffset.X),
                Y = (lineIndexPos + lineOffset) * InternalConfig.SymbolSizeByReel[reel].Y + reelsOffset.Y
            });

            symbol.AddComponent("EnumerationIndex", enumerationIndex);

            symbol.AddComponent("Visible", true);
        }

        /// <summary>
        /// Base systems are created first. The FollowSystem is then placed one slot after the
        /// movement system's update order.
        /// </summary>
        protected override void CreateSystems()
        {
            base.CreateSystems();

            FollowSystem = new FollowSystem(EntityEngine, EntityCacheHolder, InternalConfig);
            FollowSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.MovementSystemUpdateOrder + 1;
            FollowSystem.Register();
        }


        /// <summary>
        /// Takes the listed reels out of the stopped set; reels that are not in it are ignored.
        /// </summary>
        public void MarkReelsSpinned(List<int> reels) => _stoppedReels.RemoveAll(reel => reels.Contains(reel));


        /// <summary>
        /// Creates every icon pool first, then for each reel and line a main symbol plus up to two
        /// followers, and finally one entity that carries the spin-end animation array.
        /// </summary>
        protected override void CreateEntites()
        {
            var gameConfig = _container.GetService<IGameConfigProvider>().GameConfig;

            // If spun reel strips are configured, this is the shortest strip length minus 1, so
            // strips of 40 and 35 give 34. Otherwise it is ReelCount * LineCount.
            int lastReelPosition = (int)(gameConfig.StaticConfig.SpinedReels.Any() ? (uint)(gameConfig.StaticConfig.SpinedReels.Min(arg => arg.Length) - 1) : InternalConfig.ReelCount * InternalConfig.LineCount);

            // The upper bound is clamped to at least LineCount, so the two bounds never invert.
            int randomPosition = vo.Next((int)(InternalConfig.LineCount), Math.Max(lastReelPosition, (int)(InternalConfig.LineCount)));

            // The range is inclusive of MaxStaticIconId. An icon without an entry in _iconsLimits
            // gets a pool size of 5.
            for (int drawableIndex = IconModel.MinStaticIconId; drawableIndex <= IconModel.MaxStaticIconId; drawableIndex++)
            {
                if (_iconsLimits != null && _iconsLimits.ContainsKey(drawableIndex))
                    IconResourceProvider.CheckAndCreate($"icon_{drawableIndex}", _iconsLimits[drawableIndex]);
                else
                    IconResourceProvider.CheckAndCreate($"icon_{drawableIndex}", 5);
            }


            for (int reel = 0; reel < InternalConfig.ReelCount; reel++)
            {
                for (int line = 0; line < InternalConfig.LineCount; line++)
                {
                    int lineIndexPos = (int)(line - _internalConfig.AdditionalUpLines);

                    Entity symbol = new Entity(EntityEngine);

                    SetupComponents(symbol, line, reel, lineIndexPos, randomPosition , 0);

                    // Main symbols are marked false here; both followers below are marked true.
                    symbol.AddComponent("SingleSpinningIndex", false); //Off

                    symbol.Register();

                    // Cached under the shifted position, so hidden rows use negative line keys.
                    EntityCacheHolder.AddEntity(reel, lineIndexPos, asForeground: false, symbol);

                    int lineUp = lineIndexPos;

                    // Followers are created only for visible rows, 0 to LineCount-1; the check
                    // below for lineDown tests the same value.
                    if (lineUp >= 0 && lineUp < ReelConfig.LineCount)
                    {

                        Entity symbolUp = new Entity(EntityEngine);

                        // Offset -1 places this follower one row up and takes its image from the
                        // wrapped line above.
                        SetupComponents(symbolUp, line,reel, lineIndexPos, randomPosition, -1);

                        // Links the follower to its main symbol; -1 marks it as the upper one.
                        symbolUp.AddComponent("FollowIcon", symbol);

                        symbolUp.AddComponent("FollowDirection", -1);

                        symbolUp.AddComponent("StickyIcon", true);

                        symbolUp.AddComponent("SingleSpinningIndex", true);

                        symbolUp.Register();


                    }

                    int lineDown = lineIndexPos;

                    if (lineDown >= 0 && lineDown < ReelConfig.LineCount)
                    {

                        Entity symbolDown = new Entity(EntityEngine);

                        // Offset +1 places this follower one row down and takes its image from the
                        // wrapped line below.
                        SetupComponents(symbolDown, line, reel, lineIndexPos ,randomPosition, 1);

                        symbolDown.AddComponent("FollowIcon", symbol);

                        symbolDown.AddComponent("FollowDirection", 1);

                        symbolDown.AddComponent("StickyIcon", true);

                        symbolDown.AddComponent("SingleSpinningIndex", true);

                        symbolDown.Register();


                    }
                }
            }

            // The spin-end entity starts with an empty ProcessAnimation array.
            Entity spinEndCommandEntity = new Entity(EntityEngine);
            spinEndCommandEntity.AddComponent("ProcessAnimation", new SetArray<Pulse.Actions.AbstractAction>());
            spinEndCommandEntity.Register();
        }
    }
}
