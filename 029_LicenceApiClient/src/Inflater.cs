/*
 * Decompresses a DEFLATE-style bit stream. Inflate pumps an InflateStream into an output stream
 * through an 81920-byte buffer. InflateStream reads each block header through a BitReader. It then
 * either copies stored bytes straight from the input or walks Huffman trees from
 * FixedHuffmanTables to decode literals and length/distance back-references. Every byte it
 * produces is also appended to a SlidingWindow, which is where back-references are copied from.
 * Decoding state lives in InflateStream fields, so Read can stop when the caller's buffer is full
 * and resume on the next call.
 */
using System;
using System.IO;

internal sealed class Inflater
{
    public static void Inflate(System.IO.Stream input, System.IO.Stream output)
    {
        byte[] buffer = new byte[81920];
        Inflater.InflateStream inflateStream = new Inflater.InflateStream(input);
        int read;
        // Read returns 0 only once the final block is exhausted, so the loop copies the whole
        // decompressed stream.
        while ((read = inflateStream.Read(buffer, 0, buffer.Length)) > 0)
        {
            output.Write(buffer, 0, read);
        }
    }

    /// <summary>
    /// Pull-style decoder: each Read fills as much of the caller's buffer as it can, crossing block
    /// boundaries as needed.
    /// </summary>
    public sealed class InflateStream
    {
        private const int StoredBlock = 2;
        private const int FixedBlock = 13;
        private const int DynamicBlock = 5;
        private const int EndOfBlockSymbol = 256;
        private const int LastLengthSymbol = 285;
        private const int StoredLengthMask = 0xC1F8;

        /// <summary>
        /// Bit-level source shared by header parsing, table reading and symbol decoding; all of
        /// them must consume bits in stream order.
        /// </summary>
        private Inflater.BitReader reader;
        /// <summary>
        /// Trees for the current Huffman block, or null for a stored block; both subtrees are read
        /// through PrimaryKeySource and SecondaryKeySource.
        /// </summary>
        private ChecksumCalculator trees;
        private bool finalBlock;
        private int storedRemaining;
        private long blockStartBits;
        private long blockEndBits;
        private bool endOfStream;
        /// <summary>
        /// Bytes of a back-reference still to be copied after the caller's buffer filled; a value
        /// above zero is resumed first on the next InflateBlock call.
        /// </summary>
        private int pendingLength;
        private bool endOfBlock;
        /// <summary>
        /// 32769 bytes of history; back-reference distances larger than this are rejected.
        /// </summary>
        private Inflater.SlidingWindow window = new Inflater.SlidingWindow(32769);
        /// <summary>
        /// -1 means no block is active, so Read must parse a header before decoding.
        /// </summary>
        private int blockType = -1;
        private int pendingDistance = -1;

        public InflateStream(System.IO.Stream input)
        {
            reader = new Inflater.BitReader(input);
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            if (count == 0 || endOfStream)
            {
                return 0;
            }
            int total = 0;
            while (total < count)
            {
                // ReadBlockHeader returns false only after the final block has ended, which
                // latches endOfStream.
                while (blockType < 0 && !endOfStream)
                {
                    endOfStream = !ReadBlockHeader();
                }
                if (endOfStream)
                {
                    break;
                }
                int read = InflateBlock(buffer, offset + total, count - total);
                // Zero output means the current block is used up, so clearing blockType forces the
                // next header to be read on the next pass.
                if (read <= 0)
                {
                    blockType = -1;
                    continue;
                }
                total += read;
            }
            return total;
        }

        private bool ReadBlockHeader()
        {
            // The final-block bit was set on the previous header, so no more headers follow.
            if (finalBlock)
            {
                return false;
            }
            blockStartBits = reader.totalBits;
            finalBlock = reader.ReadBits(1) > 0;
            // Four bits select the block type, and the values are compared against the constants
            // above.
            blockType = reader.ReadBits(4);
            if (blockType == StoredBlock)
            {
                reader.AlignToByte();
                // The 16-bit length is stored XORed with StoredLengthMask, so this undoes that
                // mask.
                storedRemaining = reader.ReadBits(16) ^ StoredLengthMask;
                trees = null;
                // Keeps the Huffman branch of InflateBlock from running for a stored block.
                endOfBlock = true;
            }
            else if (blockType == FixedBlock)
            {
                storedRemaining = 0;
                trees = FixedHuffmanTables.FixedTree;
                endOfBlock = false;
            }
            else if (blockType == DynamicBlock)
            {
                HuffmanNode[] literalNodes, distanceNodes;
                // The dynamic tables are read before the trees are built, because the code lengths
                // sit in the bit stream right after the header.
                this.ReadDynamicTables(reader, out literalNodes, out distanceNodes);
                storedRemaining = 0;
                trees = FixedHuffmanTables.CreateTree(literalNodes, distanceNodes);
                endOfBlock = false;
            }
            blockEndBits = reader.totalBits;
            return true;
        }

