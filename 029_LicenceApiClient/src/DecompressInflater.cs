/*
 * Keeps an append-only int list in an array that doubles when full, and defines node and endpoint
 * holders for a doubly linked chain whose nodes carry a flag and a 16-bit weight.
 */
using System;

internal class IntList3
{
    private int[] items;
    private int count;

    public int Count
    {
        get
        {
            return this.count;
        }
    }

    public int this[int index]
    {
        get
        {
            return this.items[index];
        }
    }

    public IntList3()
    {
        this.items = new int[16];
    }

    public int Add(int value)
    {
        if (this.count == this.items.Length)
        {
            // Doubling keeps appends cheap: the seventeenth add grows capacity from 16 to 32.
            int[] grown = new int[this.count * 2];
            Array.Copy(this.items, 0, grown, 0, this.count);
            this.items = grown;
        }
        this.items[this.count] = value;
        int index = this.count;
        this.count = index + 1;
        // Returns the slot the value went into, so the first add returns 0.
        return index;
    }

    public int[] ToArray()
    {
        int[] result = new int[this.count];
        Array.Copy(this.items, 0, result, 0, this.count);
        return result;
    }
}

internal sealed class ChainLink
{
    internal bool Flagged = false;
    internal ushort Weight;
    internal ChainLink Previous = null;
    internal ChainLink Next = null;
}

internal sealed class LinkedRange
{
    internal ChainLink Head = null;
    internal ChainLink Tail = null;
}
