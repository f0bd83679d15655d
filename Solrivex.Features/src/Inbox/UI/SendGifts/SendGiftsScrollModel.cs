/*
 * Selectable scroll model for gift recipients that caps selections at the remaining send
 * allowance. The cap is computed once, in the constructor. On first launch Init adjusts the
 * existing preselection to the cap. SelectAll selects unselected models in list order up to the
 * cap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Features.Common.UI.Common;
using Pulse.MVC;
using Index = Pulse.MVC.Index;

namespace Solrivex.Features.Inbox.UI.SendGifts
{
	public class SendGiftsScrollModel : SelectableItemScrollModel<SendGiftModel>
    {
        private int _maxSelectedModels;

        public SendGiftsScrollModel(IList<SendGiftModel> models, int currentSendCount, int maxSelectedModels, bool isFirstLaunch) : base(models)
        {
            // The cap is the smaller of the list size and the remaining allowance. Example: 10
            // models, max 5 and 2 already sent give a cap of 3.
            _maxSelectedModels = Math.Min(models.Count, maxSelectedModels - currentSendCount);
            if (isFirstLaunch)
            {
                Init();
            }
        }

        private void Init()
        {
            var selected = Models.Where(m => m.Selected).ToList();
            var unselected = Models.Where(m => !m.Selected).ToList();
            // A positive difference selects the first that many unselected models, but only if
            // enough exist; otherwise the first |selectCount| selected models are deselected.
            // Example: cap 3 with 5 preselected gives -2, which clears the first two.
            var selectCount = _maxSelectedModels - selected.Count;
            if (selectCount > 0)
            {
                if (unselected.Count >= selectCount)
                {
                    for (var i = 0; i < selectCount; i++)
                    {
                        unselected[i].Selected = true;
                    }
                }
            }
            else
            {
                for (var i = 0; i < Math.Abs(selectCount); i++)
                {
                    selected[i].Selected = false;
                }
            }
        }

        public override void SelectAll(bool select)
        {
            var selectCount = Models.Count(m => m.Selected);
			if (select)
            {
                // Takes the first (cap minus already selected) unselected models, never fewer than
                // zero. The cap never exceeds the model count, so enough unselected models always
                // exist for GetRange. Example: cap 3 with 1 selected selects 2 more.
                var unselected = Models.Where(m => !m.Selected).ToList().GetRange(0, Math.Max(0, _maxSelectedModels - selectCount));
				foreach (var model  in unselected)
                {
                    model.Selected = true;
                }
            }
            else
            {
                foreach (var model in Models)
                {
                    model.Selected = false;
                }
            }
            // Reports the whole range, from row 0 to the last row and column, as changed.
            OnDataChanged(new Index(this, 0, 0), new Index(this, RowsCount - 1, ColumnsCount - 1), 0);
        }
    }
}
