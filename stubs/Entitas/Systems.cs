// Stand-in for the Entitas runtime (no registry serves it).
using System.Collections.Generic;
using System.Linq;

namespace Entitas;

/// <summary>Runs systems in order.</summary>
public class Systems
{
    readonly List<ISystem> _systems = [];

    public Systems Add(ISystem system)
    {
        _systems.Add(system);
        return this;
    }

    public void Initialize() => _systems.OfType<IInitializeSystem>().ToList().ForEach(system => system.Initialize());

    public void Execute() => _systems.OfType<IExecuteSystem>().ToList().ForEach(system => system.Execute());

    public void Cleanup() => _systems.OfType<ICleanupSystem>().ToList().ForEach(system => system.Cleanup());

    public void TearDown() => _systems.OfType<ITearDownSystem>().ToList().ForEach(system => system.TearDown());

    // No reactive systems here.
    public void ClearReactiveSystems()
    {
    }
}

/// <summary>A named set of systems.</summary>
public class Feature(string name) : Systems
{
    public readonly string name = name;
}

public interface ISystem
{
}

public interface IInitializeSystem : ISystem
{
    void Initialize();
}

public interface IExecuteSystem : ISystem
{
    void Execute();
}

public interface ICleanupSystem : ISystem
{
    void Cleanup();
}

public interface ITearDownSystem : ISystem
{
    void TearDown();
}

public interface ISetPool
{
    void SetPool(Pool pool);
}

public interface IComponent
{
}
