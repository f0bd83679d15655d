/*
 * Analytics event for the start of applying a patch, named "start_apply", that adds the feature's
 * description as the subfeature.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Common
{
    public class StartApplyPatch : BasePatchEvent
    {
        private readonly ApplyPatchFeature _feature;

        public StartApplyPatch(string patchName, ApplyPatchFeature feature) :
            base(patchName, "start_apply")
        {
            _feature = feature;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.Subfeature = _feature.GetDescription();
        }
    }
}
