using System;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    /// <summary>
    /// The duplicate shop, where duplicate cards are spent on prizes. BalanceChanged runs after
    /// each prize taken, so the caller can update what shows the balance.
    /// </summary>
    public class AlbumV6DuplicateShopOperation : PopupOperation<AlbumV6DuplicateShopController, AlbumV6DuplicateShopView, VoidType>
    {
        public Action BalanceChanged { get; }

        public AlbumV6DuplicateShopOperation(Action balanceChanged, IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            BalanceChanged = balanceChanged;
        }

        public override bool HandleBackKey()
        {
            Controller?.Close();
            return true;
        }
    }
}
