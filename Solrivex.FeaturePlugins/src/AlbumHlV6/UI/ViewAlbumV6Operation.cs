using System.Collections.Generic;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Album.Dto;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    /// <summary>
    /// Shows the albums one at a time, starting with the one at AlbumIndex. AlbumRewarded tells
    /// the caller whether an album was rewarded while it was open.
    /// </summary>
    public class ViewAlbumV6Operation : PopupOperation<ViewAlbumV6Controller, ViewAlbumV6View, VoidType>
    {
        public List<AlbumHLDTO> Albums { get; }

        public int AlbumIndex { get; }

        public bool AlbumRewarded { get; set; }

        public ViewAlbumV6Operation(List<AlbumHLDTO> albums, int albumIndex, IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            Albums = albums;
            AlbumIndex = albumIndex;
        }

        public override bool HandleBackKey()
        {
            Controller?.Close();
            return true;
        }
    }
}
