/*
 * Turns downloaded files into graphics: a texture, a texture renderer or sprite node, a scene, or
 * a typed popup view built from a texture or a scene.
 */
using Solrivex.Common.Controllers;
using Pulse.Graphics;
using Pulse.Scene;

namespace Solrivex.Common.Downloading.Icons
{
    public interface IDownloadResourceLoader
    {
        Texture2D LoadTexture(IDownloadTask download);
        Node LoadTextureRenderer(IDownloadTask download);
        Node LoadSprite(IDownloadTask download);

        TView LoadPopupFromTexture<TView>(IDownloadTask downloadTask) where TView : Pulse.Scene.Node;
        TView LoadPopupFromScene<TView>(IDownloadTask download, string sceneName, bool sceneShouldExist = true) 
            where TView : Node;
        Node LoadScene(IDownloadTask download, string sceneName);
        
        /// <summary>
        /// This overload takes a destination string rather than a download task.
        /// </summary>
        Node LoadTextureRenderer(string destination);
    }
}
