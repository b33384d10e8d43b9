/*
 * Builds the fixed tables for DEFLATE-style Huffman coding and the helpers that turn symbol
 * frequencies into code lengths, code lengths into canonical codes, and codes into a binary
 * decoding tree. The static constructor fills the length and distance base and extra-bit tables
 * and the fixed literal and distance codes, then builds FixedTree from them. An encoder can map a
 * match length or distance to a symbol with EncodeLength and EncodeDistance. It can then choose
 * code lengths with BuildLengths, which uses package-merge, and assign codes with AssignCodes.
 * RunLengthEncode compresses a list of code lengths for a block header.
 */
using System;

internal sealed class DeflateTables
{
    internal static HuffmanCode[] FixedLiteralCodes;
    internal static HuffmanCode[] FixedDistanceCodes;
    internal static Tree FixedTree;
    /// <summary>
    /// Order in which the code-length alphabet's lengths are stored in a dynamic block header, most
    /// likely first.
    /// </summary>
    internal static readonly int[] CodeLengthOrder;
    /// <summary>
    /// Smallest match length for each length symbol 257 to 285, indexed by symbol minus 257.
    /// </summary>
    internal static readonly int[] LengthBase;
    internal static readonly int[] LengthExtraBits;
    internal static readonly int[] DistanceBase;
    internal static readonly int[] DistanceExtraBits;

    static DeflateTables()
    {
        CodeLengthOrder = new int[] { 16, 17, 18, 0, 8, 7, 9, 6, 10, 5, 11, 4, 12, 3, 13, 2, 14, 1, 15 };

        LengthBase = new int[]
        {
            3, 4, 5, 6, 7, 8, 9, 10, 11, 13, 15, 17, 19, 23, 27, 31,
            35, 43, 51, 59, 67, 83, 99, 115, 131, 163, 195, 227, 258
        };

        // Entries 0 to 7 and 28 stay 0, so lengths 3 to 10 and 258 need no extra bits. The loop
        // gives 1 bit for indexes 8 to 11 and rises by one every four indexes, up to 5 bits for 24
        // to 27.
        LengthExtraBits = new int[29];
        int lengthExtra = 0;
        for (int i = 8; i < 28; i++)
        {
            if (i % 4 == 0)
            {
                lengthExtra++;
            }
            LengthExtraBits[i] = lengthExtra;
        }

        DistanceBase = new int[]
        {
            1, 2, 3, 4, 5, 7, 9, 13, 17, 25, 33, 49, 65, 97, 129, 193,
            257, 385, 513, 769, 1025, 1537, 2049, 3073, 4097, 6145, 8193, 12289, 16385, 24577
        };

        // Indexes 0 to 3 stay 0, and the loop adds one extra bit every two indexes, so 4 and 5 get
        // 1 and 28 and 29 get 13. This matches the gaps in DistanceBase, for example 24577 + 2^13
        // - 1 = 32768.
        DistanceExtraBits = new int[30];
        int distanceExtra = 0;
        for (int i = 4; i < 30; i++)
        {
            if (i % 2 == 0)
            {
                distanceExtra++;
            }
            DistanceExtraBits[i] = distanceExtra;
        }

        // These are the fixed literal/length and distance codes, with lengths 8, 9, 7 and 8 over
        // the four literal ranges and 5 bits for every distance symbol. For example, literal 144
        // gets the 9-bit code 400.
        FixedLiteralCodes = new HuffmanCode[288];
        FixedDistanceCodes = new HuffmanCode[32];

        for (int i = 0; i <= 143; i++)
        {
            FixedLiteralCodes[i].Code = 48 + i;
            FixedLiteralCodes[i].Length = 8;
        }
        for (int i = 144; i <= 255; i++)
        {
            FixedLiteralCodes[i].Code = 400 + i - 144;
            FixedLiteralCodes[i].Length = 9;
        }
        for (int i = 256; i <= 279; i++)
        {
            FixedLiteralCodes[i].Code = i - 256;
            FixedLiteralCodes[i].Length = 7;
        }
        for (int i = 280; i <= 287; i++)
        {
            FixedLiteralCodes[i].Code = 192 + i - 280;
            FixedLiteralCodes[i].Length = 8;
        }
        for (int i = 0; i <= 31; i++)
        {
            FixedDistanceCodes[i].Code = i;
            FixedDistanceCodes[i].Length = 5;
        }

        // The fixed tree is built once here, after both code arrays are filled, because CreateTree
        // needs their final codes.
        FixedTree = CreateTree(FixedLiteralCodes, FixedDistanceCodes);
    }

