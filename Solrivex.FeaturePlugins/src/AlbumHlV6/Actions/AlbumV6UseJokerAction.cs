/*
 * Binds the key "albumV6.useJoker", added by the login interceptor, to AlbumV6UseJokerOperation.
 */
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.AlbumHlV6.UI;

namespace Solrivex.FeaturePlugins.AlbumHlV6.Actions
{
    [FlowAction("albumV6.useJoker")]
    internal class AlbumV6UseJokerAction : OperationAction<AlbumV6UseJokerOperation>
    {
    }
}
