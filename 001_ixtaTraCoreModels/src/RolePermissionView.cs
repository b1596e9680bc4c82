/*
 * Flat row pairing a controller action with a role and its byte AccessLevel.
 */
namespace ixtaTra.Core.Models
{
    public class RolePermissionView
    {
        public string ControllerName { get; set; }

        public string ActionName { get; set; }

        public long RoleId { get; set; }

        public string RoleName { get; set; }

        public byte AccessLevel { get; set; }
    }
}
