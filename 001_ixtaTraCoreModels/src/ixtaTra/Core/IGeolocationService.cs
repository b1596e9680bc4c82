/*
 * Asynchronously looks up geolocation details for an IP address.
 */
using ixtaTra.Core.Models;
using System.Net;
using System.Threading.Tasks;

namespace ixtaTra.Core
{
    public interface IGeolocationService
    {
        Task<Geolocation> GetGeolocationInfoAsync(IPAddress ipAddress);
    }
}
