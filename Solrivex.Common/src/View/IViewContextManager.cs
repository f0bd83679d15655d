/*
 * Creates view contexts asynchronously, with a spinner by default, and closes them again.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.View
{
	public interface IViewContextManager
	{
		Task<IViewContext> CreateViewContext(bool showSpinner = true);
		void CloseViewContext(IViewContext viewContext);
	}
}
