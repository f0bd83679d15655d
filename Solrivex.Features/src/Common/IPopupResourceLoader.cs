/*
 * Declares a generic loader that prepares resources per popup info and builds a Node-derived view,
 * either from already loaded resources or after an asynchronous download.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Pulse.Scene;

namespace Solrivex.Features.Common
{
    public interface IPopupResourceLoader<TPopupInfo, TView>
        where TView : Node
    {
		bool IsLoaded(TPopupInfo popupInfo);
		void StartLoadingResource(TPopupInfo popupInfo);
		void CleanupCache(List<TPopupInfo> popupInfo);
        TView CreatePopupView(TPopupInfo popupInfo);
        Task<TView> DownloadAndCreatePopupView(TPopupInfo popupInfo);
    }
}
