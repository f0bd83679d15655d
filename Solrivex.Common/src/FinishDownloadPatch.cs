/*
 * Analytics event for the end of a patch download, reporting the outcome by its description plus
 * optional extra parameters.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Common
{
    public class FinishDownloadPatch : BasePatchEvent
    {
        private DownloadPatchValue _eventValue;
        private string _additionals;

        public FinishDownloadPatch(string patchName, DownloadPatchValue eventValue) :
            base(patchName, "finish_download")
        {
            _eventValue = eventValue;
        }

        /// <summary>
        /// Chainable; a later call replaces the earlier value rather than adding to it.
        /// </summary>
        public FinishDownloadPatch WithAdditional(string additional)
        {
            _additionals = additional;
            return this;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventValue = _eventValue.GetDescription();
            model.AdditionalParams = _additionals;
        }
    }
}