        /// <summary>
        /// Returns the number of bytes written into buffer. A result of 0 means the block had
        /// nothing left when the call began.
        /// </summary>
        private int InflateBlock(byte[] buffer, int offset, int count)
        {
            int start = offset;
            if (blockType == StoredBlock)
            {
                // Stored data is copied in chunks no bigger than count, so a long stored block
                // spans several calls.
                if (storedRemaining > 0)
                {
                    int chunk = System.Math.Min(count, storedRemaining);
                    reader.ReadBytes(buffer, offset, chunk);
                    window.Write(buffer, offset, chunk);
                    storedRemaining -= chunk;
                    count -= chunk;
                    offset += chunk;
                }
            }
            else if (!this.endOfBlock)
            {
                // Finishes a match cut short by a full buffer in an earlier call before any new
                // symbol is decoded.
                if (pendingLength > 0)
                {
                    CopyMatch(buffer, ref offset, ref count);
                }
                if (count > 0)
                {
                    do
                    {
                        int symbol = DecodeSymbol(reader, trees.PrimaryKeySource);
                        // Once the end symbol is seen, endOfBlock stays set, so the next call
                        // returns 0 and moves on to the next header.
                        this.endOfBlock = symbol == EndOfBlockSymbol;
                        if (this.endOfBlock)
                        {
                            break;
                        }
                        if (symbol < 256)
                        {
                            buffer[offset++] = (byte)symbol;
                            window.WriteByte((byte)symbol);
                            count--;
                            continue;
                        }
                        if (symbol <= LastLengthSymbol)
                        {
                            int length = DecodeLength(reader, symbol);
                            int distance = DecodeDistance(reader, trees.SecondaryKeySource);
                            // A distance must point into history that exists. For example,
                            // distance 10 after only 4 bytes of output throws.
                            if (distance <= 0 || distance > window.size || distance > window.totalWritten)
                            {
                                throw new InvalidDataException("Invalid back-reference distance.");
                            }
                            pendingDistance = distance;
                            pendingLength = length;
                            CopyMatch(buffer, ref offset, ref count);
                        }
                    } while (count > 0);
                }
            }
            blockEndBits = reader.totalBits;
            return offset - start;
        }

        /// <summary>
        /// Copies min(pendingLength, count) bytes and leaves the rest in pendingLength. When the
        /// distance is shorter than the length, the fetched chunk repeats. For example, distance 3
        /// and length 5 over history "abc" fetch [a,b,c], copy it once, then copy "ab", giving
        /// "abcab".
        /// </summary>
        private void CopyMatch(byte[] buffer, ref int offset, ref int count)
        {
            int length = System.Math.Min(pendingLength, count);
            byte[] recent = window.CopyRecent(pendingDistance, System.Math.Min(length, pendingDistance));
            pendingLength -= length;
            count -= length;
            while (length > recent.Length)
            {
                Array.Copy(recent, 0, buffer, offset, recent.Length);
                offset += recent.Length;
                length -= recent.Length;
                // Each copied chunk also goes into the window, so a resumed match keeps the same
                // period relative to the newest byte.
                window.Write(recent, 0, recent.Length);
            }
            Array.Copy(recent, 0, buffer, offset, length);
            offset += length;
            window.Write(recent, 0, length);
        }

        /// <summary>
        /// Discards up to count decoded bytes and returns true only if all of them were available
        /// before the stream ended.
        /// </summary>
        public bool SkipBytes(int count)
        {
            byte[] buffer = new byte[1024];
            int read;
            while ((count > 0) && ((read = Read(buffer, 0, System.Math.Min(1024, count))) > 0))
            {
                count -= read;
            }
            return count <= 0;
        }

        /// <summary>
        /// Decodes and discards everything up to the end of the stream, leaving the reader past the
        /// final block.
        /// </summary>
        public void Drain()
        {
            byte[] buffer = new byte[1024];
            do
            {
            } while (Read(buffer, 0, 1024) > 0);
        }

