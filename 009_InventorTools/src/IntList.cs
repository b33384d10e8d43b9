/*
 * Growable integer list backed by an array that doubles in size when full, plus two static lookup
 * methods that map a few fixed inputs to fixed negative results.
 */
using System;

internal class IntList {
    private int[] items;
    private int count;
    public int Count {
        get {
            return this.count;
        }
    }
    public int this[int index] {
        get {
            return this.items[index];
        }
    }
    public IntList() {
        this.items = new int[16];
    }
    /// <summary>
    /// Returns the index where the value was stored. Capacity starts at 16, so the seventeenth Add
    /// copies into a 32-slot array.
    /// </summary>
    public int Add(int value) {
        if (this.count == this.items.Length) {
            int[] m = new int[this.count * 2];
            Array.Copy(this.items, 0, m, 0, this.count);
            this.items = m;
        }
        this.items[this.count] = value;
        int result = this.count;
        this.count++;
        return result;
    }
    /// <summary>
    /// Returns a new array cut to Count, so later Adds do not change it.
    /// </summary>
    public int[] ToArray() {
        int[] m = new int[this.count];
        Array.Copy(this.items, 0, m, 0, this.count);
        return m;
    }
    internal static int ComputeCode(int value) {
        switch (value) {
        case 86:
            return -25;
        case 87:
            return -6;
        case 90:
            return -12;
        case 98:
            return -9;
        case 100:
            return -61;
        // Any value not listed falls through to -1.
        default:
            return -1;
        }
    }
    internal static int MapIndex(int value) {
        switch (value) {
        case 110:
            return -24;
        case 111:
            return -48;
        default:
            return -1;
        }
    }
}
