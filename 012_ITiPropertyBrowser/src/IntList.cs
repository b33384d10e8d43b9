/*
 * Append-only list of ints over an array that starts with 16 slots; Add fills it in order and
 * returns each value's index, and ToArray copies out only the filled part.
 */
#nullable disable
internal class IntList
{
  private int[] items;
  private int count;

  public int Count => this.count;

  public int this[int index] => this.items[index];

  public IntList() => this.items = new int[16];

  public int Add(int value)
  {
    // When every slot is used, the capacity doubles, for example from 16 to 32, and earlier items
    // keep their indexes.
    if (this.count == this.items.Length)
    {
      int[] numArray = new int[this.count * 2];
      System.Array.Copy((System.Array) this.items, 0, (System.Array) numArray, 0, this.count);
      this.items = numArray;
    }
    this.items[this.count] = value;
    return this.count++;
  }

  public int[] ToArray()
  {
    int[] destinationArray = new int[this.count];
    System.Array.Copy((System.Array) this.items, 0, (System.Array) destinationArray, 0, this.count);
    return destinationArray;
  }
}
