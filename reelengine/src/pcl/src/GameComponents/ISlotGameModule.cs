/*
 * One disposable game module with its own node, params, engine, config and spin conditions. It is
 * updated with game time plus transform and custom models, and holds components registered by
 * factory.
 */
using Pulse;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl.DefaultGame.GameComponents;
using System;

namespace reelengine.pcl.src.GameComponents
{
    public interface ISlotGameModule: IDisposable
    {
        Node ModuleNode { get; }
        IGameParams ModuleParams { get; }
        ISlotGameEngine ModuleEngine { get; }
        ISlotGameConfig ModuleConfig { get; }
        ModuleSpinConditions ModuleSpinConditions { get; }
        void Update(GameTime time, TransformModel transformModel, ModelCollection customModels);
        void RegisterComponent<T>(Func<ServiceContainer, T> component) where T : class;
        T GetComponent<T>() where T : class;
    }
}
