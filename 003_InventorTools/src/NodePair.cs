/// <summary>
/// Groups two tree node references so they travel as one object.
/// </summary>
internal sealed class NodePair
{
    internal TreeNode First;

    internal TreeNode Second;

    public NodePair()
    {
    }
}
