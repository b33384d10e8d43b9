/// <summary>
/// Describes a binary tree node carrying a leaf flag, a 16-bit weight and left and right children,
/// alongside a static lookup that turns an integer into a fixed code.
/// </summary>
internal sealed class TreeNode
{
    internal bool IsLeaf;

    internal ushort Weight;

    internal TreeNode Left;

    internal TreeNode Right;

    public TreeNode()
    {
    }

    internal static int ComputeCode(int value)
    {
        int key = value;
        // The input is shifted by a constant offset before matching; any offset not listed falls
        // to the default result.
        switch (key - ~unchecked(-(-(-324535000) + -324534976)))
        {
        case 11:
            return ~unchecked((1812998960 >> 2) + -453249725);
        case 3:
            return ~unchecked(878798952 - 112743175 + -179872185) ^ 586183590;
        case 5:
            return unchecked(-~-(-232030262 >> 1 ^ -116015123));
        case 4:
            return ~unchecked(-~3);
        case 0:
            return unchecked((-907225774 ^ -472767638) - 708769399);
        case 2:
            return unchecked((-(-479158000) >> 2) - 119789501);
        case 6:
            return unchecked(-(~324178731 - -664364859)) ^ 340186164;
        default:
            return ~(0 << 3);
        }
    }
}
