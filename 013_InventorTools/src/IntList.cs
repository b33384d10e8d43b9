/*
 * Stores ints in an array that starts at 16 slots and doubles when full; Add appends a value and
 * returns its index, and ToArray copies out only the used part.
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

    public int Add(int value) {
        if (count == items.Length) {
            // Count equals the length here, so doubling always leaves room for the new value.
            int[] x = new int[count * 2];
            Array.Copy(items, 0, x, 0, count);
            items = x;
        }
        items[count] = value;
        return count++;
    }

    public int[] ToArray() {
        int[] x = new int[count];
        Array.Copy(items, 0, x, 0, count);
        return x;
    }

}
