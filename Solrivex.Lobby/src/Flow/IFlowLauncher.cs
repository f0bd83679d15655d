using Solrivex.Common.Flows;

namespace Solrivex.Lobby.Flow
{
    /// <summary>
    /// Обработчик флоу
    /// </summary>
    public interface IFlowLauncher
    {
        /// <summary>
        /// Запускает флоу
        /// </summary>
        IFlowControl BeginFlow(FlowDescription flow, LobbyExecutionEnvironment environment);
    }
}
