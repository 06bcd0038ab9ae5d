namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a gender for targeting purposes. Gender is one of
    /// [Male, Female, Unknown]
    /// </summary>
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
