using UnityEngine;

namespace BrataRen.Farmest;

/// <summary>Saves the game and the world.</summary>
public class SaveManager : MonoBehaviour
{
    public void Save()
    {
        PlayerUtils.Save();
        WorldUtils.Save();
    }
}
