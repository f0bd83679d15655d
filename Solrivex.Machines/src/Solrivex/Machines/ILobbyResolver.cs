namespace Solrivex.Machines
{
    /// <summary>
    /// Resolves lobby services from inside a machine.
    /// </summary>
    public interface ILobbyResolver
    {
        T Resolve<T>();
    }
}
