/*
 * Builds one IInBoxItemViewController from an item view, the InboxPopupController, and two Type
 * values, one for the feature and one for the operation.
 */
using System;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;

namespace Solrivex.Features.InboxReward
{
    public interface IInboxRewardControllerCreator
    {
        IInBoxItemViewController CreateInBoxItemViewController(IInBoxItemView itemView, InboxPopupController inboxController,
            Type featureType, Type operationType);
    }
}
