/*
 * Extends the generic popup resource loader for compensations with CompensationView as the view
 * type, adding an awaitable download, asynchronous views for compensations, rewards, bundle items
 * and inbox entries, and a multi-template check.
 */
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Features.Common;
using Solrivex.Features.Compensations.UI;
using Pulse.Scene;
using System.Threading.Tasks;

namespace Solrivex.Features.Compensations.Services
{
    public interface ICompensationResourceLoader : IPopupResourceLoader<SimpleCompensationDTO, CompensationView>
	{
		Task DownloadResource(SimpleCompensationDTO popupInfo);
		Task<Node> GetView(SimpleCompensationDTO compensationGift);
		Task<Node> GetView(UserRewardDTO reward);
		Task<Node> GetBundleItemView(SimpleCompensationDTO compensation, CompensationGiftDTO compensationGift);
		Task<Node> GetInboxView(SimpleCompensationDTO compensationGift);
		bool ShouldUseMultiTemplate(SimpleCompensationDTO compensationGift);
	}
}
