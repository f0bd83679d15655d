/*
 * Builds the win presentation for a ways-based game. Update first lets the base class run. It then
 * builds a short sequence that leaves TopLayerIcon only on winning icons during
 * ShortNWaysLinesAction, strips that flag afterwards and then pauses. The full win action plays
 * this short sequence and then NWaysLinesAction, while SpecialNWaysAction is stored separately as
 * the special line action. Entity filtering depends on the reel engine resolved in the constructor
 * and on the component names ReelIndex, LineIndex and TopLayerIcon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game110
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Line action provider for game 110.
    /// Do NWays line action.
    /// </summary>
    public class Game110NWaysLineActionProvider: ComplexWinLIneActionProviderBase
    {
        #region Fields

        /// <summary>
        /// Concrete reel engine whose entity store holds the icon entities that Update reads and
        /// changes.
        /// </summary>
        protected readonly ReelsEngine ReelEngine;

        #endregion Fields

        #region Constructors

        public Game110NWaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true) : base(container, repeatWinLineSound)
        {
            // The explicit cast throws if the registered game engine is not a ReelsEngine, so
            // construction fails at once rather than during a win.
            ReelEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
        }

        #endregion Constructors

        #region Public Methods

        public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels,
            IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            // Runs the base update before the actions built below replace WinLineAction,
            // ShortWinLineAction and SpecialLineAction.
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);

            var shortLineAction = new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    // Iterates a list copy of the entity array, so removing components inside the
                    // loop works on a fixed set of entities.
                    var entities = ReelEngine.EntityEngine.GetAllEntities().Array.ToList();
                    foreach (var e in entities)
                    {
                        if (e.HasComponent<int>(ReelEngine.EntityEngine.GetComponentIndex("ReelIndex")) &&
                           e.HasComponent<int>(ReelEngine.EntityEngine.GetComponentIndex("LineIndex")))
                        {
                            var reelIndex = e.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("ReelIndex"));
                            var lineIndex = e.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("LineIndex"));
                            // An entity counts as winning when its reel/line position appears in
                            // any win line's IconsIndexes. Entities at other positions lose
                            // TopLayerIcon before the short animation.
                            var position = ReelEngine.GetPosition(reelIndex, lineIndex);
                            if (!winLines.Any(l => l.IconsIndexes.Contains(position)))
                            {
                                e.RemoveComponent("TopLayerIcon");
                            }
                        }
                    }
                }),
                new ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig),
                new FuncIntervalAction(() =>
                {
                    // After the short animation, every entity still carrying a bool TopLayerIcon
                    // has it removed, winners included.
                    var entities = ReelEngine.EntityEngine.GetAllEntities().Array.ToList();
                    foreach (var e in entities)
                    {
                        if (e.HasComponent<bool>(ReelEngine.EntityEngine.GetComponentIndex("TopLayerIcon")))
                        {
                            e.RemoveComponent("TopLayerIcon");
                        }
                    }
                }),


                new EmptyIntervalAction(100)
                );
            // _repeatWinLineSound holds the value passed to the constructor's repeatWinLineSound
            // argument.
            var regularLineAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
            // The "anim" argument is handed to the special ways action as given.
            var specialNWaysAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");
            // The same shortLineAction instance serves both as the start of WinLineAction and as
            // ShortWinLineAction, so the full presentation always begins with the short pass.
            WinLineAction = new SequenceAction(shortLineAction, regularLineAction);
            ShortWinLineAction = shortLineAction;
            SpecialLineAction = specialNWaysAction;
        }

        #endregion Public Methods
    }
}
