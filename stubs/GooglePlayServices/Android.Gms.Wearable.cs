// Plain stand-in for Google Play services' Wearable API (Android.Gms.Wearable), written from the
// callers in Solrivex.Android: no watch is ever connected, so the connected-nodes query answers
// with no nodes.
using System.Collections.Generic;
using Android.Gms.Common.Apis;
using Android.Runtime;

namespace Android.Gms.Wearable
{
	public interface INode : IJavaObject
	{
	}

	public interface INodeApiGetConnectedNodesResult : IJavaObject
	{
		IList<INode> Nodes { get; }
	}

	public interface INodeApi : IJavaObject
	{
		PendingResult GetConnectedNodes(GoogleApiClient client);
	}

	public static class WearableClass
	{
		public static readonly Api Api = new Api();

		public static readonly INodeApi NodeApi = new NodeApiStandIn();

		sealed class NodeApiStandIn : Java.Lang.Object, INodeApi
		{
			public PendingResult GetConnectedNodes(GoogleApiClient client) => new PendingResult(new ConnectedNodes());
		}

		sealed class ConnectedNodes : Java.Lang.Object, INodeApiGetConnectedNodesResult
		{
			public IList<INode> Nodes { get; } = new List<INode>();
		}
	}
}
