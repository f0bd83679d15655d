using System.Threading.Tasks;

namespace Solrivex.Common
{
	/// <summary>
	/// The returned task finishes when the user chooses, so awaiting it blocks the flow until then.
	/// </summary>
	public interface IErrorPopup
	{
		/// <summary>
		/// True - try again. False - close.
		/// </summary>
		Task<bool> Show(string message);
	}
}
