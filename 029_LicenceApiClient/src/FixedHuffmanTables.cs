/*
 * Builds the fixed DEFLATE code tables and the helpers that work with them. The static constructor
 * fills the length and distance base and extra-bit tables, writes a code into ey and a bit length
 * into ez for all 288 literal/length and 32 distance symbols, and turns both arrays into bit trees
 * held in FixedTree. AssignCodes derives canonical codes from lengths alone, BuildTreeNodes walks
 * those codes bit by bit into a tree, and the Get*Code methods map a length or distance to a
 * symbol plus extra bits. CodeLengthBuilder derives length-limited code lengths by package-merge,
 * and RunLengthEncode packs them with the repeat symbols 16, 17 and 18.
 */
using System;

internal sealed class FixedHuffmanTables
{
    /// <summary>
    /// Elements are written field by field in place, so HuffmanNode is a value type; the
    /// constructor fills every entry of both arrays before FixedTree is built from them.
    /// </summary>
    internal static HuffmanNode[] LiteralNodes;
    internal static HuffmanNode[] DistanceNodes;
    /// <summary>
    /// Holds the two tree roots built from LiteralNodes and DistanceNodes; it is assigned last in
    /// the static constructor because CreateTree reads both filled arrays.
    /// </summary>
    internal static ChecksumCalculator FixedTree;
    /// <summary>
    /// The DEFLATE order in which the 19 code-length symbols 0 to 18 are listed.
    /// </summary>
    internal static readonly int[] CodeLengthOrder;
    internal static readonly int[] LengthBases;
    internal static readonly int[] LengthExtraBits;
    internal static readonly int[] DistanceBases;
    internal static readonly int[] DistanceExtraBits;

    static FixedHuffmanTables()
    {
        LiteralNodes = new HuffmanNode[288];
        DistanceNodes = new HuffmanNode[32];
        CodeLengthOrder = new int[] { 16, 17, 18, 0, 8, 7, 9, 6, 10, 5, 11, 4, 12, 3, 13, 2, 14, 1, 15 };
        LengthBases = new int[] { 3, 4, 5, 6, 7, 8, 9, 10, 11, 13, 15, 17, 19, 23, 27, 31, 35, 43, 51, 59, 67, 83, 99, 115, 131, 163, 195, 227, 258 };
        // Entries 0 to 7 and 28 stay zero; the loop raises the count at every fourth index from 8,
        // so indices 8-11 get 1, 12-15 get 2, and so on up to 24-27 with 5.
        LengthExtraBits = new int[29];
        int lengthExtra = 0;
        for (int i = 8; i < 28; i++)
        {
            if (i % 4 == 0)
                lengthExtra++;
            LengthExtraBits[i] = lengthExtra;
        }
        DistanceBases = new int[] { 1, 2, 3, 4, 5, 7, 9, 13, 17, 25, 33, 49, 65, 97, 129, 193, 257, 385, 513, 769, 1025, 1537, 2049, 3073, 4097, 6145, 8193, 12289, 16385, 24577 };
        // Indices 0 to 3 stay zero; from 4 the count rises at each even index, so 4-5 get 1, 6-7
        // get 2, and so on up to 28-29 with 13.
        DistanceExtraBits = new int[30];
        int distanceExtra = 0;
        for (int i = 4; i < 30; i++)
        {
            if (i % 2 == 0)
                distanceExtra++;
            DistanceExtraBits[i] = distanceExtra;
        }
        // Symbols 0-143 get 8-bit codes from 48, 144-255 get 9-bit codes from 400, 256-279 get
        // 7-bit codes from 0, and 280-287 get 8-bit codes from 192; for example, symbol 144 gets
        // code 400 with length 9.
        for (int i = 0; i <= 143; i++)
        {
            LiteralNodes[i].ey = 48 + i;
            LiteralNodes[i].ez = 8;
        }
        for (int i = 144; i <= 255; i++)
        {
            LiteralNodes[i].ey = 400 + i - 144;
            LiteralNodes[i].ez = 9;
        }
        for (int i = 256; i <= 279; i++)
        {
            LiteralNodes[i].ey = i - 256;
            LiteralNodes[i].ez = 7;
        }
        for (int i = 280; i <= 287; i++)
        {
            LiteralNodes[i].ey = 192 + i - 280;
            LiteralNodes[i].ez = 8;
        }
        // Each distance symbol uses its own index as a 5-bit code.
        for (int i = 0; i <= 31; i++)
        {
            DistanceNodes[i].ey = i;
            DistanceNodes[i].ez = 5;
        }
        FixedTree = CreateTree(LiteralNodes, DistanceNodes);
    }

