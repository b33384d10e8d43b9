/// <summary>
/// Node with a ushort key, a red flag and left and right links.
/// </summary>
internal sealed class Node
{
    internal bool IsRed;

    internal ushort Key;

    internal Node Left;

    internal Node Right;
}
