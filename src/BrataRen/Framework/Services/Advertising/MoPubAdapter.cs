/*
 * Keeps the MoPub settings as record properties, along with the AnalyticsService last given to
 * RegisterProvider. Record equality compares all of these, and compares the arrays by reference.
 */
using BrataRen.Framework.Services.Analytics;

namespace BrataRen.Framework.Services.Advertising;

public interface IAdvertising : IProvider
{
    void RegisterProvider(AnalyticsService analytics);
}

/// <summary>MoPub's settings; no ad is shown here.</summary>
public record MoPubAdapter(string[] adUnitIds, string bannerType, bool showBanner, string[] fullscreenTypes, bool testMode) : IAdvertising
{
    public AnalyticsService analytics { get; private set; }

    public void RegisterProvider(AnalyticsService analytics) => this.analytics = analytics;
}
