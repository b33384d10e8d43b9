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

    [System.Runtime.CompilerServices.IndexerName("Item")]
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

    public int Add(int value)
    {
        if (count == items.Length)
        {
            int[] grown = new int[count * 2];
            System.Array.Copy(items, 0, grown, 0, count);
            items = grown;
        }
        items[count] = value;
        return count++;
    }

    public int[] ToArray()
    {
        int[] result = new int[count];
        System.Array.Copy(items, 0, result, 0, count);
        return result;
    }
}

internal sealed class TreeNode
{
    internal bool IsLeaf;
    internal ushort Symbol;
    internal TreeNode Left;
    internal TreeNode Right;

    public TreeNode()
    {
    }
}

internal sealed class NodePair
{
    internal TreeNode Left;
    internal TreeNode Right;

    public NodePair()
    {
    }

    internal static int SelectCode(int code)
    {
        int value = code;
        switch (value - 34)
        {
            case 3:
                return -9;
            case 0:
                return -11;
            case 10:
                return -12;
            case 4:
                return -51;
            case 2:
                return -13;
            case 6:
                return -5;
            case 8:
                return -10;
            default:
                return -1;
        }
    }
}
