/// <summary>
/// Collects integers in an array that starts with 16 slots and doubles when full, returning each
/// value's position on append.
/// </summary>
internal class ItemList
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

    public ItemList()
    {
        items = new int[16];
    }

    public int Add(int value)
    {
        // Full at 16 values: the next Add copies them into 32 slots.
        if (count == items.Length)
        {
            int[] grown = new int[count * 2];
            System.Array.Copy((System.Array)items, 0, (System.Array)grown, 0, count);
            items = grown;
        }
        items[count] = value;
        // Returns the slot just filled, then advances count, so the first Add returns 0.
        return count++;
    }

    public int[] ToArray()
    {
        int[] result = new int[count];
        System.Array.Copy((System.Array)items, 0, (System.Array)result, 0, count);
        return result;
    }
}
