/*
 * Each frame gives every crop, building and animal entity that lacks a view a new child GameObject
 * of the given parent, and links the controller and the entity both ways. The hasView check stops
 * an entity from getting a second view.
 */
using Entitas;
using UnityEngine;
using UnityEngine.UI;

namespace BrataRen.Farmest;

/// <summary>Gives each crop, building and animal a view.</summary>
public class ViewSystem(Transform parent) : IExecuteSystem, ISetPool
{
    Pool _pool;

    public void SetPool(Pool pool) => _pool = pool;

    public void Execute()
    {
        foreach (var matcher in new[] { GameMatcher.Crop, GameMatcher.Building, GameMatcher.Animal })
        {
            foreach (var entity in _pool.GetGroup(matcher).GetEntities())
            {
                if (entity.hasView)
                    continue;
                var viewObject = new GameObject("View");
                viewObject.transform.parent = parent;
                // CropViewController.UpdateVisual writes to this Text through GetComponent, so
                // only crop views need one.
                if (entity.hasCrop)
                    viewObject.AddComponent<Text>();
                ViewController controller = entity.hasCrop ? viewObject.AddComponent<CropViewController>() : viewObject.AddComponent<ViewController>();
                controller.entity = entity;
                entity.AddView(controller);
            }
        }
    }
}
