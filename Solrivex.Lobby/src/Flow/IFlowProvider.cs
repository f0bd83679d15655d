using Solrivex.Common.Flows;

namespace Solrivex.Lobby.Flow
{
    /// <summary>
    /// Получает флоу для разных контекстов нашего приложения
    /// </summary>
    public interface IFlowProvider
    {
        /// <summary>
        /// Отдает флоу для указанного источника и имени
        /// </summary>
        FlowDescription GetFlow(FlowSource source, FlowName flowName);
    }
}
