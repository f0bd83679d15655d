/*
 * Builds the table that ties each HotReels view base class to a zip archive under
 * Features/HotReels and to a scene name inside that archive. GetViewInfos creates a fresh list and
 * fresh entries on every call, so a caller that changes the result does not affect later calls.
 * The panel and the lobby banner each come from their own archive. Every popup view, from the
 * prize variants to the info, end-of-promotion and round-complete screens, shares
 * HotReelsPopups.zip and differs only by scene name.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.HotReels.UI;
using Solrivex.FeaturePlugins.HotReels.BaseViews;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.HotReels.BaseViews
{
    /// <summary>
    /// Maps each generated view base type to the archive and scene it is loaded from; every entry
    /// allows only the aspect-free (Undefined) scene.
    /// </summary>
    public class ViewInfoProvider : IViewInfoProvider
    {
        /// <summary>
        /// The returned list keeps the order of the Add calls. A view type that is not added here
        /// gets no archive or scene mapping from this provider.
        /// </summary>
        public IList<Tuple<Type, ViewInfo>> GetViewInfos()
        {
            var result = new List<Tuple<Type, ViewInfo>>();

            // The panel uses the scene "scene" in HotReels_panel.zip, and the lobby banner uses
            // "sceneBanner" in HotReelsInLobby.zip.
            result.Add(new Tuple<Type, ViewInfo>(typeof(HotReels_panelViewBase), new ViewInfo("Features/HotReels/HotReels_panel.zip", "scene", new[] { AspectType.Undefined })));
            result.Add(new Tuple<Type, ViewInfo>(typeof(HotReelsInLobbyBannerViewBase), new ViewInfo("Features/HotReels/HotReelsInLobby.zip", "sceneBanner", new[] { AspectType.Undefined })));

            // From here on every entry uses HotReelsPopups.zip. The scene name is what tells the
            // entries apart, and it mostly repeats the type-name part between HotReelsPopups and
            // ViewBase, e.g. HotReelsPopupsfree_spinsViewBase maps to "free_spins".
            result.Add(new Tuple<Type, ViewInfo>(typeof(HotReelsPopupsalbum_hl_packsViewBase), new ViewInfo("Features/HotReels/HotReelsPopups.zip", "album_hl_packs", new[] { AspectType.Undefined })));
            result.Add(new Tuple<Type, ViewInfo>(typeof(HotReelsPopupsbuzzer_booster_configViewBase), new ViewInfo("Features/HotReels/HotReelsPopups.zip", "buzzer_booster_config", new[] { AspectType.Undefined })));
            result.Add(new Tuple<Type, ViewInfo>(typeof(HotReelsPopupscash_in_vegas_chipsViewBase), new ViewInfo("Features/HotReels/HotReelsPopups.zip", "cash_in_vegas_chips", new[] { AspectType.Undefined })));
            result.Add(new Tuple<Type, ViewInfo>(typeof(HotReelsPopupschoose_free_spinViewBase), new ViewInfo("Features/HotReels/HotReelsPopups.zip", "choose_free_spin", new[] { AspectType.Undefined })));
            result.Add(new Tuple<Type, ViewInfo>(typeof(HotReelsPopupscontest_boosterViewBase), new ViewInfo("Features/HotReels/HotReelsPopups.zip", "contest_booster", new[] { AspectType.Undefined })));
            result.Add(new Tuple<Type, ViewInfo>(typeof(HotReelsPopupsexperience_boosterViewBase), new ViewInfo("Features/HotReels/HotReelsPopups.zip", "experience_booster", new[] { AspectType.Undefined })));
            result.Add(new Tuple<Type, ViewInfo>(typeof(HotReelsPopupsfree_spinsViewBase), new ViewInfo("Features/HotReels/HotReelsPopups.zip", "free_spins", new[] { AspectType.Undefined })));
            result.Add(new Tuple<Type, ViewInfo>(typeof(HotReelsPopupsvaldaria_drawsViewBase), new ViewInfo("Features/HotReels/HotReelsPopups.zip", "valdaria_draws", new[] { AspectType.Undefined })));
            result.Add(new Tuple<Type, ViewInfo>(typeof(HotReelsPopupsmachine_free_spinsViewBase), new ViewInfo("Features/HotReels/HotReelsPopups.zip", "machine_free_spins", new[] { AspectType.Undefined })));
            // The two machine_free_spins_* sub-views are separate scenes from
            // "machine_free_spins", so each needs its own row.
            result.Add(new Tuple<Type, ViewInfo>(typeof(HotReelsPopupsmachine_free_spins_wheelSymbolNumberViewBase), new ViewInfo("Features/HotReels/HotReelsPopups.zip", "machine_free_spins_wheelSymbolNumber", new[] { AspectType.Undefined })));
            result.Add(new Tuple<Type, ViewInfo>(typeof(HotReelsPopupsmachine_free_spins_wildScatterAmountViewBase), new ViewInfo("Features/HotReels/HotReelsPopups.zip", "machine_free_spins_wildScatterAmount", new[] { AspectType.Undefined })));
            // This entry and the next two break the suffix pattern: EndCrm, Info and RoundComplete
            // map to scenes prefixed with "scene", e.g. HotReelsPopupsInfoViewBase maps to
            // "sceneInfo". A new entry's scene name therefore cannot always be derived from its
            // type name.
            result.Add(new Tuple<Type, ViewInfo>(typeof(HotReelsPopupsEndCrmViewBase), new ViewInfo("Features/HotReels/HotReelsPopups.zip", "sceneEndCrm", new[] { AspectType.Undefined })));
            result.Add(new Tuple<Type, ViewInfo>(typeof(HotReelsPopupsInfoViewBase), new ViewInfo("Features/HotReels/HotReelsPopups.zip", "sceneInfo", new[] { AspectType.Undefined })));
            result.Add(new Tuple<Type, ViewInfo>(typeof(HotReelsPopupsRoundCompleteViewBase), new ViewInfo("Features/HotReels/HotReelsPopups.zip", "sceneRoundComplete", new[] { AspectType.Undefined })));
            result.Add(new Tuple<Type, ViewInfo>(typeof(HotReelsPopupsturbo_wins_booster_configViewBase), new ViewInfo("Features/HotReels/HotReelsPopups.zip", "turbo_wins_booster_config", new[] { AspectType.Undefined })));
            result.Add(new Tuple<Type, ViewInfo>(typeof(HotReelsPopupswinter_hl_chipsViewBase), new ViewInfo("Features/HotReels/HotReelsPopups.zip", "winter_hl_chips", new[] { AspectType.Undefined })));

            return result;
        }
    }
}
