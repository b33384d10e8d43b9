/*
 * Growable int list: Add appends and returns the new item's index, doubling the backing array when
 * full, and ToArray copies out exactly Count items.
 */
using System;

internal class IntList
{
	private int[] items;

	private int count;

	public int Count => count;

	public int this[int index] => items[index];

	public IntList()
	{
		items = new int[16];
	}

	public int Add(int value)
	{
		// At 16 items the capacity doubles to 32; the initial size of 16 keeps count*2 nonzero.
		if (count == items.Length)
		{
			int[] array = new int[count * 2];
			Array.Copy(items, 0, array, 0, count);
			items = array;
		}
		items[count] = value;
		return count++;
	}

	public int[] ToArray()
	{
		int[] array = new int[count];
		Array.Copy(items, 0, array, 0, count);
		return array;
	}

	internal static int ResolveCode(int code)
	{
		// Codes outside the listed cases map to -1.
		switch (code)
		{
		case 94:
			return -64;
		case 100:
			return -60;
		case 101:
			return -59;
		case 102:
			return -49;
		case 103:
			return -62;
		case 108:
			return -10;
		default:
			return -1;
		}
	}
}
