/*
 * Base view that holds the entity it shows; ViewSystem sets entity when it creates the view.
 */
using Entitas;
using UnityEngine;

namespace BrataRen.Farmest;

/// <summary>Shows one entity.</summary>
public class ViewController : MonoBehaviour
{
    public Entity entity;
}
