namespace Solrivex.Common.View
{
	/// <summary>
	/// How a generated view member is treated when its view base is generated again; Dont leaves
	/// the member as it is.
	/// </summary>
	public enum ViewFieldBehaviour
	{
		Dont
	}
}
