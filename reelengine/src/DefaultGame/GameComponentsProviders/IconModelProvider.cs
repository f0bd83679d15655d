/*
 * Creates the icon model from the game resources provider, the start-animation flag and a maximum
 * icon id that defaults to 60. Deinitialize disposes the model before the base runs.
 */
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
	public class IconModelProvider : GameComponentProvider, IIconModelProvider
	{
		public IconModelProvider(Pulse.ServiceContainer c, bool aninIconOnStart = false, int maxIconId = 60) : base(c)
		{
			IconModel = new IconModel(c.GetService<IGameResourcesProvider>(), aninIconOnStart, maxIconId);
		}
		
		public IIconModel IconModel { get; private set; }

		protected override void Deinitialize()
		{
			IconModel.Dispose();
			base.Deinitialize();
		}
	}
}
