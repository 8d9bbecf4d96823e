/*
 * Records itself as the shared instance in Awake, and in Start creates the GameController at once
 * unless GameServices.Initialize returns true.
 */
using UnityEngine;

namespace BrataRen.Farmest;

/// <summary>The start: boots the services, starts the game.</summary>
public class Main : MonoBehaviour
{
    static Main instance;

    public static Main GetInstance() => instance;

    void Awake() => instance = this;

    void Start()
    {
        if (!GameServices.Initialize()) StartGame();
    }

    public void StartGame() => new GameObject("GameController").AddComponent<GameController>();
}
