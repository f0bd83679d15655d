/*
 * Runs one feature's init operation after a level-up and then shows that feature's slot-panel
 * toast. LevelMapFeatureRefreshAction creates this action and passes in the notification task it
 * reads from its flow parameters.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.FeatureSystem;

namespace Solrivex.FeaturePlugins.LevelMap.Actions
{
    public class InitFeatureOnLevelUpAction : IFlowAction
    {
        private readonly IFeature _feature;
        private readonly Task _notificationTask;

        public InitFeatureOnLevelUpAction(IFeature feature, Task notificationTask)
        {
            _feature = feature;
            _notificationTask = notificationTask;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            if (_feature.InitOperationType != null)
            {
                await environment.Context.StartOperationByType(_feature.InitOperationType);
            }

            var slotPanel = environment.Context.ControllerRegistry.GetActiveControllers().OfType<ISlotPanel>()
                .FirstOrDefault(panel => panel.FeatureName == _feature.Name);

            // The toast waits for the notification task, so it comes after that notification. If
            // no active slot panel has a matching FeatureName, the task is never awaited and no
            // toast is shown.
            if (slotPanel != null)
            {
                await _notificationTask;
                slotPanel.FeatureOpenToast();
            }
        }
    }
}
