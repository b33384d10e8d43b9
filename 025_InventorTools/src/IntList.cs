/*
 * Holds a growable list of ints, two small node classes, and two static lookup tables that map
 * selected integers to fixed negative numbers. The list keeps its values in a backing array that
 * doubles in size when full. The node classes only hold fields. Both lookups give -1 for any input
 * they do not list.
 */
using System;

internal class IntList {
    private int[] items;
    private int count;

    public int Count {
        get {
            return count;
        }
    }

    public int this[int index] {
        get {
            return items[index];
        }
    }

    public IntList() {
        items = new int[16];
    }

    /// <summary>
    /// Returns the index where the value was stored. When the array is full, it is first replaced
    /// by one twice as large: the 17th add grows capacity from 16 to 32, then stores at index 16.
    /// </summary>
    public int Add(int value) {
        if (count == items.Length) {
            // Doubling cannot get stuck at zero, because the constructor starts the capacity at
            // 16.
            var grown = new int[count * 2];
            Array.Copy(items, 0, grown, 0, count);
            items = grown;
        }
        items[count] = value;
        return count++;
    }

    public int[] ToArray() {
        // Copies only the first count slots, so unused capacity is not part of the result.
        var result = new int[count];
        Array.Copy(items, 0, result, 0, count);
        return result;
    }
}

internal sealed class TreeNode {
    internal bool IsMarked;
    internal ushort Weight;
    internal TreeNode Left;
    internal TreeNode Right;

    public TreeNode() {
    }

    /// <summary>
    /// An input of 16 returns -1, the same as any unlisted input.
    /// </summary>
    internal static int ComputeCode(int value) {
        switch (value) {
            case 15: {
                    return -25;
                }
            case 16: {
                    return -1;
                }
            case 17: {
                    return -22;
                }
            case 18: {
                    return -27;
                }
            case 19: {
                    return -21;
                }
            case 25: {
                    return -24;
                }
            case 28: {
                    return -19;
                }
            default: {
                    return -1;
                }
        }
    }
}

internal sealed class NodeLinks {
    internal TreeNode Head;
    internal TreeNode Tail;

    public NodeLinks() {
    }

    /// <summary>
    /// Any input outside the listed cases returns -1.
    /// </summary>
    internal static int ComputeIndex(int value) {
        switch (value) {
            case 13: {
                    return -15;
                }
            case 14: {
                    return -26;
                }
            case 16: {
                    return -32;
                }
            case 23: {
                    return -58;
                }
            case 24: {
                    return -20;
                }
            case 26: {
                    return -30;
                }
            case 30: {
                    return -17;
                }
            case 31: {
                    return -8;
                }
            case 33: {
                    return -23;
                }
            case 34: {
                    return -6;
                }
            case 36: {
                    return -13;
                }
            case 37: {
                    return -4;
                }
            case 47: {
                    return -61;
                }
            default: {
                    return -1;
                }
        }
    }
}
