/*
 * Keeps a growable list of ints in an array that starts with 16 slots and doubles when full, for
 * example 16 to 32.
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

	public int Add(int value)
	{
		if (count == items.Length)
		{
			int[] m = new int[count * 2];
			Array.Copy(items, 0, m, 0, count);
			items = m;
		}
		items[count] = value;
		// Returns the new item's index, then counts it.
		return count++;
	}

	public int[] ToArray()
	{
		int[] m = new int[count];
		Array.Copy(items, 0, m, 0, count);
		return m;
	}
}
