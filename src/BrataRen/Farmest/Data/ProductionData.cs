using UnityEngine;

namespace BrataRen.Farmest;

/// <summary>A building's or animal's state.</summary>
public class ProductionData
{
    public string id;
    public float timer;
    public int amount;

    // The crop rule at one level.
    public void AddTime(ProductionConfig config, float timeDiff)
    {
        timer += timeDiff;
        if (timer > config.interval)
        {
            amount = Mathf.Clamp(amount + (int)(timer / config.interval), 0, config.capacity);
            timer = amount == config.capacity ? 0 : timer % config.interval;
        }
    }
}
