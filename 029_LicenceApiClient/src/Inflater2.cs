/*
 * Decodes a compressed stream that is built from Deflate-style blocks and copies the decoded bytes
 * to another stream. OutputInflater reads bits from the source through BitInput, reads one block
 * header at a time, and decodes that block's stored bytes or Huffman symbols into the caller's
 * buffer. Every decoded byte is also written to a SlidingWindow, and back-references copy their
 * bytes out of that window. A back-reference that does not fit in the caller's buffer is kept in
 * pendingLength and finished on the next read, so callers may ask for any number of bytes per
 * call.
 */
using System;
using System.IO;

internal sealed class Inflater2
{
    /// <summary>
    /// Reads 81920 decoded bytes at a time and writes each chunk until ReadDecoded returns 0, which
    /// happens once the final block is used up.
    /// </summary>
    public static void CopyDecompressed(Stream source, Stream destination) {
      byte[] buffer = new byte[81920];
      OutputInflater inflater = new OutputInflater(source);
      int read;
      while ((read = inflater.ReadDecoded(buffer, 0, buffer.Length)) > 0)
      {
          destination.Write(buffer, 0, read);
      }
    }

    /// <summary>
    /// Keeps the state of the block being decoded across calls. A blockType of -1 means the next
    /// read must parse a block header first.
    /// </summary>
    public sealed class OutputInflater {
        private BitInput input;
        private LinkedRange tables;
        private bool finalBlock;
        private int storedRemaining;
        private long blockStart;
        private long blockPosition;
        private bool finished;
        private int pendingLength;
        private bool blockEnded;
        /// <summary>
        /// Holds the last 32769 decoded bytes, so a back-reference distance can be at most 32768.
        /// </summary>
        private SlidingWindow history = new SlidingWindow(32769);
        private int blockType = -1;
        private int distance = -1;

        public OutputInflater(Stream source) {
          this.input = new BitInput(source);
        }

        /// <summary>
        /// Fills the buffer block by block. When InflateBlock returns 0 the current block is done,
        /// so blockType goes back to -1 and the next header is read. The method returns fewer than
        /// count bytes only after the final block ends.
        /// </summary>
        public int ReadDecoded(byte[] buffer, int offset, int count) {
          if (count == 0 || finished) {
            return 0;
          }
          int total = 0;
          while (total < count) {
            while (blockType < 0 && !finished) {
              finished = !ReadBlockHeader();
            }
            if (finished) {
              break;
            }
            int read = this.InflateBlock(buffer, offset + total, count - total);
            if (read <= 0) {
              this.blockType = -1;
            } else {
              total += read;
            }
          }
          return total;
        }

        /// <summary>
        /// Returns false only when the block just finished was marked final, which sets finished in
        /// ReadDecoded. It reads 1 bit for the final flag and then 3 bits for the type. Type 3 is a
        /// raw block whose byte length is the next 16 bits XORed with a constant. Type 5 uses the
        /// fixed tables and type 6 reads its own tables.
        /// </summary>
        private bool ReadBlockHeader() {
            if (this.finalBlock) {
              return false;
            }

            this.blockStart = input.BitPosition;
            this.finalBlock = input.ReadBits(1) > 0;
            this.blockType = input.ReadBits(3);
            if (this.blockType == 3) {
                // The raw length and bytes start on a byte boundary, so the rest of the current
                // byte is skipped.
                this.input.AlignToByte();
                this.storedRemaining = input.ReadBits(16) ^ 12919;
                this.tables = null;
                this.blockEnded = true;
            } else if (this.blockType == 5) {
                this.storedRemaining = 0;
                this.tables = DeflateTables2.FixedTables;
                this.blockEnded = false;
            } else if (this.blockType == 6) {
                Symbol[] literals;
                Symbol[] distances;
                this.ReadDynamicTables(input, out literals, out distances);
                this.storedRemaining = 0;
                this.tables = DeflateTables2.BuildTablePair(literals, distances);
                this.blockEnded = false;
            }
            this.blockPosition = this.input.BitPosition;
            return true;
        }

