namespace GoogleMobileAds.Api {
    // Specifies positions to render the ad.
    public enum AdPosition {
        /// <summary>
        /// Declaration order gives Top the value 0, running to BottomRight at 5.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
