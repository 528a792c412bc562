/*
 * Enumerates the groups Supply, Shipping, Notice and Vehicle, numbered from one.
 */
namespace ElbeRel.Model
{
    public enum Group
    {
        Supply              = 1,
        Shipping            = 2,
        Notice              = 3,
        Vehicle             = 4,
    }
}
