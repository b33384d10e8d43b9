/// <summary>
/// Holds Root and Nil node references; Hash maps six specific inputs to fixed negative numbers and
/// returns -1 for every other input.
/// </summary>
internal sealed class Tree
{
    internal Node Root;

    internal Node Nil;

    internal static int Hash(int value)
    {
        switch (value)
        {
            case 95:
                return -4;
            case 105:
                return -59;
            case 106:
                return -58;
            case 107:
                return -12;
            case 110:
                return -13;
            case 112:
                return -63;
            default:
                return -1;
        }
    }
}