    /// <summary>
    /// Multiplies element-wise and sums, for example a frequency vector against a length vector to
    /// get a bit count. The loop runs over first's length, so second must be at least as long.
    /// </summary>
    internal static int DotProduct(int[] first, int[] second)
    {
        int sum = 0;
        for (int i = 0; i < first.Length; i++)
        {
            sum += first[i] * second[i];
        }
        return sum;
    }

    /// <summary>
    /// Counts the bits the fixed codes would spend on the given symbol counts, not counting extra
    /// bits. The two arrays may be no longer than 288 and 32.
    /// </summary>
    internal static int ComputeCost(int[] literalFrequencies, int[] distanceFrequencies)
    {
        int cost = 0;
        for (int i = 0; i < literalFrequencies.Length; i++)
        {
            cost += literalFrequencies[i] * FixedLiteralCodes[i].Length;
        }
        for (int i = 0; i < distanceFrequencies.Length; i++)
        {
            cost += distanceFrequencies[i] * FixedDistanceCodes[i].Length;
        }
        return cost;
    }

    /// <summary>
    /// Wraps plain lengths as codes and gives them canonical code values, so the result can go
    /// straight to BuildTree.
    /// </summary>
    internal static HuffmanCode[] MakeCodeItems(int[] lengths)
    {
        var codes = new HuffmanCode[lengths.Length];
        for (int i = 0; i < lengths.Length; i++)
        {
            codes[i].Length = lengths[i];
        }
        AssignCodes(codes);
        return codes;
    }

    /// <summary>
    /// Assigns canonical Huffman codes: shorter codes come first, and equal lengths get consecutive
    /// values in symbol order. The array must be non-empty, since codes[0] seeds the maximum.
    /// </summary>
    internal static void AssignCodes(HuffmanCode[] codes)
    {
        int maxLength = codes[0].Length;
        for (int i = 1; i < codes.Length; i++)
        {
            if (maxLength < codes[i].Length)
            {
                maxLength = codes[i].Length;
            }
        }

        var lengthCounts = new int[maxLength + 1];
        for (int i = 0; i < codes.Length; i++)
        {
            lengthCounts[codes[i].Length]++;
        }

        var nextCode = new int[maxLength + 1];
        int code = 0;
        // Zero-length symbols are counted above but get no code. Clearing their count keeps them
        // from shifting the first 1-bit code.
        lengthCounts[0] = 0;
        for (int bits = 1; bits <= maxLength; bits++)
        {
            // Gives the first code of each length. For lengths {2,1,3,3}: counts are 1,1,2, so
            // nextCode[1]=0, nextCode[2]=(0+1)<<1=2, nextCode[3]=(2+1)<<1=6. Symbols get 2, 0, 6
            // and 7.
            code = (code + lengthCounts[bits - 1]) << 1;
            nextCode[bits] = code;
        }

        for (int i = 0; i < codes.Length; i++)
        {
            int length = codes[i].Length;
            if (length != 0)
            {
                codes[i].Code = nextCode[length];
                nextCode[length]++;
            }
        }
    }

    /// <summary>
    /// Root decodes literal/length codes and Nil decodes distance codes.
    /// </summary>
    internal static Tree CreateTree(HuffmanCode[] literalCodes, HuffmanCode[] distanceCodes)
    {
        return new Tree { Root = BuildTree(literalCodes), Nil = BuildTree(distanceCodes) };
    }

    /// <summary>
    /// Keeps only symbols with a nonzero length, with their index as the symbol, and splits them
    /// bit by bit from the top starting at an empty prefix.
    /// </summary>
    internal static Node BuildTree(HuffmanCode[] codes)
    {
        var entries = new CodeEntry[codes.Length];
        int count = 0;
        for (int i = 0; i < codes.Length; i++)
        {
            if (codes[i].Length > 0)
            {
                var entry = default(CodeEntry);
                entry.Code = codes[i];
                entry.Symbol = (ushort)i;
                entries[count++] = entry;
            }
        }
        return BuildSubtree(entries, count, 0, 0);
    }