        /// <summary>
        /// Walks the tree one bit at a time: a 1 goes Right and a 0 goes Left, until a node with
        /// IsRed set is reached. That node's Rank is the symbol.
        /// </summary>
        private static int DecodeSymbol(Inflater.BitReader reader, TreeNode node)
        {
            while (node != null && !node.IsRed)
            {
                node = reader.ReadBits(1) > 0 ? node.Right : node.Left;
            }
            if (node == null)
            {
                throw new InvalidDataException("Invalid Huffman code.");
            }
            return node.Rank;
        }

        /// <summary>
        /// The length is the base value from GetLengthBase plus that many extra bits read
        /// LSB-first.
        /// </summary>
        private static int DecodeLength(Inflater.BitReader reader, int symbol)
        {
            int value, extraBits;
            FixedHuffmanTables.GetLengthBase(symbol, out value, out extraBits);
            if (extraBits > 0)
            {
                return value + reader.ReadBits(extraBits);
            }
            return value;
        }

        private static int DecodeDistance(Inflater.BitReader reader, TreeNode tree)
        {
            int code = DecodeSymbol(reader, tree);
            // Bounds the code against both distance tables, so a malformed tree can't index past
            // them.
            if (code < 0 || code >= FixedHuffmanTables.DistanceBases.Length || code >= FixedHuffmanTables.DistanceExtraBits.Length)
            {
                throw new InvalidDataException("Invalid distance code.");
            }
            int distance = FixedHuffmanTables.DistanceBases[code];
            int extraBits = FixedHuffmanTables.DistanceExtraBits[code];
            if (extraBits <= 0)
            {
                return distance;
            }
            return distance + reader.ReadBits(extraBits);
        }

        private void ReadDynamicTables(Inflater.BitReader reader, out HuffmanNode[] literalNodes, out HuffmanNode[] distanceNodes)
        {
            // Header counts carry fixed offsets. For example, raw values 0, 0 and 0 give 257
            // literal codes, 1 distance code and 4 code-length codes.
            int literalCount = reader.ReadBits(5) + 257;
            int distanceCount = reader.ReadBits(5) + 1;
            int codeLengthCount = reader.ReadBits(4) + 4;
            int[] order = FixedHuffmanTables.CodeLengthOrder;
            int[] codeLengthLengths = new int[19];
            for (int i = 0; i < codeLengthCount; i++)
            {
                // Code-length code lengths arrive in the permuted CodeLengthOrder. Entries that
                // are not read stay 0.
                codeLengthLengths[order[i]] = reader.ReadBits(3);
            }
            TreeNode codeLengthTree = FixedHuffmanTables.BuildTreeNodes(FixedHuffmanTables.BuildNodes(codeLengthLengths));
            // Literal and distance lengths are decoded as one sequence, so a repeat run may cross
            // from one table into the other. They are split afterwards.
            int[] lengths = ReadCodeLengths(reader, codeLengthTree, literalCount + distanceCount);
            literalNodes = new HuffmanNode[literalCount];
            for (int i = 0; i < literalCount; i++)
            {
                literalNodes[i].CodeLength = lengths[i];
            }
            FixedHuffmanTables.AssignCodes(literalNodes);
            distanceNodes = new HuffmanNode[distanceCount];
            for (int i = 0; i < distanceCount; i++)
            {
                distanceNodes[i].CodeLength = lengths[i + literalCount];
            }
            FixedHuffmanTables.AssignCodes(distanceNodes);
        }

        private static int[] ReadCodeLengths(Inflater.BitReader reader, TreeNode tree, int count)
        {
            int[] lengths = new int[count];
            for (int i = 0; i < count; i++)
            {
                int symbol = DecodeSymbol(reader, tree);
                if (symbol < 16)
                {
                    lengths[i] = symbol;
                }
                else if (symbol == 16)
                {
                    int repeat = reader.ReadBits(2) + 3;
                    // A repeat needs a previous length to copy, and it must not run past count.
                    // For example, symbol 16 with extra bits 1 repeats the last length 4 times.
                    if (i == 0 || i + repeat > count)
                    {
                        throw new InvalidDataException("Invalid code length repeat.");
                    }
                    for (int j = 0; j < repeat; j++)
                    {
                        lengths[i + j] = lengths[i - 1];
                    }
                    i += repeat - 1;
                }
                else if (symbol == 17)
                {
                    int zeros = reader.ReadBits(3) + 3;
                    // The array already starts zeroed, so zero runs only advance i. Symbol 17
                    // covers 3 to 10 zeros and symbol 18 covers 11 to 138.
                    i += zeros - 1;
                }
                else if (symbol == 18)
                {
                    int zeros = reader.ReadBits(7) + 11;
                    i += zeros - 1;
                }
            }
            return lengths;
        }
    }

