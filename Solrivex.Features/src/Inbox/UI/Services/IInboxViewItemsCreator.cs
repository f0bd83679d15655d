/*
 * Builds the inbox item views asynchronously. The FlowActionDescription argument is optional and
 * defaults to null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Inapps.UI;

namespace Solrivex.Features.Inbox.UI.Services
{
    public interface IInboxViewItemsCreator
    {
        Task<List<IInBoxItemView>> CreateInboxViewItems(FlowActionDescription actionDescription = null);
    }
}