    /// <summary>
    /// At each depth, an entry whose whole code equals the current prefix becomes this node's Key,
    /// and IsRed marks that node as a leaf. The other entries go to Left or Right by their next
    /// bit, counted from the most significant bit of the code.
    /// </summary>
    private static Node BuildSubtree(CodeEntry[] entries, int count, int prefix, int depth)
    {
        var zeros = new CodeEntry[count];
        var ones = new CodeEntry[count];
        var node = new Node();
        node.IsRed = false;
        int onesCount = 0;
        int zerosCount = 0;

        for (int i = 0; i < count; i++)
        {
            var entry = entries[i];
            if (entry.Code.Code == prefix && entry.Code.Length == depth)
            {
                node.IsRed = true;
                node.Key = entry.Symbol;
            }
            else if (((entry.Code.Code >> (entry.Code.Length - depth - 1)) & 1) != 0)
            {
                ones[onesCount++] = entry;
            }
            else
            {
                zeros[zerosCount++] = entry;
            }
        }

        // A leaf returns at once, so its other entries are dropped. With a prefix-free code, a
        // leaf has none.
        if (node.IsRed)
        {
            return node;
        }

        if (zerosCount > 0)
        {
            node.Left = BuildSubtree(zeros, zerosCount, prefix << 1, depth + 1);
        }
        if (onesCount > 0)
        {
            node.Right = BuildSubtree(ones, onesCount, (prefix << 1) | 1, depth + 1);
        }
        return node;
    }

    /// <summary>
    /// Reverse of EncodeLength: the symbol must be in 257 to 285. It gives the base length and how
    /// many extra bits follow.
    /// </summary>
    internal static void GetLengthInfo(int symbol, out int baseLength, out int extraBits)
    {
        baseLength = LengthBase[symbol - 257];
        extraBits = LengthExtraBits[symbol - 257];
    }

    /// <summary>
    /// Finds the largest base that is not above length. An exact hit keeps its index, and otherwise
    /// ~index - 1 steps back from the insertion point. For length 20: 19 is at index 12, so the
    /// symbol is 269, the extra value is 1 and there are 2 extra bits. Length must be 3 to 258.
    /// </summary>
    internal static void EncodeLength(int length, out int symbol, out int extraValue, out int extraBits)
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
    /// Same search over DistanceBase, where the symbol is the index itself. For distance 100: base
    /// 97 at index 13 gives symbol 13, extra value 3 and 5 extra bits.
    /// </summary>
    internal static void EncodeDistance(int distance, out int symbol, out int extraValue, out int extraBits)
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

    internal static int[] BuildLimitedLengths(int[] frequencies, int maxBits)
    {
        return HuffmanLengthBuilder.BuildLengths(frequencies, maxBits);
    }

    /// <summary>
    /// 15 is the longest code length DEFLATE allows for literal/length and distance codes.
    /// </summary>
    internal static int[] BuildStandardLengths(int[] frequencies)
    {
        return HuffmanLengthBuilder.BuildLengths(frequencies, 15);
    }

