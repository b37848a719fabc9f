/*
 * Age brackets of a user, from unknown to adult.
 */
namespace AntiAddiction.OpenSource
{
    public enum AntiAddictionUserType
    {
        USER_TYPE_UNKNOWN,
        USER_TYPE_CHILD,
        USER_TYPE_TEEN,
        USER_TYPE_YOUNG,
        USER_TYPE_ADULT
    }
}
