/*
 * Answers every inactive-session prompt at once with false and shows nothing.
 */
using System.Threading.Tasks;
using Solrivex.Common;

namespace SlotTestEngine
{
	public class TestNotActiveSessionPopup : INotActiveSessionPopup
	{
        public Task<bool> Show(string message)
        {
            return Task.FromResult(false);
        }
     
   }
}
