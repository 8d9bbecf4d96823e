// Nothing in this code says what these systems do.
using Entitas;

namespace BrataRen.Farmest;

/// <summary>Its rules are not in this code.</summary>
public class IncrementTickSystem : ISystem
{
}

/// <summary>Its rules are not in this code.</summary>
public class AddObjectNameSystem : ISystem
{
}

/// <summary>Its rules are not in this code.</summary>
public class SelectionSystem : ISystem
{
}

/// <summary>Its rules are not in this code.</summary>
public class MergeHighlightSystem : ISystem
{
}

/// <summary>Its rules are not in this code.</summary>
public class PositionSystem : ISystem
{
}

/// <summary>Its rules are not in this code.</summary>
public class ScaleSystem : ISystem
{
}

/// <summary>Its rules are not in this code.</summary>
public class AngleSystem : ISystem
{
}

/// <summary>Its rules are not in this code.</summary>
public class PlacementSystem : ISystem
{
}

/// <summary>Its rules are not in this code.</summary>
public class MergeSystem : ISystem
{
}

/// <summary>Its rules are not in this code.</summary>
public class HarvestSystem : ISystem
{
}

/// <summary>Its rules are not in this code.</summary>
public class ComposterSystem : ISystem
{
}

/// <summary>Its rules are not in this code.</summary>
public class HarvestParticleSystem : ISystem
{
}

/// <summary>Its rules are not in this code.</summary>
public class ParticleDestroySystem : ISystem
{
}

/// <summary>Its rules are not in this code.</summary>
public class FlyingSeedSystem : ISystem
{
}

/// <summary>Its rules are not in this code.</summary>
public class DailyChallengeSystem : ISystem
{
}

/// <summary>Its rules are not in this code.</summary>
public class DestroyEntitySystem : ISystem
{
}
