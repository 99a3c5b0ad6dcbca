/*
 * Tip kinds; eHandleDevice is 0 and eFishAbility is 1.
 */
namespace App
{
    public enum eTipType
    {
        eHandleDevice,
        eFishAbility,
    }

}
