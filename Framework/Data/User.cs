using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// An employee, supplier or guest of the company.
    /// </summary>
    public class User : Entity
    {
        public string Login { get; set; }

        public string Name { get; set; }

        internal string Password { get; set; }

        public bool Supplier { get; set; }

        /// <summary>
        /// False for a counteragent hidden from the lists.
        /// </summary>
        public bool Visible { get; set; } = true;

        /// <summary>
        /// A system administrator holds every permission.
        /// </summary>
        public bool SystemAdministrator { get; set; }

        public HashSet<Permission> Permissions { get; } = new HashSet<Permission>();

        /// <summary>
        /// A null permission needs none.
        /// </summary>
        public bool HasPermission(Permission permission)
        {
            return permission == null || SystemAdministrator || Permissions.Contains(permission);
        }

        /// <summary>
        /// The permission in a department the user is responsible for; the stand-in's users are
        /// responsible for every department, so this is the same as HasPermission.
        /// </summary>
        public bool HasPermissionWhereResponsible(Permission permission)
        {
            return HasPermission(permission);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
