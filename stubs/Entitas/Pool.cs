// Stand-in for the Entitas runtime (no registry serves it).
using System.Collections.Generic;
using System.Linq;

namespace Entitas;

/// <summary>Holds the entities.</summary>
public partial class Pool
{
    readonly List<Entity> _entities = [];

    public Entity CreateEntity()
    {
        var entity = new Entity();
        _entities.Add(entity);
        return entity;
    }

    public void DestroyEntity(Entity entity) => _entities.Remove(entity);

    /// <summary>
    /// This stub builds a new Group and filters the entity list on every call, unlike Entitas,
    /// which caches one group per matcher and keeps it updated as components change.
    /// </summary>
    public Group GetGroup(Matcher matcher) => new(_entities, matcher);

    // No component pools here.
    public void ClearComponentPools()
    {
    }

    public void Reset() => _entities.Clear();

    public ISystem CreateSystem(ISystem system)
    {
        (system as ISetPool)?.SetPool(this);
        return system;
    }
}

/// <summary>The entities a matcher matches.</summary>
public class Group(List<Entity> entities, Matcher matcher)
{
    public Entity[] GetEntities() => entities.Where(matcher.Matches).ToArray();
}

/// <summary>Matches entities with all its indices.</summary>
public class Matcher(int[] indices)
{
    readonly int[] _indices = indices;

    public static Matcher AllOf(params int[] indices) => new(indices);

    public static Matcher AllOf(params Matcher[] matchers) => new(matchers.SelectMany(matcher => matcher._indices).ToArray());

    public bool Matches(Entity entity) => _indices.All(entity.HasComponent);
}

/// <summary>An entity's components by index.</summary>
public partial class Entity
{
    readonly Dictionary<int, IComponent> _components = [];

    public bool HasComponent(int index) => _components.ContainsKey(index);

    public IComponent GetComponent(int index) => _components[index];

    public Entity AddComponent(int index, IComponent component)
    {
        _components.Add(index, component);
        return this;
    }

    public Entity ReplaceComponent(int index, IComponent component)
    {
        _components[index] = component;
        return this;
    }
}
