/*
 * Declares one method that runs a named action for a banner and sub-banner with string parameters.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Banners.Services
{
    public interface IBannerActionLauncher
    {
        void ExecAction(AdsBannerDTO banner, SceneResourceDTO subBanner, string action,
            IDictionary<string, string> actionParams);
    }
}
