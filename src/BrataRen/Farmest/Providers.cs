// Game services that nothing in this code calls yet.
using BrataRen.Framework.Services;

namespace BrataRen.Farmest;

/// <summary>Farm alarms.</summary>
public class AlarmProvider : IProvider
{
}

/// <summary>Orders.</summary>
public class OrderProvider : IProvider
{
}

/// <summary>Offers.</summary>
public class OfferProvider : IProvider
{
}

/// <summary>Daily challenges.</summary>
public class DailyChallengeProvider : IProvider
{
}
