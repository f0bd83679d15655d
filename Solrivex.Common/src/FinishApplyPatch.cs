/*
 * Analytics event for the end of applying a patch, carrying the outcome value, the feature as
 * subfeature and optional extra parameters, all turned into model fields when the model is filled.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Common
{
    public class FinishApplyPatch : BasePatchEvent
    {
        private ApplyPatchValue _eventValue;
        private ApplyPatchFeature _feature;
        private string _additionals;

        public FinishApplyPatch(string patchName, ApplyPatchValue eventValue, ApplyPatchFeature feature) :
            base(patchName, "finish_apply")
        {
            _eventValue = eventValue;
            _feature = feature;
        }
        
        /// <summary>
        /// Returns the same instance so it can be chained after the constructor; if it is never
        /// called, AdditionalParams is filled with null.
        /// </summary>
        public FinishApplyPatch WithAdditional(string additional)
        {
            _additionals = additional;
            return this;
        }
        
        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventValue = _eventValue.GetDescription();
            model.Subfeature = _feature.GetDescription();
            model.AdditionalParams = _additionals;
        }
    }
}
