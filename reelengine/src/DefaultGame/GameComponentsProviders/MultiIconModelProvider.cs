/*
 * Creates a MultiIconModel from the game resources provider at construction and disposes it when
 * the provider is deinitialized.
 */
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
  ///<inheritdoc cref="IIconModelProvider(p)"/>
  public class MultiIconModelProvider : GameComponentProvider, IIconModelProvider
  {
    public MultiIconModelProvider(ServiceContainer c, bool aninIconOnStart = false, int maxIconId = 60) : base(c)
    {
      // aninIconOnStart and maxIconId, which is 60 unless given, are passed to the model
      // unchanged.
      IconModel = new MultiIconModel(c.GetService<IGameResourcesProvider>(), aninIconOnStart, maxIconId);
    }

    ///<inheritdoc cref="IIconModelProvider(p)"/>
    public IIconModel IconModel { get; private set; }

    protected override void Deinitialize()
    {
      // The model is released before the base deinitialization runs.
      IconModel.Dispose();
      base.Deinitialize();
    }
  }
}
