/// <summary>
/// Holds two tree node references, First and Second, without behavior.
/// </summary>
internal sealed class NodePair
{
	internal TreeNode First;

	internal TreeNode Second;
}
