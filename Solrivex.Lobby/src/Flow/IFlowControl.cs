using Solrivex.Common.Flows;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.Lobby.Flow
{
    /// <summary>
    /// Объект, который управляется флоу
    /// </summary>
    public interface IFlowControl
    {
        /// <summary>
        /// Объект, на котором можно уснуть, чтобы пережидать флоу.
        /// </summary>
        Task<FlowContext> FlowAwaiter { get; }

        /// <summary>
        /// Текущий обрабатываемый action
        /// </summary>
        IFlowAction CurrentAction { get; }

        /// <summary>
        /// Активный флоу или нет
        /// </summary>
        bool IsActive { get; }

        /// <summary>
        /// Описание флоу
        /// </summary>
        FlowDescription Flow { get; }

        /// <summary>
        /// Вставленные в процессе выполнения флоу
        /// </summary>
        List<FlowDescription> Inserted { get; }

        /// <summary>
        /// Принудительно прерывает флоу
        /// </summary>
        Task BreakFlow();

        /// <summary>
        /// Вставить флоу поверх текущего
        /// </summary>
        /// <param name="flowDescription"></param>
        /// <returns></returns>
        bool InsertFlow(FlowDescription flowDescription);
    }
}
