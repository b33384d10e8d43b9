/*
 * Builds the static DEFLATE (RFC 1951) tables, which are the length and distance base values with
 * their extra-bit counts, the code-length alphabet order and the fixed Huffman codes, plus the
 * helpers that work on them. Frequency counts become length-limited code lengths through
 * package-merge, AssignCodes turns lengths into canonical codes, and BuildTree turns codes into a
 * bit-by-bit decoding trie. Match lengths and distances map to a symbol plus extra bits by binary
 * search over the base tables. RunLengthEncode packs a code-length sequence with the repeat
 * symbols 16, 17 and 18. All state is static and filled once by the static constructor.
 */
using System;

internal sealed class DeflateTables2
{
    internal static Symbol[] FixedLiterals;
    internal static Symbol[] FixedDistances;
    /// <summary>
    /// Decoding tries for fixed-Huffman blocks: Head is the literal/length trie and Tail the
    /// distance trie.
    /// </summary>
    internal static LinkedRange FixedTables;
    /// <summary>
    /// The order in which a dynamic block header sends the 19 code-length-code lengths.
    /// </summary>
    internal static readonly int[] CodeLengthOrder;
    internal static readonly int[] LengthBase;
    internal static readonly int[] LengthExtraBits;
    internal static readonly int[] DistanceBase;
    internal static readonly int[] DistanceExtraBits;

    static DeflateTables2()
    {
        CodeLengthOrder = new int[19] { 16, 17, 18, 0, 8, 7, 9, 6, 10, 5, 11, 4, 12, 3, 13, 2, 14, 1, 15 };

        LengthBase = new int[29]
        {
            3, 4, 5, 6, 7, 8, 9, 10, 11, 13, 15, 17, 19, 23, 27, 31,
            35, 43, 51, 59, 67, 83, 99, 115, 131, 163, 195, 227, 258
        };

        // Indices 0–7 and 28 (length 258) stay 0. The loop gives 1 bit at indices 8–11, 2 bits at
        // 12–15 and so on up to 5 bits at 24–27.
        LengthExtraBits = new int[29];
        int bits = 0;
        for (int i = 8; i < 28; i++)
        {
            if (i % 4 == 0)
            {
                bits++;
            }
            LengthExtraBits[i] = bits;
        }

        DistanceBase = new int[30]
        {
            1, 2, 3, 4, 5, 7, 9, 13, 17, 25, 33, 49, 65, 97, 129, 193,
            257, 385, 513, 769, 1025, 1537, 2049, 3073, 4097, 6145, 8193, 12289, 16385, 24577
        };

        // Indices 0–3 stay 0. From index 4 each pair of codes gets one more bit, so 4–5 get 1 bit
        // and 28–29 get 13 bits.
        DistanceExtraBits = new int[30];
        bits = 0;
        for (int i = 4; i < 30; i++)
        {
            if (i % 2 == 0)
            {
                bits++;
            }
            DistanceExtraBits[i] = bits;
        }

        FixedLiterals = new Symbol[288];
        FixedDistances = new Symbol[32];

        // Fixed code assignment: 0–143 get 8-bit codes from 48, 144–255 get 9-bit codes from 400,
        // 256–279 get 7-bit codes from 0, and 280–287 get 8-bit codes from 192.
        for (int i = 0; i <= 143; i++)
        {
            FixedLiterals[i].Code = 48 + i;
            FixedLiterals[i].Length = 8;
        }
        for (int i = 144; i <= 255; i++)
        {
            FixedLiterals[i].Code = 400 + i - 144;
            FixedLiterals[i].Length = 9;
        }
        for (int i = 256; i <= 279; i++)
        {
            FixedLiterals[i].Code = i - 256;
            FixedLiterals[i].Length = 7;
        }
        for (int i = 280; i <= 287; i++)
        {
            FixedLiterals[i].Code = 192 + i - 280;
            FixedLiterals[i].Length = 8;
        }
        for (int i = 0; i <= 31; i++)
        {
            FixedDistances[i].Code = i;
            FixedDistances[i].Length = 5;
        }

        // Must run last, because BuildTablePair reads the two arrays filled above.
        FixedTables = BuildTablePair(FixedLiterals, FixedDistances);
    }

    /// <summary>
    /// Reads right at every index of left, so right must be at least as long.
    /// </summary>
    internal static int DotProduct(int[] left, int[] right)
    {
        int sum = 0;
        for (int i = 0; i < left.Length; i++)
        {
            sum += left[i] * right[i];
        }
        return sum;
    }

