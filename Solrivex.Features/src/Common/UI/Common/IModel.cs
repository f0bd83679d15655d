using Solrivex.Common.Controllers;
namespace Solrivex.Features.Common.UI.Common
{
	/// <summary>
	/// Base interface for all models o to unite it from list of something
	/// </summary>
	public interface IModel
	{
		/// <summary>
		/// Identifier used to tell models apart within a list.
		/// </summary>
		string Id { get; }
	}
}
