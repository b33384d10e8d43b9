/// <summary>
/// Tree node record: leaf flag, 16-bit symbol, and left and right children.
/// </summary>
internal sealed class HuffmanNode {
    internal bool IsLeaf;
    internal ushort Symbol;
    internal HuffmanNode Left;
    internal HuffmanNode Right;
}
