/*
 * Tracking calls for the choose CRM popup with displayed or chosen values and optional extra
 * parameters, plus timed scene download failure and success.
 */
using System;
using Pulse.Scene;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.ChooseCrm.ClientEvents
{
    public interface IChooseCrmClientEvents
    {
        void Popup(ChooseCrmPopupEventValue value, string additionalParams = null);
        void DownloadSceneFailed(string taskUri, TimeSpan timeSpan);
        void DownloadSceneSucceeded(string taskUri, TimeSpan timeSpan);

    }

    public enum ChooseCrmPopupEventValue
    {
        [Description("displayed")]
        Displayed,
        [Description("chosen")]
        Chosen
    }
}
