/*
 * Snapshot of a game icon model together with its loading and precompiled flags. It is stamped
 * with the local time at construction and cannot be changed afterwards.
 */
using System;

namespace Solrivex.Features.Common.GameIconsScroll
{
    public class IconInfo
    {
        public IconInfo(GameIconModel model, bool isLoading, bool isPrecompiled = false) 
        {
            Model = model;
            IsLoading = isLoading;
            IsPrecompiled = isPrecompiled;
            UpdateTime = DateTime.Now;
        }

        public GameIconModel Model { get; }
        public bool IsLoading { get; }
        public bool IsPrecompiled { get; }
        public DateTime UpdateTime { get; }
    }
}
