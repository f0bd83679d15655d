namespace Solrivex.Machines
{
    /// <summary>
    /// Used by Views of machines feature, which implement this iface and become
    /// able to use game operation in theirs logic.
    /// </summary>
    public interface IGameOperationDependent
    {
        void SetGameOperation(GameOperation gameOperation);
    }
}
