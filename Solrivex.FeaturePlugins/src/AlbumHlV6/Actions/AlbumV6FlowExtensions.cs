/*
 * Starts a flow whose description and single action are both keyed "albumV6.popup", the key in the
 * FlowAction attribute on AlbumV6PopupAction.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;

namespace Solrivex.FeaturePlugins.AlbumHlV6.Actions
{
    public static class AlbumV6FlowExtensions
    {
        public static async Task<FlowContext> ShowAlbumV6(this IFlowCoordinator flowCoordinator)
        {
            return await flowCoordinator.ExecuteFlow(new FlowDescription("albumV6.popup", new FlowActionDescription("albumV6.popup")))
                .ConfigureAwait(continueOnCapturedContext: false);
        }
    }
}
