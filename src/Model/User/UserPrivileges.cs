/*
 * Declares an empty class in the user model namespace.
 */
namespace ElbeRel.Model.User
{
    class UserPrivileges
    {
    }
}
