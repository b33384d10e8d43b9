/*
 * Plain holder that groups two TreeNode references and has no behavior of its own.
 */
#nullable disable
internal sealed class NodePair
{
  internal TreeNode First;
  internal TreeNode Second;
}
