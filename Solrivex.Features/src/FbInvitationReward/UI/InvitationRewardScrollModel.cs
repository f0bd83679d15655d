/*
 * Lays joined-friend models out as a single row for scrolling, with one column per model.
 */
using System.Collections.Generic;
using Solrivex.Features.Common.UI.Common;
using Pulse.MVC;

namespace Solrivex.Features.FbInvitationReward.UI
{
    public class InvitationRewardScrollModel : UpdatableScrollModelBase< JoinedFriendModel >
    {
        public InvitationRewardScrollModel( List<JoinedFriendModel> models ) : base( models )
        {
        }

        public override int RowsCount
        {
            get { return 1; }
        }

        public override int ColumnsCount
        {
            get { return Models.Count; }
        }

        /// <summary>
        /// The column is the model position both ways: with three models the grid is 1 by 3, and
        /// GetIndex(2) gives row 0, column 2, which maps back to 2.
        /// </summary>
        public override int GetModelIndex( Index index )
        {
            return index.Column;
        }

        public override Index GetIndex( int i )
        {
            return new Index( this, 0, i );
        }
    }
}
