/*
 * Declares a popup contract that accepts a texture through a setter.
 */
using Pulse.Graphics;

namespace Solrivex.Lobby.Lobby
{
    public interface IPopupWithImage
    {
        void SetImage(Texture2D imageTexture);
    }
}