    /// <summary>
    /// Dot product of the two arrays; weights must be at least as long as values, and the sum uses
    /// unchecked int arithmetic.
    /// </summary>
    internal static int SumProducts(int[] values, int[] weights)
    {
        int sum = 0;
        for (int i = 0; i < values.Length; i++)
            sum += values[i] * weights[i];
        return sum;
    }

    /// <summary>
    /// Counts the bits needed under the fixed tables as each count times that symbol's ez. For
    /// example, 10 uses of literal 0 (8 bits) plus 2 of distance 3 (5 bits) give 90. literalCounts
    /// may hold at most 288 entries and distanceCounts at most 32.
    /// </summary>
    internal static int SumWeightedLengths(int[] literalCounts, int[] distanceCounts)
    {
        int sum = 0;
        for (int i = 0; i < literalCounts.Length; i++)
            sum += literalCounts[i] * LiteralNodes[i].ez;
        for (int i = 0; i < distanceCounts.Length; i++)
            sum += distanceCounts[i] * DistanceNodes[i].ez;
        return sum;
    }

    /// <summary>
    /// Copies each length into the ez of a fresh node array and lets AssignCodes fill ey; a zero
    /// length leaves ey at 0.
    /// </summary>
    internal static HuffmanNode[] BuildNodes(int[] lengths)
    {
        HuffmanNode[] nodes = new HuffmanNode[lengths.Length];
        for (int i = 0; i < lengths.Length; i++)
            nodes[i].ez = lengths[i];
        AssignCodes(nodes);
        return nodes;
    }

    /// <summary>
    /// Assigns canonical codes: shorter lengths get numerically smaller codes, and within one
    /// length codes rise with the symbol index. At least one node is required. For lengths
    /// {2,1,3,3}, nextCodes becomes 0, 2 and 6 for 1, 2 and 3 bits, giving codes 2, 0, 6, 7 (binary
    /// 10, 0, 110, 111).
    /// </summary>
    internal static void AssignCodes(HuffmanNode[] nodes)
    {
        int maxLength = nodes[0].ez;
        for (int i = 1; i < nodes.Length; i++)
        {
            if (maxLength < nodes[i].ez)
                maxLength = nodes[i].ez;
        }
        int[] lengthCounts = new int[maxLength + 1];
        for (int i = 0; i < nodes.Length; i++)
            lengthCounts[nodes[i].ez]++;
        int[] nextCodes = new int[maxLength + 1];
        int code = 0;
        // Zero-length symbols get no code, so their count must not push later codes up.
        lengthCounts[0] = 0;
        for (int bits = 1; bits <= maxLength; bits++)
        {
            // The first code of each length is the previous first code plus the number of codes of
            // the previous length, shifted left one bit.
            code = (code + lengthCounts[bits - 1]) << 1;
            nextCodes[bits] = code;
        }
        for (int i = 0; i < nodes.Length; i++)
        {
            int length = nodes[i].ez;
            if (length != 0)
            {
                nodes[i].ey = nextCodes[length];
                nextCodes[length]++;
            }
        }
    }

    /// <summary>
    /// Pairs a literal/length tree and a distance tree in one ChecksumCalculator; BuildTreeNodes
    /// builds both the same way.
    /// </summary>
    internal static ChecksumCalculator CreateTree(HuffmanNode[] literals, HuffmanNode[] distances)
    {
        return new ChecksumCalculator { PrimaryKeySource = BuildTreeNodes(literals), SecondaryKeySource = BuildTreeNodes(distances) };
    }

    /// <summary>
    /// Keeps only symbols with a nonzero ez and records each symbol index as Code, because
    /// positions shift once zero-length symbols are dropped; the build starts at depth 0 with an
    /// empty prefix.
    /// </summary>
    internal static TreeNode BuildTreeNodes(HuffmanNode[] nodes)
    {
        CodeEntry[] entries = new CodeEntry[nodes.Length];
        int count = 0;
        for (int i = 0; i < nodes.Length; i++)
        {
            if (nodes[i].ez > 0)
            {
                CodeEntry entry = default(CodeEntry);
                entry.Node = nodes[i];
                entry.Code = (ushort)i;
                entries[count++] = entry;
            }
        }
        return BuildSubtree(entries, count, 0, 0);
    }