        /// <summary>
        /// Returns how many bytes it placed in the buffer. A return of 0 means the block is used
        /// up: no stored bytes are left, or symbol 256 was decoded.
        /// </summary>
        private int InflateBlock(byte[] buffer, int offset, int count) {
            int start = offset;
            if (this.blockType == 3) {
                if (this.storedRemaining > 0) {
                    int chunk = Math.Min(count, this.storedRemaining);
                    this.input.ReadRaw(buffer, offset, chunk);
                    this.history.WriteBytes(buffer, offset, chunk);
                    this.storedRemaining -= chunk;
                    offset += chunk;
                }
            } else if (!this.blockEnded) {
                if (this.tables == null) {
                    throw new InvalidDataException("Block has no code tables.");
                }
                // Finishes a back-reference that filled the buffer on the previous call before any
                // new symbol is decoded.
                if (this.pendingLength > 0) {
                    this.CopyFromHistory(buffer, ref offset, ref count);
                }
                while (count > 0) {
                    int symbol = DecodeSymbol(input, tables.Head);
                    this.blockEnded = symbol == 256;
                    if (this.blockEnded) {
                        break;
                    }
                    if (symbol < 256) {
                        buffer[offset++] = (byte)symbol;
                        history.WriteByte((byte)symbol);
                        count--;
                    } else if (symbol <= 285) {
                        int length = ReadLength(input, symbol);
                        this.distance = ReadDistance(input, tables.Tail);
                        // The distance must be at least 1, smaller than the window and no larger
                        // than the number of bytes decoded so far. Otherwise the copy would read
                        // bytes that were never written.
                        if (this.distance <= 0 || this.distance >= this.history.size || this.distance > this.history.totalWritten) {
                            throw new InvalidDataException("Back-reference distance is out of range.");
                        }
                        this.pendingLength = length;
                        this.CopyFromHistory(buffer, ref offset, ref count);
                    }
                }
            }
            this.blockPosition = this.input.BitPosition;
            return offset - start;
        }

        /// <summary>
        /// Copies up to pendingLength bytes from distance bytes back. When the length is longer
        /// than the distance, the copied span overlaps the bytes being produced, so the first
        /// distance bytes are repeated. For example, with distance 2, length 5 and history ending
        /// in "ab", the loop writes "ab" twice and the last copy writes "a", giving "ababa". Each
        /// piece also goes back into the window.
        /// </summary>
        private void CopyFromHistory(byte[] buffer, ref int offset, ref int count) {
            int chunk = Math.Min(this.pendingLength, count);
            byte[] previous = this.history.ReadHistory(this.distance, Math.Min(chunk, this.distance));
            count -= chunk;
            this.pendingLength -= chunk;
            while (chunk > previous.Length) {
                Array.Copy(previous, 0, buffer, offset, previous.Length);
                offset += previous.Length;
                chunk -= previous.Length;
                this.history.WriteBytes(previous, 0, previous.Length);
            }
            Array.Copy(previous, 0, buffer, offset, chunk);
            offset += chunk;
            this.history.WriteBytes(previous, 0, chunk);
        }

        /// <summary>
        /// Returns true if count bytes were decoded and thrown away, or false if the stream ended
        /// first.
        /// </summary>
        public bool SkipOutput(int count) {
            byte[] buffer = new byte[1024];
            int read;
            while (count > 0 && (read = this.ReadDecoded(buffer, 0, Math.Min(1024, count))) > 0) {
                count -= read;
            }
            return count <= 0;
        }

        public void DrainOutput() {
            byte[] buffer = new byte[1024];
            while (this.ReadDecoded(buffer, 0, 1024) > 0) {
            }
        }

        /// <summary>
        /// Walks the code tree one bit at a time: bit 1 moves to Next and bit 0 to Previous. It
        /// stops at a Flagged node and returns its Weight. A null link means the bits match no
        /// code.
        /// </summary>
        private static int DecodeSymbol(BitInput input, ChainLink node) {
            while (node != null && !node.Flagged) {
                node = input.ReadBits(1) > 0 ? node.Next : node.Previous;
            }
            if (node == null) {
                throw new InvalidDataException("Invalid Huffman code.");
            }
            return node.Weight;
        }

        private static int ReadLength(BitInput input, int symbol) {
            DeflateTables2.GetLengthBits(symbol, out int baseLength, out int extraBits);
            if (extraBits > 0) {
                return baseLength + input.ReadBits(extraBits);
            } else {
                return baseLength;
            }
        }

