/*
 * Holds one compile-time constant, the permission group name; const values are copied into callers
 * when they compile.
 */
namespace Zaltavan.School.Permissions;

public static class SchoolPermissions
{
    public const string GroupName = "School";
}
