/*
 * Names an account role and holds its permissions, starting with none.
 */
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class Role : AccountEntity<long>
    {
        public string Name { get; set; }

        public virtual ICollection<RolePermission> Permissions { get; set; } = new List<RolePermission>();
    }
}
