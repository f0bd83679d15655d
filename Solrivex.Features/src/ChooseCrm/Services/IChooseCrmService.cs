using System;
using System.Threading.Tasks;
using Solrivex.Network.Api.ChooseCRM.Dto;

namespace Solrivex.Features.ChooseCrm.Services
{
    /// <summary>
    /// Gets the campaigns the player can pick from and sends the choice.
    /// </summary>
    public interface IChooseCrmService
    {
        bool Enabled { get; }

        /// <summary>
        /// Запрашиваем доступные CRM компании
        /// </summary>
        /// <returns></returns>
        Task Refresh();

        /// <summary>
        /// Текущее состояние выбора CRM компании
        /// </summary>
        ChooseCRMStateDTO State { get; }

        /// <summary>
        /// choice is one of the options in State.
        /// </summary>
        Task Decide(string choice);

        /// <summary>
        /// Время окончания акции
        /// </summary>
        TimeSpan TimeToEnd { get; }

    }
}