    /// <summary>
    /// Splits entries on their next code bit, most significant first. When an entry's ez equals
    /// depth and its ey equals the prefix, this node becomes a leaf: IsRed is set, Rank takes the
    /// symbol and no children are built. For example, code 6 of length 3 (110) goes right, right,
    /// left and matches at depth 3 with prefix 6.
    /// </summary>
    private static TreeNode BuildSubtree(CodeEntry[] entries, int count, int prefix, int depth)
    {
        CodeEntry[] zeroBranch = new CodeEntry[count];
        CodeEntry[] oneBranch = new CodeEntry[count];
        TreeNode node = new TreeNode();
        node.IsRed = false;
        int zeroCount = 0;
        int oneCount = 0;
        for (int i = 0; i < count; i++)
        {
            CodeEntry entry = entries[i];
            if (entry.Node.ez == depth && entry.Node.ey == prefix)
            {
                node.IsRed = true;
                node.Rank = entry.Code;
            }
            else if (((entry.Node.ey >> (entry.Node.ez - depth - 1)) & 1) == 0)
            {
                zeroBranch[zeroCount++] = entry;
            }
            else
            {
                oneBranch[oneCount++] = entry;
            }
        }
        if (!node.IsRed)
        {
            // Children extend the prefix with a 0 or 1 bit; an empty branch stays null.
            if (zeroCount > 0)
                node.Left = BuildSubtree(zeroBranch, zeroCount, prefix << 1, depth + 1);
            if (oneCount > 0)
                node.Right = BuildSubtree(oneBranch, oneCount, prefix << 1 | 1, depth + 1);
        }
        return node;
    }

    /// <summary>
    /// Maps a length symbol 257-285 to its base length and extra-bit count; for example, 265 gives
    /// base 11 with 1 extra bit.
    /// </summary>
    internal static void GetLengthBase(int code, out int baseLength, out int extraBits)
    {
        baseLength = LengthBases[code - 257];
        extraBits = LengthExtraBits[code - 257];
    }

    internal static void GetLengthCode(int length, out int code, out int extraValue, out int extraBits)
    {
        // A miss returns the complement of the first larger base, so ~index - 1 is the last base
        // not above length. For example, 12 lands on index 8 (base 11), giving code 265, extra
        // value 1 and 1 extra bit, while 258 hits index 28 and gives code 285 with none. Lengths
        // below 3 give index -1.
        int index = Array.BinarySearch(LengthBases, length);
        if (index < 0)
            index = ~index - 1;
        code = index + 257;
        extraValue = length - LengthBases[index];
        extraBits = LengthExtraBits[index];
    }

    internal static void GetDistanceCode(int distance, out int code, out int extraValue, out int extraBits)
    {
        // Same lookup for distances: distance 6 falls on index 4 (base 5), giving code 4 with
        // extra value 1 in 1 extra bit.
        int index = Array.BinarySearch(DistanceBases, distance);
        if (index < 0)
            index = ~index - 1;
        code = index;
        extraValue = distance - DistanceBases[index];
        extraBits = DistanceExtraBits[index];
    }

    /// <summary>
    /// Caps every code length at maxBits; BuildCodeLengths passes 15.
    /// </summary>
    internal static int[] BuildLimitedCodeLengths(int[] frequencies, int maxBits)
    {
        return CodeLengthBuilder.ComputeCodeLengths(frequencies, maxBits);
    }

    internal static int[] BuildCodeLengths(int[] frequencies)
    {
        return CodeLengthBuilder.ComputeCodeLengths(frequencies, 15);
    }

    /// <summary>
    /// Extra-bit counts after repeat symbols: 2 for 16, 3 for 17, 7 for 18, and 0 for any other
    /// symbol.
    /// </summary>
    internal static int GetRepeatExtraBits(int symbol)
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
    /// Encodes lengths[offset..offset+count) as one flat list in which each 16, 17 or 18 is
    /// directly followed by its raw extra value. Zero runs of 1-2 are written literally, runs of
    /// 3-10 as 17 and run-3, and runs of 11-138 as 18 and run-11. A nonzero length is written once,
    /// and a following run of 3 to 6 equal values becomes 16 and repeat-3; shorter runs are handled
    /// on later passes. For example, {8,8,8,8,8,0,0} gives {8,16,1,0,0}.
    /// </summary>
    internal static int[] RunLengthEncode(int[] lengths, int offset, int count)
    {
        IntList result = new IntList();
        int position = 0;
        while (position < count)
        {
            if (lengths[offset + position] == 0)
            {
                int run = 1;
                while (position + run < count && run < 138 && lengths[offset + position + run] == 0)
                    run++;
                if (run < 3)
                {
                    if (run >= 1)
                        result.Add(0);
                    if (run >= 2)
                        result.Add(0);
                }
                else if (run < 11)
                {
                    result.Add(17);
                    result.Add(run - 3);
                }
                else
                {
                    result.Add(18);
                    result.Add(run - 11);
                }
                position += run;
            }
            else
            {
                int value = lengths[offset + position++];
                result.Add(value);
                int repeat = 0;
                while (position + repeat < count && repeat < 6 && lengths[offset + position + repeat] == value)
                    repeat++;
                if (repeat >= 3)
                {
                    result.Add(16);
                    result.Add(repeat - 3);
                    position += repeat;
                }
            }
        }
        return result.ToArray();
    }