        /// <summary>
        /// The decoded code indexes both distance tables, so it is checked against both lengths
        /// before the extra bits are added to its base.
        /// </summary>
        private static int ReadDistance(BitInput input, ChainLink node) {
            int code = DecodeSymbol(input, node);
            if (code < 0 || code >= DeflateTables2.DistanceExtraBits.Length || code >= DeflateTables2.DistanceBase.Length) {
                throw new InvalidDataException("Invalid distance code.");
            }
            int extraBits = DeflateTables2.DistanceExtraBits[code];
            int baseDistance = DeflateTables2.DistanceBase[code];
            if (extraBits > 0) {
                int extra = input.ReadBits(extraBits);
                return baseDistance + extra;
            } else {
                return baseDistance;
            }
        }

        /// <summary>
        /// The header gives literal/length count minus 257 (5 bits), distance count minus 1 (5
        /// bits) and code-length-code count minus 4 (4 bits). It then reads 3-bit lengths in the
        /// permuted order. Entries that are not read stay 0. A single run of lengths covers both
        /// tables and is split after literalCount entries.
        /// </summary>
        private void ReadDynamicTables(BitInput input, out Symbol[] literals, out Symbol[] distances) {
            int literalCount = input.ReadBits(5) + 257;
            int distanceCount = input.ReadBits(5) + 1;
            int codeLengthCount = input.ReadBits(4) + 4;
            int[] order = DeflateTables2.CodeLengthOrder;
            int[] codeLengths = new int[19];
            int index = 0;
            while (index < codeLengthCount) {
                codeLengths[order[index]] = input.ReadBits(3);
                index++;
            }
            ChainLink codeTree = DeflateTables2.BuildTree(DeflateTables2.CreateSymbols(codeLengths));
            int[] lengths = ReadCodeLengths(input, codeTree, literalCount + distanceCount);
            literals = new Symbol[literalCount];
            int literalIndex = 0;
            while (literalIndex < literalCount) {
                literals[literalIndex].ku = lengths[literalIndex];
                literalIndex++;
            }
            DeflateTables2.AssignCodes(literals);
            distances = new Symbol[distanceCount];
            int distanceIndex = 0;
            while (distanceIndex < distanceCount) {
                distances[distanceIndex].ku = lengths[distanceIndex + literalCount];
                distanceIndex++;
            }
            DeflateTables2.AssignCodes(distances);
        }

        /// <summary>
        /// Codes 0–15 are lengths taken as they are. Code 16 repeats the previous length 3–6 times,
        /// code 17 skips 3–10 entries and code 18 skips 11–138 entries. Skipped entries keep the
        /// array's default of 0. Each repeat subtracts one because the shared index++ at the bottom
        /// of the loop adds it back.
        /// </summary>
        private static int[] ReadCodeLengths(BitInput input, ChainLink tree, int count) {
            int index = 0;
            int[] lengths = new int[count];
            while (index < count) {
                int code = DecodeSymbol(input, tree);
                if (code < 16) {
                    lengths[index] = code;
                } else if (code == 16) {
                    int repeat = input.ReadBits(2) + 3;
                    if (index == 0 || index + repeat > count) {
                        throw new InvalidDataException("Invalid code length repeat.");
                    }
                    for (int i = 0; i < repeat; i++) {
                        lengths[index + i] = lengths[index - 1];
                    }
                    index += repeat - 1;
                } else if (code == 17) {
                    int zeros = input.ReadBits(3) + 3;
                    if (index + zeros > count) {
                        throw new InvalidDataException("Invalid code length repeat.");
                    }
                    index += zeros - 1;
                } else if (code == 18) {
                    int zeros = input.ReadBits(7) + 11;
                    if (index + zeros > count) {
                        throw new InvalidDataException("Invalid code length repeat.");
                    }
                    index += zeros - 1;
                }
                index++;
            }
            return lengths;
        }
    }

    /// <summary>
    /// Reads bits least significant first from bytes pulled one by one from the stream. Bytes are
    /// loaded only as needed, so fewer than 8 unread bits stay buffered after each call. This is
    /// what lets AlignToByte and ReadRaw continue at the next whole byte in the stream.
    /// </summary>
    private sealed class BitInput {
        private uint bitBuffer;
        private int bitsConsumed;
        private int bitsAvailable;
        private Stream stream;
        internal long BitPosition;