    /// <summary>
    /// Reads bits least-significant first from a byte stream. totalBits counts every bit consumed,
    /// including bits dropped by AlignToByte.
    /// </summary>
    private sealed class BitReader
    {
        private uint bitBuffer;
        private int bitPosition;
        private int bitCount;
        private System.IO.Stream stream;
        internal long totalBits;

        internal BitReader(System.IO.Stream stream)
        {
            this.stream = stream;
        }

        internal int ReadBits(int count)
        {
            totalBits += count;
            // Pulls whole bytes until at least count unread bits are buffered, so fewer than 8
            // unread bits remain after each call. At the end of the stream, ReadByte returns -1,
            // and the checked cast then throws OverflowException.
            for (int needed = count - (bitCount - bitPosition); needed > 0; needed -= 8)
            {
                bitBuffer |= checked((uint)stream.ReadByte()) << bitCount;
                bitCount += 8;
            }
            int value = (int)(bitBuffer >> bitPosition) & ((1 << count) - 1);
            bitPosition += count;
            if (bitCount == bitPosition)
            {
                bitCount = bitPosition = 0;
                bitBuffer = 0u;
                return value;
            }
            // Shifts out consumed bits to keep the 32-bit buffer from filling up across many
            // calls.
            if (bitPosition >= 8)
            {
                bitBuffer >>= bitPosition;
                bitCount -= bitPosition;
                bitPosition = 0;
            }
            return value;
        }

        internal void AlignToByte()
        {
            if (bitCount != bitPosition)
            {
                // Skipped padding bits still count toward totalBits.
                totalBits += bitCount - bitPosition;
            }
            bitCount = bitPosition = 0;
            bitBuffer = 0u;
        }

        /// <summary>
        /// Reads bytes directly from the stream, which is valid only when no bits are buffered, as
        /// after AlignToByte and the 16-bit length read. It stops early if the stream returns 0.
        /// </summary>
        internal void ReadBytes(byte[] buffer, int offset, int count)
        {
            int read;
            while (count > 0 && (read = stream.Read(buffer, offset, count)) > 0)
            {
                totalBits += read << 3;
                offset += read;
                count -= read;
            }
        }
    }

    /// <summary>
    /// Circular history buffer: position is the next write slot, and totalWritten counts every byte
    /// ever written.
    /// </summary>
    private sealed class SlidingWindow
    {
        private byte[] buffer;
        private int position;
        internal int size;
        internal long totalWritten;

        internal SlidingWindow(int size)
        {
            this.size = size;
            buffer = new byte[size];
        }

        internal void WriteByte(byte value)
        {
            buffer[position++] = value;
            if (position >= size)
            {
                position = 0;
            }
            totalWritten++;
        }

        internal void Write(byte[] data, int offset, int count)
        {
            totalWritten += count;
            // When the input is at least one window long, only its last size bytes are kept, and
            // the window restarts at 0.
            if (count >= size)
            {
                Array.Copy(data, offset + count - size, buffer, 0, size);
                position = 0;
                return;
            }
            if (position + count > size)
            {
                // Splits a write that runs past the end. For example, size 10, position 8 and
                // count 5 write 2 bytes at the end and 3 at the start, leaving position 3.
                int first = size - position;
                int rest = position + count - size;
                Array.Copy(data, offset, buffer, position, first);
                Array.Copy(data, offset + first, buffer, 0, rest);
                position = rest;
                return;
            }
            Array.Copy(data, offset, buffer, position, count);
            position += count;
            if (position == size)
            {
                position = 0;
            }
        }

        /// <summary>
        /// Returns length bytes starting distance bytes back from position; length must not exceed
        /// distance.
        /// </summary>
        internal byte[] CopyRecent(int distance, int length)
        {
            byte[] result = new byte[length];
            if (position < distance)
            {
                // The source starts before index 0, so it wraps to the end. For example, size 10,
                // position 2, distance 5 and length 4 copy indices 7, 8, 9 and then 0.
                int tail = distance - position;
                if (tail >= length)
                {
                    Array.Copy(buffer, size - tail, result, 0, length);
                    return result;
                }
                Array.Copy(buffer, size - tail, result, 0, tail);
                Array.Copy(buffer, 0, result, tail, length - tail);
                return result;
            }
            Array.Copy(buffer, position - distance, result, 0, length);
            return result;
        }
    }
}