    /// <summary>
    /// Bit cost of the Huffman codes alone under the fixed tables, leaving out extra bits. The
    /// arrays can be at most 288 and 32 long.
    /// </summary>
    internal static int ComputeCost(int[] literalCounts, int[] distanceCounts)
    {
        int cost = 0;
        for (int i = 0; i < literalCounts.Length; i++)
        {
            cost += literalCounts[i] * FixedLiterals[i].Length;
        }
        for (int i = 0; i < distanceCounts.Length; i++)
        {
            cost += distanceCounts[i] * FixedDistances[i].Length;
        }
        return cost;
    }

    internal static Symbol[] CreateSymbols(int[] lengths)
    {
        Symbol[] symbols = new Symbol[lengths.Length];
        for (int i = 0; i < lengths.Length; i++)
        {
            symbols[i].Length = lengths[i];
        }
        AssignCodes(symbols);
        return symbols;
    }

    /// <summary>
    /// Canonical code assignment. Each length's first code is twice the previous length's first
    /// code plus the count at that previous length, and symbols of equal length take consecutive
    /// codes in index order. Lengths {2,1,3,3} give counts [0,1,1,2], starting codes 0, 2 and 6,
    /// and codes 10, 0, 110 and 111. Needs at least one symbol.
    /// </summary>
    internal static void AssignCodes(Symbol[] symbols)
    {
        int maxLength = symbols[0].Length;
        for (int i = 1; i < symbols.Length; i++)
        {
            if (maxLength < symbols[i].Length)
            {
                maxLength = symbols[i].Length;
            }
        }

        int[] lengthCounts = new int[maxLength + 1];
        for (int i = 0; i < symbols.Length; i++)
        {
            lengthCounts[symbols[i].Length]++;
        }

        int[] nextCode = new int[maxLength + 1];
        int code = 0;
        // Unused symbols (length 0) must not take code space, so their count is cleared.
        lengthCounts[0] = 0;
        for (int bits = 1; bits <= maxLength; bits++)
        {
            // `+` binds tighter than `<<`, so this is (code + count) << 1.
            code = code + lengthCounts[bits - 1] << 1;
            nextCode[bits] = code;
        }

        for (int i = 0; i < symbols.Length; i++)
        {
            int length = symbols[i].Length;
            if (length != 0)
            {
                symbols[i].Code = nextCode[length];
                nextCode[length]++;
            }
        }
    }

    internal static LinkedRange BuildTablePair(Symbol[] literals, Symbol[] distances)
    {
        return new LinkedRange() { Head = BuildTree(literals), Tail = BuildTree(distances) };
    }

    /// <summary>
    /// Only symbols with a nonzero length go into the trie. Rank keeps each one's original index,
    /// which is the decoded symbol value.
    /// </summary>
    internal static ChainLink BuildTree(Symbol[] symbols)
    {
        SymbolEntry[] entries = new SymbolEntry[symbols.Length];
        int count = 0;
        for (int i = 0; i < symbols.Length; i++)
        {
            if (symbols[i].Length > 0)
            {
                SymbolEntry entry = default(SymbolEntry);
                entry.Symbol = symbols[i];
                entry.Rank = (ushort)i;
                entries[count++] = entry;
            }
        }
        return BuildNode(entries, count, 0, 0);
    }

    /// <summary>
    /// A node whose path so far (prefix, depth bits) equals a complete code becomes a leaf: Flagged
    /// is set and Weight holds the symbol. Otherwise the entries split on their next bit, taken
    /// most significant first: 0 recurses into Previous and 1 into Next.
    /// </summary>
    private static ChainLink BuildNode(SymbolEntry[] entries, int count, int prefix, int depth)
    {
        SymbolEntry[] zeros = new SymbolEntry[count];
        SymbolEntry[] ones = new SymbolEntry[count];
        ChainLink node = new ChainLink();
        node.Flagged = false;
        int oneCount = 0;
        int zeroCount = 0;

        for (int i = 0; i < count; i++)
        {
            SymbolEntry entry = entries[i];
            if (entry.Symbol.Length == depth && entry.Symbol.Code == prefix)
            {
                node.Flagged = true;
                node.Weight = entry.Rank;
            }
            else if ((entry.Symbol.Code >> entry.Symbol.Length - depth - 1 & 1) != 0)
            {
                ones[oneCount++] = entry;
            }
            else
            {
                zeros[zeroCount++] = entry;
            }
        }

        if (!node.Flagged)
        {
            if (zeroCount > 0)
            {
                node.Previous = BuildNode(zeros, zeroCount, prefix << 1, depth + 1);
            }
            if (oneCount > 0)
            {
                node.Next = BuildNode(ones, oneCount, prefix << 1 | 1, depth + 1);
            }
        }
        return node;
    }

