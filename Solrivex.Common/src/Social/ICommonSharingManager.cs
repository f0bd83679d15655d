/*
 * Reports whether sharing is enabled, runs a share and builds simple sharing configs.
 */
using System.Threading.Tasks;
using Pulse;

namespace Solrivex.Common.Social
{
	public interface ICommonSharingManager
	{
		bool Enabled { get; }
		bool DefaultCheckState { get; }
		Task DoShare(SharingConfig config);
		/// <summary>
		/// sharingProps is a params array, so the method can be called with no props.
		/// </summary>
		SharingConfig CreateSimpleConfig(string giftToken, string objectName, string actionName, string defaultTitle, string defaultDescription, string sharingType, params SharingProps[] sharingProps);
	}
}
