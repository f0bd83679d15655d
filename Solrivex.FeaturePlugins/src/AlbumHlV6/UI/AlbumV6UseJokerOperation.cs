/*
 * Opens the album popup as a child operation, but only when the album feature is enabled and the
 * player holds joker cards.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.AlbumHlV6.Services;
using MetroLog;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    internal class AlbumV6UseJokerOperation : AsyncOperationBase
    {
	private readonly IAlbumV6Manager _albumManager;

	public AlbumV6UseJokerOperation(IOperationContext context, IAlbumV6Manager albumManager) : base(context)
	{
	    _albumManager = albumManager;
	}

	protected override async Task InternalExecute()
	{
	    // A null State makes the comparison false, so nothing opens.
	    if (_albumManager.Enabled && _albumManager.State?.BalanceJokerCard > 0)
	    {
		await Context.StartChildOperation<AlbumV6PopupOperation>(string.Empty).ConfigureAwait(false);
	    }
	}
    }
}
