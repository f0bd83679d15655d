/*
 * Builds a reel grid where each reel has its own number of rows and its own symbol size.
 * CreateEntites takes the row counts from the current response's "Sizes" group, or picks random
 * counts. It pushes those counts to the Megaways config provider and rescales existing entity
 * positions through UpdateReelsConfigInMegaways. Then it loads no-win strips matching each reel's
 * height into the enumerator and creates the icon entities with per-reel symbol sizes.
 * UpdateReelsConfigInMegaways can be called again later to swap in a new reels config and pass the
 * rebuilt internal config to three of the systems.
 */
using System;
using Pulse;
using System.Collections.Generic;
using System.Linq;
using Pulse.Actions;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.EntitySystems;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using ReelEngine.GameConfig;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace ReelEngine.GameComponents
{
    public class MultiSceneReelsEngineMegaways : MultiSceneReelsEngineV2
    {
        
        #region Private Fields
        
        /// <summary>
        /// A lazily filled provider reference held by this class itself, resolved through the same
        /// `as` cast and null retry as in MultiSceneReelsEngine.
        /// </summary>
        private IMultiSceneIconResourceProvider _iconResourceProvider;
        /// <summary>
        /// Supplies the random reel heights and the starting enumeration index in CreateEntites.
        /// </summary>
        private readonly Random _random = new Random();
        protected Index _iconNodeIndex;
        protected Index _drawIndex;
        /// <summary>
        /// Row counts per reel chosen when the entities were created, left public for other code to
        /// read.
        /// </summary>
        public int[] InitialLinesInReel;
        #endregion
        

        protected IMultiSceneIconResourceProvider IconResourceProvider
        {
            get
            {
                if (_iconResourceProvider == null)
                {
                    _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
                }

                return _iconResourceProvider;
            }
        }

        public MultiSceneReelsEngineMegaways(ServiceContainer container,
            Engine entityEngine,
            IIconsNode staticIconsNode,
            IIconsNode animIconsNode,
            IIconModel iconModel,
            IReelsConfig reelsConfig,
            IIconEnumerator iconsEnumerator, 
            bool useSounds,
            Dictionary<int, int> iconsLimits = null,
            List<int> animatedIcons = null,
            string animName = "") : base(container, entityEngine, staticIconsNode, animIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds, iconsLimits, animatedIcons, animName)
        {
            _iconNodeIndex = EntityEngine.GetComponentIndex("IconNode");
            _drawIndex = EntityEngine.GetComponentIndex("DrawableIndex");
        }
        
        
        protected override InternalReelsConfig CreateInternalReelsConfig(IReelsConfig config)
        {
            // The internal config is the Megaways variant, so per-reel values such as
            // SymbolSizeByReel are available to the systems.
            return new InternalReelsConfigMegaways(config);
        }
        
        public virtual void UpdateReelsConfigInMegaways(IReelsConfig config, int[] linesInReel, List<string> ignoredFilters)
        {
            var filter = EntityEngine.GetFilterByIndex(EntityEngine.GetComponentIndex("Position"));
            // An entity is kept when it lacks at least one of the named components. With the
            // single name passed from CreateEntites, that means entities without the
            // StikyMovingWildMarker component.
            var iconReelsRaw = EntityEngine.GetEntities(filter).Array.Where(e => ignoredFilters.Any(f => !e.HasComponent<bool>(EntityEngine.GetComponentIndex(f))));
            var iconReels = iconReelsRaw.ToList();
            foreach (var ent in iconReels)
            {
                var pos = ent.Get<Vector2D>(EntityEngine.GetComponentIndex("Position"));
                var reel = ent.Get<int>(EntityEngine.GetComponentIndex("ReelIndex"));

                // Y is rescaled only when the old row count, round(SlotSize.Y / symbol height),
                // differs from the new count. For example, a slot height of 600 with symbols 150
                // high gives 4 rows. Changing to 6 lines of 100 moves Y = 300 to 300 / 150 * 100 =
                // 200, so the icon stays on row 2.
                if (Math.Abs(Math.Round(_reelsConfig.SlotSize.Y / _reelsConfig.SymbolSizeByReel[reel].Y) - linesInReel[reel]) != 0)
                    pos = new Vector2D(pos.X, (float)(pos.Y / _reelsConfig.SymbolSizeByReel[reel].Y * config.SymbolSizeByReel[reel].Y));
                        
                // The position is written back even when it did not change.
                ent.Set(EntityEngine.GetComponentIndex("Position"), pos);
            }

            // The old _reelsConfig must be replaced only after the rescale above, because the
            // rescale divides by the old symbol sizes.
            _reelsConfig = config;
            _internalConfig = new InternalReelsConfigMegaways(_reelsConfig);
            // Only these three systems get the rebuilt internal config here.
            BeforeBrakingSystem.UpdateConfig(_internalConfig);
            Portal.UpdateConfig(_internalConfig);
            CheckIcon.UpdateConfig(_internalConfig);
        }
        
        protected override void CreateEntites()
        {
            // The provider must be a MegawaysReelsConfigProvider; otherwise the `as` cast gives
            // null and the UpdateConfig call below cannot run.
            var megawaysReelsConfig = _container.GetService<IReelsConfigProvider>() as MegawaysReelsConfigProvider ;
            
            var reelsConfig = new int[(int)ReelConfig.ReelCount];
            InitialLinesInReel = new int[(int)ReelConfig.ReelCount];
            SpecialSymbolGroup sizesGroup = null;
            // The first "Sizes" group in the current response, if one exists, decides the height
            // of each reel it has a position for.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && 
                    _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Sizes"))
            {
                sizesGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Sizes");
            }
            
            for (var i = 0; i < ReelConfig.ReelCount; i++)
            {
                if (sizesGroup != null && sizesGroup.Positions.Count > i )
                {
                    reelsConfig[i] = InitialLinesInReel[i] = sizesGroup.Positions[i].Value;
                }
                else
                {
                    // Reels not covered by the Sizes group get a random height; Random.Next(3, 7)
                    // returns 3 to 6 rows.
                    reelsConfig[i] = InitialLinesInReel[i] = _random.Next(3, 7);
                }
            }
            megawaysReelsConfig.UpdateConfig(reelsConfig, 0);
            
            UpdateReelsConfigInMegaways(megawaysReelsConfig.ReelsConfig, reelsConfig, new List<string>() { "StikyMovingWildMarker" });
            
            
            
            var config = _container.GetService<IGameConfigProvider>().GameConfig;
            int indexOfFirst = (int)(config.StaticConfig.SpinedReels.Any() ? (uint)(config.StaticConfig.SpinedReels.Min(arg => arg.Length) - 1) : InternalConfig.ReelCount * InternalConfig.LineCount);
            // Random.Next excludes its upper bound. With LineCount 7 and indexOfFirst 24, maxIndex
            // falls between 7 and 23, and it equals LineCount when both bounds are equal.
            int maxIndex = _random.Next((int)InternalConfig.LineCount, Math.Max(indexOfFirst, (int)InternalConfig.LineCount));

            for (int iconPrototype = IconModel.MinStaticIconId; iconPrototype <= IconModel.MaxStaticIconId; iconPrototype++)
            {
                if (_iconsLimits != null && _iconsLimits.ContainsKey(iconPrototype))
                {
                    IconResourceProvider.CheckAndCreate("icon_" + iconPrototype, _iconsLimits[iconPrototype]);
                }
                else
                {
                    IconResourceProvider.CheckAndCreate("icon_" + iconPrototype, 5);
                }
            }
            
            
            int[][] array = new int[(int)ReelConfig.ReelCount][];
            for (int i = 0; i < InternalConfig.ReelCount; i++)
            {
                // Each reel takes its own strip from the no-win set that matches its height. For
                // example, reel 2 with 5 rows uses "staticConfig5" and entry [2] from it.
                var configReels = config.GetFakeNoWinReels("staticConfig" + reelsConfig[i]);

                array[i] = configReels[i];
            }
            
            // The same strips are set as both the initial and the spun reels, so the first screen
            // and the first spin draw from matching data.
            _iconsEnumerator.SetInitialReels(array);
            _iconsEnumerator.SetSpinedReels(array);
            
            for (int reelIndex = 0; reelIndex < InternalConfig.ReelCount; reelIndex++)
            {
                var offset = InternalConfig.ReelsOffset[reelIndex];
                for (int rowIndex = 0; rowIndex < InternalConfig.LineCount; rowIndex++)
                {
                    Entity icon = new Entity(EntityEngine);
                    int lineIndex = (int)(rowIndex - _internalConfig.AdditionalUpLines);
                    // Both X and Y use this reel's own symbol size, so columns can have different
                    // widths and heights.
                    icon.AddComponent("Position",
                        new Vector2D((float)Math.Ceiling(reelIndex * InternalConfig.SymbolSizeByReel[reelIndex].X + offset.X),
                            lineIndex * InternalConfig.SymbolSizeByReel[reelIndex].Y + offset.Y));
                    uint enumerationIndex = (uint)(maxIndex - rowIndex - 1);
                    var index = IconsEnumerator.GetInitial(reelIndex, (uint)rowIndex);
                    var icnNode = IconResourceProvider.GetStaticIconNodes("icon_" + index);
                    icon.AddComponent("IconNode", icnNode);
                    icon.AddComponent("DrawableIndex", index);
                    icon.AddComponent("ReelIndex", reelIndex);
                    icon.AddComponent("LineIndex", lineIndex);
                    icon.AddComponent("EnumerationIndex", enumerationIndex);
                    icon.AddComponent("Visible", true);
                    icon.AddComponent("SingleSpinningIndex", false);
                    icon.Register();
                    EntityCacheHolder.AddEntity(reelIndex, lineIndex, false, icon);
                    
                }
            }

            // As in the base engine, one separate entity holds the ProcessAnimation action set.
            var processAnimationEntity = new Entity(EntityEngine);
            processAnimationEntity.AddComponent("ProcessAnimation", new SetArray<AbstractAction>());
            processAnimationEntity.Register();
        }

    }
}
