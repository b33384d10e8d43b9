/*
 * Enumerates five Inventor file kinds plus undefined, valued 0 through 5.
 */
namespace ITKomponentenErsetzenMehrereRegeleditor
{
    public enum InventorDateiTyp
    {
        IPT,
        SM,
        IAM,
        DRW,
        CCP,
        undefined
    }
}
