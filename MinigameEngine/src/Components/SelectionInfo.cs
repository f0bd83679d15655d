/*
 * Tracks selections among button entries: the latest batch of selections, every entry selected so
 * far, and the entries still unselected.
 */
namespace MinigameEngine.Components
{
    using System.Collections.Generic;
    using System.Linq;

    public class SelectionInfo
    {
        public SelectionInfo(List<ButtonEntry> allEntries)
        {
            // Copies the list, so later changes to the caller's list do not affect these lists.
            AllEntries = new List<ButtonEntry>(allEntries);
            SelectedEntries = new List<ButtonEntry>();
            AllSelectedEntries = new List<ButtonEntry>();
            NotSelectedEntries = new List<ButtonEntry>(allEntries);
        }

        #region Properties

        public List<ButtonEntry> AllEntries { get; set; }

        public List<ButtonEntry> SelectedEntries { get; set; }

        public List<ButtonEntry> AllSelectedEntries { get; set; }

        public List<ButtonEntry> NotSelectedEntries { get; set; }

        #endregion

        #region Public methods

        public void Select(List<string> selectedIds)
        {
            // A null or empty call leaves every list unchanged, including the last batch.
            if (selectedIds == null || !selectedIds.Any())
            {
                return;
            }

            var newSelectedEntries = new List<ButtonEntry>();

            foreach (var selectedId in selectedIds)
            {
                // Ids with no matching entry are ignored.
                if (AllEntries.All(entry => entry.UniqueId != selectedId))
                {
                    continue;
                }

                // Checks only the previous batch, so an id repeated within one call, or one
                // selected two calls earlier, is added again.
                if (SelectedEntries.Any(entry => entry.UniqueId == selectedId))
                {
                    continue;
                }

                var selectedEntry = AllEntries.First(entry => entry.UniqueId == selectedId);
                AllSelectedEntries.Add(selectedEntry);
                newSelectedEntries.Add(selectedEntry);
                NotSelectedEntries.Remove(selectedEntry);
            }

            // The new batch replaces SelectedEntries, which therefore holds only the most recent
            // call's selections.
            SelectedEntries.Clear();
            SelectedEntries.AddRange(newSelectedEntries);
        }

        #endregion
    }
}
