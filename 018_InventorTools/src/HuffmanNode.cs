/// <summary>
/// A binary tree node that carries a symbol when flagged as a leaf, plus a holder for two node
/// references.
/// </summary>
internal sealed class HuffmanNode {
    internal bool IsLeaf;
    internal ushort Symbol;
    internal HuffmanNode Left;
    internal HuffmanNode Right;
    public HuffmanNode() {
    }
}
internal sealed class NodePair {
    internal HuffmanNode Left;
    internal HuffmanNode Right;
    public NodePair() {
    }
}
