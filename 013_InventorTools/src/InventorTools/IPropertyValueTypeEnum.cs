/*
 * Defines seven value-type codes, numbered zero through six.
 */
namespace InventorTools
{
    public enum iPropertyValueTypeEnum
    {
        /// <summary>
        /// Zero, so an unset field of this enum defaults to this member.
        /// </summary>
        TypeUnbekannt = 0,
        TypeBool = 1,
        TypeInt = 2,
        TypeDouble = 3,
        TypeDecimal = 4,
        TypeDateTime = 5,
        TypeString = 6
    }
}
