// Plays the engine's part only.
using BrataRen.Farmest;
using UnityEngine;

// Main's Start calls GameServices.Initialize and, when that returns false, creates the
// GameController.
new GameObject("Main").AddComponent<Main>();
for (var frame = 0; frame < 3; frame++)
    EngineLoop.RunFrame(0.5f);
EngineLoop.Pause(true);
EngineLoop.Pause(false);
EngineLoop.RunFrame(0.5f);
Application.Quit();
