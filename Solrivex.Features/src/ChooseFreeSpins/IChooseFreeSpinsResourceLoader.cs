using System.Threading.Tasks;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Scene;

namespace Solrivex.Features.ChooseFreeSpins
{
    /// <summary>
    /// Загружает ресурсы для выбора машины >ChooseFreeSpinsView< кампании компенсации
    /// </summary>
    public interface IChooseFreeSpinsResourceLoader : IPopupResourceLoader<SimpleCompensationDTO, ChooseFreeSpinsView>
    {
        /// <summary>
        /// Возвращает модель для представления компенсации в>ChooseFreeSpinsView<
        /// </summary>
        /// <param name="gift">Компенсация из которой нужно получить модель</param>
        Task<ChooseFreeSpinsView> GetCompensationChooseFreeSpinsView(SimpleCompensationDTO gift);

        /// <summary>
        /// Возвращает кнопку "играть фриспины"
        /// </summary>
        /// <param name="compensation">Компенсация из которой происходит загрузка</param>
        Task<Node> GetFreeSpinsPlayButton(SimpleCompensationDTO compensation);
    }
}