    /// <summary>
    /// Extra bits after code-length symbols: 16 repeats the previous length 3 to 6 times, 17
    /// repeats zero 3 to 10 times, and 18 repeats zero 11 to 138 times.
    /// </summary>
    internal static int CodeLengthExtraBits(int symbol)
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
    /// The output mixes symbols and operands. After each 16, 17 or 18, the next entry is its repeat
    /// count minus the minimum, not a length, so a reader must parse by position.
    /// </summary>
    internal static int[] RunLengthEncode(int[] lengths, int offset, int count)
    {
        var result = new IntList2();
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

                // One or two zeros are cheaper as plain zeros. Runs of 3 to 10 use 17, and longer
                // runs use 18, capped at 138 by the loop above.
                if (run < 3)
                {
                    if (run >= 1)
                    {
                        result.Add(0);
                    }
                    if (run >= 2)
                    {
                        result.Add(0);
                    }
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
                i += run;
            }
            else
            {
                // A nonzero length is always written once itself. Up to 6 following copies can
                // then be folded into one 16.
                int value = lengths[offset + i++];
                result.Add(value);

                int repeat = 0;
                while (i + repeat < count && repeat < 6 && lengths[offset + i + repeat] == value)
                {
                    repeat++;
                }

                // Fewer than 3 copies are not consumed here. The next pass of the loop writes them
                // one at a time, so 8,8,8,8,8 becomes 8, 16, 1.
                if (repeat >= 3)
                {
                    result.Add(16);
                    result.Add(repeat - 3);
                    i += repeat;
                }
            }
        }
        return result.ToArray();
    }

    private sealed class HuffmanLengthBuilder
    {
        /// <summary>
        /// Sorts copies of the frequencies with an index array carried along, so each length can be
        /// written back to its symbol. Zero frequencies sort first and are skipped, so they keep
        /// length 0. A single used symbol gets length 1.
        /// </summary>
        internal static int[] BuildLengths(int[] frequencies, int maxBits)
        {
            var order = new int[frequencies.Length];
            var sorted = new int[frequencies.Length];
            for (int i = 0; i < order.Length; i++)
            {
                order[i] = i;
            }

            Array.Copy(frequencies, sorted, frequencies.Length);
            Array.Sort<int, int>(sorted, order);

            int first = 0;
            while (first < sorted.Length && sorted[first] == 0)
            {
                first++;
            }

            var weights = new int[sorted.Length - first];
            Array.Copy(sorted, first, weights, 0, weights.Length);

            int[] lengths;
            if (weights.Length == 0)
            {
                lengths = new int[0];
            }
            else if (weights.Length == 1)
            {
                lengths = new int[] { 1 };
            }
            else
            {
                lengths = PackageMerge(weights, maxBits);
            }

            var result = new int[frequencies.Length];
            for (int i = 0; i < lengths.Length; i++)
            {
                result[order[i + first]] = lengths[i];
            }
            return result;
        }

        /// <summary>
        /// Package-merge over weights sorted ascending. Each level merges the original weights with
        /// pairs packaged from the level above it.
        /// </summary>
        private static int[] PackageMerge(int[] weights, int maxBits)
        {
            int symbolCount = weights.Length;
            var levels = new int[maxBits][];
            levels[0] = weights;

            // An odd item at the end of a level is left out of the packages.
            var packages = new int[weights.Length / 2];
            for (int i = 0; i < packages.Length; i++)
            {
                packages[i] = weights[i * 2] + weights[i * 2 + 1];
            }

            for (int level = 1; level < maxBits; level++)
            {
                var merged = Merge(packages, weights);
                levels[level] = merged;
                packages = new int[merged.Length / 2];
                for (int i = 0; i < packages.Length; i++)
                {
                    packages[i] = merged[i * 2] + merged[i * 2 + 1];
                }
            }

            var lengths = new int[symbolCount];
            // Working down from the deepest merged level, the first 2n-2 items are taken. Each
            // item that equals the next original weight adds one to that symbol's length, and
            // every other item counts as a package. The number of packages sets how many pairs to
            // take one level up. For weights {1,1,5} with maxBits 2, the levels are {1,1,5} and
            // {1,1,2,5}. This gives lengths {2,2,1}.
            int take = symbolCount - 1;
            for (int level = maxBits - 1; level >= 0; level--)
            {
                var row = levels[level];
                int packagesUsed = 0;
                int weightIndex = 0;
                for (int i = 0; i < take * 2; i++)
                {
                    if (weightIndex < weights.Length && weights[weightIndex] == row[i])
                    {
                        lengths[weightIndex]++;
                        weightIndex++;
                    }
                    else
                    {
                        packagesUsed++;
                    }
                }
                take = packagesUsed;
            }
            return lengths;
        }

        /// <summary>
        /// Two-way merge of two ascending arrays. On a tie the weight goes first, because the test
        /// uses strict less-than.
        /// </summary>
        private static int[] Merge(int[] packages, int[] weights)
        {
            var result = new int[packages.Length + weights.Length];
            int packageIndex = 0;
            int weightIndex = 0;
            int resultIndex = 0;

            while (packageIndex < packages.Length && weightIndex < weights.Length)
            {
                if (packages[packageIndex] < weights[weightIndex])
                {
                    result[resultIndex++] = packages[packageIndex++];
                }
                else
                {
                    result[resultIndex++] = weights[weightIndex++];
                }
            }
            while (packageIndex < packages.Length)
            {
                result[resultIndex++] = packages[packageIndex++];
            }
            while (weightIndex < weights.Length)
            {
                result[resultIndex++] = weights[weightIndex++];
            }
            return result;
        }
    }

    /// <summary>
    /// Pairs a code with its symbol index so that BuildSubtree can split entries while keeping
    /// track of which symbol each one decodes to.
    /// </summary>
    private struct CodeEntry
    {
        internal HuffmanCode Code;
        internal ushort Symbol;
    }
}
