namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The position in which the banner ad is to be displayed.
    /// </summary>
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
