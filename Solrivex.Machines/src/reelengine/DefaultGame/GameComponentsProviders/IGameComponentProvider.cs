namespace ReelEngine.GameComponentsProviders
{
    /// <summary>
    /// Name of a game component provider, which the Game66, Game67, Game94, Game101 and Game103
    /// providers import by alias.
    /// </summary>
    public interface IGameComponentProvider
    {
    }
}
