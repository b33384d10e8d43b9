/*
 * Defines tree nodes with a ushort key, a red flag and two child links, a tree holding Root and
 * Nil nodes, and a static state lookup.
 */
using System.Runtime.CompilerServices;

internal sealed class TreeNode {
    // Methods
    public TreeNode() {
    }

    // Fields
    internal bool IsRed;
    internal ushort Key;
    internal TreeNode Left;
    internal TreeNode Right;
}

internal sealed class RedBlackTree {
    // Fields
    internal TreeNode Root;
    internal TreeNode Nil;

    // Methods
    public RedBlackTree() {
    }

    /// <summary>
    /// Any state not listed falls to -1, the same value that state 96 gives.
    /// </summary>
    internal static int MapState(int state) {
        switch (state) {
            case 92:
                return -11;
            case 96:
                return -1;
            case 99:
                return -3;
            case 101:
                return -9;
            case 103:
                return -62;
            default:
                return -1;
        }
    }
}
