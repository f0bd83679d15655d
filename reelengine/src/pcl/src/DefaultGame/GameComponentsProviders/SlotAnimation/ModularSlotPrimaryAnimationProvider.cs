/*
 * Extends the primary slot animation so every game module adds its own actions alongside the main
 * slot's. Each Build override asks every module's primary-actions component for the matching
 * action, appends the main provider's action last, and runs them all together in a ParallelAction.
 * The list of module components is resolved once, on first use, and reused by every later build.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;

namespace reelengine.pcl.src.DefaultGame.GameComponentsProviders.SlotAnimation
{
    public class ModularSlotPrimaryAnimationProvider : SlotPrimaryAnimationProvider
    {
        /// <summary>
        /// Cached module providers; stays null until PrimaryModuleActionsProvider is first read.
        /// </summary>
        private List<ISlotPrimaryActionsProvider> _primaryModuleActionsProvider;
        protected List<ISlotPrimaryActionsProvider> PrimaryModuleActionsProvider
        {
            get
            {
                if (_primaryModuleActionsProvider == null)
                {
                    // Resolved at the first read, so modules registered after that point are not
                    // picked up. The list keeps the order of the registered modules, one entry per
                    // module.
                    _primaryModuleActionsProvider = Container.GetService<List<ISlotGameModule>>().Select(m => m.GetComponent<ISlotPrimaryActionsProvider>()).ToList();
                }

                return _primaryModuleActionsProvider;
            }
        }

        public ModularSlotPrimaryAnimationProvider(ServiceContainer c)
            : base(c)
        {
        }

        protected override AbstractAction BuildStartSlotAction()
        {
            // Module actions come first and the main provider's action last; all of them start
            // together.
            var moduleActions = PrimaryModuleActionsProvider.Select(m => m.GetStartSlotAction()).ToList();
            moduleActions.Add(PrimarySlotActionsProvider.GetStartSlotAction());
            return new ParallelAction(moduleActions);
        }

        protected override AbstractAction BuildStopSlotAction()
        {
            var moduleActions = PrimaryModuleActionsProvider.Select(m => m.GetStopSlotAction()).ToList();
            moduleActions.Add(PrimarySlotActionsProvider.GetStopSlotAction());
            return new ParallelAction(moduleActions);
        }

        protected override AbstractAction BuildImmediatelyStopSlotAction()
        {
            var moduleActions = PrimaryModuleActionsProvider.Select(m => m.GetImmediatelyStopSlotAction()).ToList();
            moduleActions.Add(PrimarySlotActionsProvider.GetImmediatelyStopSlotAction());
            return new ParallelAction(moduleActions);

        }

        protected override AbstractAction BuildWinLinesAction()
        {
            var moduleActions = PrimaryModuleActionsProvider.Select(m => m.GetWinLinesAction()).ToList();
            moduleActions.Add(PrimarySlotActionsProvider.GetWinLinesAction());
            return new ParallelAction(moduleActions);
        }

        protected override AbstractAction BuildShortWinLinesAction()
        {
            var moduleActions = PrimaryModuleActionsProvider.Select(m => m.GetShortWinLinesAction()).ToList();
            moduleActions.Add(PrimarySlotActionsProvider.GetShortWinLinesAction());
            return new ParallelAction(moduleActions);
        }

        /// <summary>
        /// Same combining pattern for the respin display: each module shows its own respin wins
        /// while the main slot shows its own.
        /// </summary>
        protected override AbstractAction BuildRespinWinLinesAction()
        {
            var moduleActions = PrimaryModuleActionsProvider.Select(m => m.GetRespinWinLinesAction()).ToList();
            moduleActions.Add(PrimarySlotActionsProvider.GetRespinWinLinesAction());
            return new ParallelAction(moduleActions);
        }

        protected override AbstractAction BuildSpecialWinLinesAction()
        {
            var moduleActions = PrimaryModuleActionsProvider.Select(m => m.GetSpecialWinLinesAction()).ToList();
            moduleActions.Add(PrimarySlotActionsProvider.GetSpecialWinLinesAction());
            return new ParallelAction(moduleActions);
        }

    }
}
