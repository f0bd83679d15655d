/*
 * Pairs a game icon model with a loading flag and stamps it with the local creation time; none of
 * these can be set from outside.
 */
using System;

namespace Solrivex.Lobby.Lobby.GameIconsScroll
{
    public class IconInfo
    {
        public IconInfo(GameIconModel model, bool isLoading)
        {
            Model = model;
            IsLoading = isLoading;
            UpdateTime = DateTime.Now;
        }

        public GameIconModel Model { get; private set; }

        public bool IsLoading { get; private set; }

        public DateTime UpdateTime { get; private set; }
    }
}