    /// <summary>
    /// Takes a length symbol from 257 to 285.
    /// </summary>
    internal static void GetLengthBits(int symbol, out int baseLength, out int extraBits)
    {
        baseLength = LengthBase[symbol - 257];
        extraBits = LengthExtraBits[symbol - 257];
    }

    /// <summary>
    /// Turns a match length (3–258) into its length symbol. When the length is not a base, the
    /// complement of BinarySearch's result is the insertion point, and one less is the largest base
    /// below it. Length 14 lands between bases 13 and 15, giving index 9, symbol 266, extra value 1
    /// and 1 extra bit.
    /// </summary>
    internal static void DecodeLength(int length, out int symbol, out int extraValue, out int extraBits)
    {
        int index = Array.BinarySearch<int>(LengthBase, length);
        if (index < 0)
        {
            index = ~index - 1;
        }
        symbol = index + 257;
        extraValue = length - LengthBase[index];
        extraBits = LengthExtraBits[index];
    }

    /// <summary>
    /// Same search for distances 1–32768, with the symbol equal to the index. Distance 100 gives
    /// base 97, symbol 13, extra value 3 and 5 extra bits.
    /// </summary>
    internal static void DecodeDistance(int distance, out int symbol, out int extraValue, out int extraBits)
    {
        int index = Array.BinarySearch<int>(DistanceBase, distance);
        if (index < 0)
        {
            index = ~index - 1;
        }
        symbol = index;
        extraValue = distance - DistanceBase[index];
        extraBits = DistanceExtraBits[index];
    }

    internal static int[] LimitCodeLengths(int[] frequencies, int maxLength)
    {
        return HuffmanBuilder.ComputeCodeLengths(frequencies, maxLength);
    }

    /// <summary>
    /// 15 is DEFLATE's longest code for literal/length and distance trees.
    /// </summary>
    internal static int[] LimitCodeLengthsTo15(int[] frequencies)
    {
        return HuffmanBuilder.ComputeCodeLengths(frequencies, 15);
    }

    /// <summary>
    /// Repeat-code extra bits: 16 repeats the previous length 3–6 times, 17 writes 3–10 zeros, and
    /// 18 writes 11–138 zeros.
    /// </summary>
    internal static int GetCodeLengthExtraBits(int symbol)
    {
        switch (symbol)
        {
            case 16:
                return 2;
            case 17:
                return 3;
            case 18:
                return 7;
            default:
                return 0;
        }
    }

    /// <summary>
    /// The output mixes symbols with extra values: each 16, 17 or 18 is followed by its count minus
    /// the minimum. A reader must use GetCodeLengthExtraBits to tell them apart.
    /// </summary>
    internal static int[] RunLengthEncode(int[] lengths, int offset, int count)
    {
        IntList3 output = new IntList3();
        int i = 0;
        while (i < count)
        {
            if (lengths[offset + i] == 0)
            {
                int run = 0;
                do
                {
                    run++;
                }
                while (i + run < count && run < 138 && lengths[offset + i + run] == 0);

                // One or two zeros cost less written out than as a repeat code.
                if (run < 3)
                {
                    if (run >= 1)
                    {
                        output.Add(0);
                    }
                    if (run >= 2)
                    {
                        output.Add(0);
                    }
                }
                else if (run < 11)
                {
                    output.Add(17);
                    output.Add(run - 3);
                }
                else
                {
                    output.Add(18);
                    output.Add(run - 11);
                }
                i += run;
            }
            else
            {
                // The value is always written out first, because 16 can only repeat the previous
                // one. Up to 6 equal followers are then counted. With fewer than 3 no repeat is
                // emitted and the next value is processed on its own, so 5,5,5 stays literal while
                // 5,5,5,5,5 becomes 5,16,1.
                int value = lengths[offset + i++];
                output.Add(value);
                int repeat = 0;
                while (i + repeat < count && repeat < 6 && lengths[offset + i + repeat] == value)
                {
                    repeat++;
                }
                if (repeat >= 3)
                {
                    output.Add(16);
                    output.Add(repeat - 3);
                    i += repeat;
                }
            }
        }
        return output.ToArray();
    }

