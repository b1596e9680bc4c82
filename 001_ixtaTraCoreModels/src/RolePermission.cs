/*
 * Pairs a role with controller and action names and a byte AccessLevel that ranges from 0 to 255.
 */
namespace ixtaTra.Core.Models
{
    public class RolePermission : IAccountEntity
    {
        public int AccountId { get; set; }

        public long RoleId { get; set; }

        public string ControllerName { get; set; }

        public string ActionName { get; set; }

        public byte AccessLevel { get; set; }
    }
}
