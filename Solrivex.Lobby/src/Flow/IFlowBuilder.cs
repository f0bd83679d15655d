using Solrivex.Common.Flows;

namespace Solrivex.Lobby.Flow
{
    /// <summary>
    /// Создает описание для флоу.
    /// </summary>
    public interface IFlowBuilder
    {
        /// <summary>
        /// Флоу для команд.
        /// </summary>
        FlowDescription GetCommandFlow();

        /// <summary>
        /// Флоу для логина.
        /// </summary>
        FlowDescription GetLoginFlow();

        /// <summary>
        /// Флоу для перелогина.
        /// </summary>
        FlowDescription GetReloginFlow(bool userChanged);

        /// <summary>
        /// Флоу для возврата в лобби.
        /// </summary>
        FlowDescription GetBackToLobbyFlow();

        /// <summary>
        /// Флоу для быстрого восстановления.
        /// </summary>
        FlowDescription GetFastRestoreFlow();

        /// <summary>
        /// Флоу для синхронного восстановления.
        /// </summary>
        FlowDescription GetSyncRestoreFlow();

        /// <summary>
        /// Флоу для настроек.
        /// </summary>
        FlowDescription GetSettingsFlow();

        /// <summary>
        /// Флоу для призового окна.
        /// </summary>
        FlowDescription GetContestRewardFlow(long contestId);

        /// <summary>
        /// Флоу для призового окна со списком конкурсов.
        /// </summary>
        FlowDescription GetContestsRewardFlow();

        /// <summary>
        /// Флоу для обработки ссылок при рестоуре.
        /// </summary>
        FlowDescription GetProcessLinksOnRestoreFlow();

        /// <summary>
        /// Флоу для рестарта при рестоуре.
        /// </summary>
        FlowDescription GetRestartOnRestoreFlow();

        /// <summary>
        /// Флоу для рестарта.
        /// </summary>
        FlowDescription GetRestartGameFlow(string machineId);

        /// <summary>
        /// Флоу для закрытия страницы оплаты.
        /// </summary>
        FlowDescription GetPaymentPageCloseFlow();
    }
}