    private sealed class CodeLengthBuilder
    {
        /// <summary>
        /// Sorts frequencies ascending, carrying symbol indices along, drops zero-frequency symbols
        /// and maps the lengths back to symbol order; unused symbols get 0. No used symbols gives
        /// all zeros, and a single one gets length 1, since package-merge needs at least two.
        /// </summary>
        internal static int[] ComputeCodeLengths(int[] frequencies, int maxBits)
        {
            int[] symbols = new int[frequencies.Length];
            for (int i = 0; i < symbols.Length; i++)
                symbols[i] = i;
            int[] sorted = new int[frequencies.Length];
            Array.Copy(frequencies, sorted, frequencies.Length);
            Array.Sort(sorted, symbols);
            int firstUsed = 0;
            while (firstUsed < sorted.Length && sorted[firstUsed] == 0)
                firstUsed++;
            int[] used = new int[sorted.Length - firstUsed];
            Array.Copy(sorted, firstUsed, used, 0, used.Length);
            int[] usedLengths;
            if (used.Length == 0)
                usedLengths = new int[0];
            else if (used.Length == 1)
                usedLengths = new int[] { 1 };
            else
                usedLengths = PackageMerge(used, maxBits);
            int[] lengths = new int[frequencies.Length];
            for (int i = 0; i < usedLengths.Length; i++)
                lengths[symbols[i + firstUsed]] = usedLengths[i];
            return lengths;
        }

        /// <summary>
        /// Package-merge on ascending frequencies. Level 0 holds the leaves, and each higher level
        /// merges pairwise sums of the level below with the leaves. Selection takes 2(n-1) items at
        /// the top and walks down, adding a bit to each leaf taken, found by matching the next
        /// symbol's frequency, and expanding each package into two items below. For example,
        /// {1,1,2} with maxBits 2 makes level 1 {1,1,2,2} and yields {2,2,1}.
        /// </summary>
        private static int[] PackageMerge(int[] frequencies, int maxBits)
        {
            int symbolCount = frequencies.Length;
            int[][] levels = new int[maxBits][];
            levels[0] = frequencies;
            int[] packages = new int[frequencies.Length / 2];
            for (int i = 0; i < packages.Length; i++)
                packages[i] = frequencies[i * 2] + frequencies[i * 2 + 1];
            for (int level = 1; level < maxBits; level++)
            {
                int[] merged = Merge(packages, frequencies);
                levels[level] = merged;
                packages = new int[merged.Length / 2];
                for (int i = 0; i < packages.Length; i++)
                    packages[i] = merged[i * 2] + merged[i * 2 + 1];
            }
            int[] lengths = new int[symbolCount];
            int take = symbolCount - 1;
            for (int level = maxBits - 1; level >= 0; level--)
            {
                int[] items = levels[level];
                int packageCount = 0;
                int symbol = 0;
                for (int i = 0; i < take * 2; i++)
                {
                    if (symbol < frequencies.Length && frequencies[symbol] == items[i])
                    {
                        lengths[symbol]++;
                        symbol++;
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
        /// Merges two ascending arrays into one ascending array; on a tie the leaf is placed first.
        /// </summary>
        private static int[] Merge(int[] packages, int[] leaves)
        {
            int[] merged = new int[packages.Length + leaves.Length];
            int packageIndex = 0;
            int leafIndex = 0;
            int mergedIndex = 0;
            while (packageIndex < packages.Length && leafIndex < leaves.Length)
            {
                if (packages[packageIndex] < leaves[leafIndex])
                    merged[mergedIndex++] = packages[packageIndex++];
                else
                    merged[mergedIndex++] = leaves[leafIndex++];
            }
            while (packageIndex < packages.Length)
                merged[mergedIndex++] = packages[packageIndex++];
            while (leafIndex < leaves.Length)
                merged[mergedIndex++] = leaves[leafIndex++];
            return merged;
        }
    }

    /// <summary>
    /// Pairs a copy of a node with its symbol index, since BuildSubtree works on a subset where
    /// array position no longer equals the symbol.
    /// </summary>
    private struct CodeEntry
    {
        internal HuffmanNode Node;
        internal ushort Code;
    }
}
