/*
 * Keeps the most recently registered GameOperation and returns it, null until Register is called.
 */
namespace Solrivex.Machines
{
	public class GameOperationHolder
	{
		GameOperation _operation;

		public void Register(GameOperation operation)
		{
			this._operation = operation;
		}

		public GameOperation GetCurrentOperation()
		{
			return this._operation;
		}
	}
}