        internal BitInput(Stream source) {
            this.stream = source;
        }

        internal int ReadBits(int count) {
            this.BitPosition += count;
            // Loads whole bytes above the bits already held. For example, with 3 bits loaded, 1
            // consumed and count 5, missing is 3, so one byte is added and 11 bits are available.
            // At the end of the stream ReadByte returns -1 and the checked conversion throws
            // OverflowException.
            for (int missing = count - (this.bitsAvailable - this.bitsConsumed); missing > 0; missing -= 8) {
                this.bitBuffer |= checked((uint)this.stream.ReadByte()) << this.bitsAvailable;
                this.bitsAvailable += 8;
            }
            int value = (int)(this.bitBuffer >> this.bitsConsumed) & ((1 << count) - 1);
            this.bitsConsumed += count;
            if (this.bitsAvailable == this.bitsConsumed) {
                this.bitsAvailable = this.bitsConsumed = 0;
                this.bitBuffer = 0;
            } else if (this.bitsConsumed >= 8) {
                this.bitBuffer >>= this.bitsConsumed;
                this.bitsAvailable -= this.bitsConsumed;
                this.bitsConsumed = 0;
            }
            return value;
        }

        internal void AlignToByte() {
            // Counts the dropped bits of the partial byte so that BitPosition still matches the
            // stream.
            if (this.bitsAvailable != this.bitsConsumed) {
                this.BitPosition += this.bitsAvailable - this.bitsConsumed;
            }
            this.bitsAvailable = this.bitsConsumed = 0;
            this.bitBuffer = 0;
        }

        internal void ReadRaw(byte[] buffer, int offset, int count) {
            int read;
            // The stream is read until count bytes came or it ends; the position advances by the
            // bytes actually returned.
            while (count > 0 && (read = this.stream.Read(buffer, offset, count)) > 0) {
                this.BitPosition += read << 3;
                offset += read;
                count -= read;
            }
        }
    }

    /// <summary>
    /// Circular buffer in which position is the next write index and totalWritten counts every byte
    /// ever written, even after they wrap.
    /// </summary>
    private sealed class SlidingWindow
    {
        private byte[] buffer;
        private int position;
        internal int size;
        internal long totalWritten;

        internal SlidingWindow(int capacity) {
            this.size = capacity;
            this.buffer = new byte[capacity];
        }

        internal void WriteByte(byte value) {
            this.buffer[position++] = value;
            if (position >= this.size) {
                this.position = 0;
            }
            this.totalWritten++;
        }

        internal void WriteBytes(byte[] source, int offset, int count) {
            this.totalWritten += count;
            // When the input is at least as long as the window, only its last size bytes are kept
            // and they fill the buffer from index 0.
            if (count >= this.size) {
                Array.Copy(source, offset + count - this.size, this.buffer, 0, this.size);
                this.position = 0;
            } else if (position + count <= this.size) {
                Array.Copy(source, offset, this.buffer, this.position, count);
                position += count;
                if (position == this.size) {
                    this.position = 0;
                }
            } else {
                int firstPart = this.size - this.position;
                int secondPart = position + count - this.size;
                Array.Copy(source, offset, this.buffer, this.position, firstPart);
                Array.Copy(source, offset + firstPart, this.buffer, 0, secondPart);
                this.position = secondPart;
            }
        }

        /// <summary>
        /// Returns length bytes starting distance bytes before position. The caller passes a length
        /// no larger than distance. When the start falls before index 0 it wraps to the end. For
        /// example, with position 10, distance 15 and length 8, tail is 5, so 5 bytes come from the
        /// end of the buffer and 3 from its start.
        /// </summary>
        internal byte[] ReadHistory(int distance, int length) {
            byte[] result = new byte[length];
            if (this.position >= distance) {
                Array.Copy(this.buffer, this.position - distance, result, 0, length);
            } else {
                int tail = distance - this.position;
                if (tail >= length) {
                    Array.Copy(this.buffer, this.size - tail, result, 0, length);
                } else {
                    Array.Copy(this.buffer, this.size - tail, result, 0, tail);
                    Array.Copy(this.buffer, 0, result, tail, length - tail);
                }
            }
            return result;
        }
    }
}
