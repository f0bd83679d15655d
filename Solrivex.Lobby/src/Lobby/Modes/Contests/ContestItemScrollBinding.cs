/*
 * Links the scroll list to contest rows. ContestItemModel data maps to the ContestItemView item
 * type, views of that type come from the injected creator, and each view receives its model
 * through SetData. Any other data type maps to null.
 */
using System;
using Solrivex.Common.Scroll;
using Pulse.MVC;
using Index = Pulse.MVC.Index;

namespace Solrivex.Lobby.Lobby.Modes.Contests
{
    public class ContestItemScrollBinding : DataViewBinding
    {
        private readonly IChildViewCreator<ContestItemView> _childProvider;

        public ContestItemScrollBinding(IChildViewCreator<ContestItemView> childProvider) 
        {
            _childProvider = childProvider;
        }

        protected override Type DataTypeToItemType(Type type, Index index) 
        {
            return type == typeof(ContestItemModel) ? typeof(ContestItemView) : null;
        }

        protected override IScrollItem CreateItemByType(Type type)
        {
            return type == typeof(ContestItemView) ? _childProvider.GetChildView() : null;
        }

        protected override void SetDataInternal(IScrollItem so, Index index, object data, int role)
        {
            // Items that are not IScrollItem<ContestItemModel> are skipped. For items that are,
            // the direct cast throws if the data is another type.
            var view = so as IScrollItem<ContestItemModel>;
            if (view != null)
                view.SetData((ContestItemModel)data);
        }
    }
}
