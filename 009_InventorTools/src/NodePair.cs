/// <summary>
/// Plain record holding two node references, First and Second, with no behavior.
/// </summary>
internal sealed class NodePair {
    internal HuffmanNode First;
    internal HuffmanNode Second;
}
