/*
 * Provides a growable int list, a tree node holding a colour flag, a key and two children, a
 * static table mapping a few ints to fixed codes, and a holder for two nodes; none of these types
 * calls into another.
 */
using System;

internal class IntList
{
    private int[] items;
    private int count;

    public int Count
    {
        get
        {
            return count;
        }
    }

    public int this[int index]
    {
        get
        {
            return items[index];
        }
    }

    public IntList()
    {
        items = new int[16];
    }

    /// <summary>
    /// Returns the slot index the value went into. A full array doubles, for example from 16 to 32,
    /// and never doubles from zero because it starts at 16.
    /// </summary>
    public int Add(int value)
    {
        if (count == items.Length)
        {
            int[] grown = new int[count * 2];

            Array.Copy(items, 0, grown, 0, count);

            items = grown;
        }

        items[count] = value;

        return count++;
    }

    public int[] ToArray()
    {
        int[] result = new int[count];

        Array.Copy(items, 0, result, 0, count);

        return result;
    }
}

internal sealed class TreeNode
{
    internal bool IsRed;
    internal ushort Key;
    internal TreeNode Left;
    internal TreeNode Right;

    /// <summary>
    /// Offsets from 64 of 0 and 3 through 8 pick fixed results, so 67 gives -122; every other input
    /// gives -1.
    /// </summary>
    internal static int Transform(int value)
    {
        switch (value - 64)
        {
            case 0:
                return -126;

            case 3:
                return -122;

            case 5:
                return -127;

            case 6:
                return -125;

            case 8:
                return -4;

            case 4:
                return -8;

            case 7:
                return -12;
        }

        return -1;
    }
}

internal sealed class NodePair
{
    internal TreeNode First;
    internal TreeNode Second;
}
