/// <summary>
/// Binary tree node: two child links, a mark flag and a ushort depth.
/// </summary>
internal sealed class TreeNode
{
	internal bool IsMarked;

	internal ushort Depth;

	internal TreeNode Left;

	internal TreeNode Right;
}
