namespace ixtaTra.Core
{
    /// <summary>
    /// The result of IGeolocationService.GetGeolocationInfoAsync. The application that hands in
    /// the service fills it; nothing in this library reads its members.
    /// </summary>
    public class Geolocation
    {
    }
}
