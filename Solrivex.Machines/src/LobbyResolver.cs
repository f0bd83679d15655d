/*
 * Implements ILobbyResolver by forwarding each Resolve<T> call to the injected lobby facade.
 */
using Solrivex.Machines;
using ReelEngine.DefaultGame.GameComponents;

public class LobbyResolver : ILobbyResolver
{
    private readonly ILobbyFacade _facade;

    public LobbyResolver(ILobbyFacade facade)
    {
        _facade = facade;
    }

    public T Resolve<T>()
    {
        return _facade.Resolve<T>();
    }
}
