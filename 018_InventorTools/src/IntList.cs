/// <summary>
/// Appends integers to a backing array that starts with sixteen slots and doubles when full; Add
/// returns each value's index, and ToArray copies out only the filled part.
/// </summary>
internal class IntList {
    private int[] _items;
    private int _size;
    public int Count {
        get {
            return _size;
        }
    }
    public int this[int index] {
        get {
            return _items[index];
        }
    }
    public IntList() {
        _items = new int[16];
    }
    public int Add(int value) {
        if (_size == _items.Length) {
            // For example, adding the seventeenth value grows the array from 16 to 32 slots and
            // copies the existing values across.
            int[] grown = new int[_size * 2];
            System.Array.Copy(_items, 0, grown, 0, _size);
            _items = grown;
        }
        _items[_size] = value;
        // Returns the index just written, then advances the count.
        return _size++;
    }
    public int[] ToArray() {
        int[] result = new int[_size];
        System.Array.Copy(_items, 0, result, 0, _size);
        return result;
    }
}
