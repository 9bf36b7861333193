/*
 * User kinds; EMPLOYEE is the first member, so a default UserType is EMPLOYEE.
 */
namespace Brarovo.Data
{
    public enum UserType
    {
        EMPLOYEE,
        SUPPLIER,
        BRDUSER
    }
}
