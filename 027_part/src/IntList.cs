/*
 * Growable int list whose backing array starts at 16 slots and doubles when full; ToArray copies
 * out only the filled prefix.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters;
using Syncfusion.Licensing;
using LicenceApiClient;

class IntList
{

    int[] items;
    int count;

    public int Count { get { return count; } }

    public int this[int index] { get { return items[index]; } }

    public IntList()
    {

        items = new int[16];

    }

    public int Add(int value)
    {

        if (count == items.Length)
        {

            // Doubling keeps Add cheap on average: for example, the 17th Add grows the array from
            // 16 to 32 slots.
            int[] newItems = new int[count * 2];

            System.Array.Copy(items, 0, newItems, 0, count);

            items = newItems;

        }

        items[count] = value;

        // Returns the pre-increment count, which is the new item's index.
        return count++;

    }


    public int[] ToArray()
    {

        int[] result = new int[count];

        System.Array.Copy(items, 0, result, 0, count);

        return result;

    }

}
