// Stand-in for the LeanTween tween library (no registry serves it).
/// <summary>Tweens; none runs here.</summary>
public static class LeanTween
{
    public static void cancelAll(bool callComplete)
    {
    }
}