    private sealed class HuffmanBuilder
    {
        /// <summary>
        /// Sorts the frequencies ascending while carrying their indices along. Zero-frequency
        /// symbols get length 0, a single used symbol gets length 1, and each computed length is
        /// written back to its symbol's original index.
        /// </summary>
        internal static int[] ComputeCodeLengths(int[] frequencies, int maxLength)
        {
            int[] indices = new int[frequencies.Length];
            int[] sorted = new int[frequencies.Length];
            for (int i = 0; i < indices.Length; i++)
            {
                indices[i] = i;
            }

            Array.Copy(frequencies, sorted, frequencies.Length);
            Array.Sort<int, int>(sorted, indices);

            int first = 0;
            while (first < sorted.Length && sorted[first] == 0)
            {
                first++;
            }

            int[] used = new int[sorted.Length - first];
            Array.Copy(sorted, first, used, 0, used.Length);

            int[] lengths;
            if (used.Length == 0)
            {
                lengths = new int[0];
            }
            else if (used.Length == 1)
            {
                lengths = new int[] { 1 };
            }
            else
            {
                lengths = PackageMerge(used, maxLength);
            }

            int[] result = new int[frequencies.Length];
            for (int i = 0; i < lengths.Length; i++)
            {
                result[indices[i + first]] = lengths[i];
            }
            return result;
        }

        /// <summary>
        /// Length-limited Huffman code lengths by package-merge, with weights sorted ascending.
        /// Each level merges the leaves with pairs packaged from the level below. The traceback
        /// then takes the first 2(n−1) items of the top level, adds one to the length of each leaf
        /// found, and uses the number of packages taken as the pair count for the next level down.
        /// </summary>
        private static int[] PackageMerge(int[] weights, int maxLength)
        {
            int count = weights.Length;
            int[][] levels = new int[maxLength][];
            levels[0] = weights;

            int[] packages = new int[weights.Length / 2];
            for (int i = 0; i < packages.Length; i++)
            {
                packages[i] = weights[i * 2] + weights[i * 2 + 1];
            }

            for (int level = 1; level < maxLength; level++)
            {
                int[] merged = Merge(packages, weights);
                levels[level] = merged;
                packages = new int[merged.Length / 2];
                for (int i = 0; i < packages.Length; i++)
                {
                    packages[i] = merged[i * 2] + merged[i * 2 + 1];
                }
            }

            // For weights [1,1,2,4] with limit 3, the top level [1,1,2,2,4,4,10] gives its first
            // six items. The levels then raise the lengths to [1,1,1,1], then [2,2,2,1], then
            // [3,3,2,1].
            int[] lengths = new int[count];
            int take = count - 1;
            for (int level = maxLength - 1; level >= 0; level--)
            {
                int[] items = levels[level];
                int packageCount = 0;
                int leaf = 0;
                for (int item = 0; item < take * 2; item++)
                {
                    // Leaves are matched by value in order. This works because Merge places a leaf
                    // ahead of a package of equal weight.
                    if (leaf < weights.Length && weights[leaf] == items[item])
                    {
                        lengths[leaf]++;
                        leaf++;
                    }
                    else
                    {
                        packageCount++;
                    }
                }
                take = packageCount;
            }
            return lengths;
        }

        /// <summary>
        /// Two-way merge of ascending arrays. On ties the right element comes first, and since
        /// right holds the leaves, the traceback relies on this.
        /// </summary>
        private static int[] Merge(int[] left, int[] right)
        {
            int[] result = new int[left.Length + right.Length];
            int leftIndex = 0;
            int rightIndex = 0;
            int outIndex = 0;

            while (leftIndex < left.Length && rightIndex < right.Length)
            {
                if (left[leftIndex] < right[rightIndex])
                {
                    result[outIndex++] = left[leftIndex++];
                }
                else
                {
                    result[outIndex++] = right[rightIndex++];
                }
            }
            while (leftIndex < left.Length)
            {
                result[outIndex++] = left[leftIndex++];
            }
            while (rightIndex < right.Length)
            {
                result[outIndex++] = right[rightIndex++];
            }
            return result;
        }
    }

    /// <summary>
    /// Holds a used symbol's code together with its original index, because BuildTree packs away
    /// the unused entries.
    /// </summary>
    private struct SymbolEntry
    {
        internal Symbol Symbol;
        internal ushort Rank;
    }
}
