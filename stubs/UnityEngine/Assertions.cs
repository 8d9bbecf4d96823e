// Stand-in for the Unity engine (no registry serves it).
namespace UnityEngine.Assertions;
