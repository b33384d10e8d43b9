/// <summary>
/// Decompresses a bit-packed stream of Huffman-coded literals and back-references, whose
/// dynamic-table layout is like DEFLATE's, and writes the result to another stream. Decompress
/// pulls 4096-byte chunks from an InflaterStream. That stream reads each block header through a
/// BitReader, then either copies raw bytes or decodes symbols with HuffmanTables trees, which are
/// either fixed or built from code lengths read from the stream. Every output byte also goes into
/// an OutputWindow ring buffer, and back-references copy from it. A match longer than the caller's
/// buffer carries over to the next Read.
/// </summary>
internal sealed class Inflater
{
	/// <summary>
	/// Runs until Read returns 0, which happens once the final block has ended; output is not
	/// flushed or closed here.
	/// </summary>
	public static void Decompress(System.IO.Stream input, System.IO.Stream output)
	{
		byte[] buffer = new byte[4096];
		Inflater.InflaterStream inflater = new Inflater.InflaterStream(input);
		int read;
		while ((read = inflater.Read(buffer, 0, buffer.Length)) > 0)
		{
			output.Write(buffer, 0, read);
		}
	}

	/// <summary>
	/// Fixed lookup over twelve input values; any value not listed gives -1.
	/// </summary>
	internal static int NextState(int value)
	{
		switch (value)
		{
		case 40:
			return 0;
		case 41:
			return 8;
		case 42:
			return 7;
		case 45:
			return 3;
		case 46:
			return 4;
		case 47:
			return 5;
		case 48:
			return 2;
		case 49:
			return 6;
		case 50:
			return 17;
		case 52:
			return 9;
		case 53:
			return 15;
		case 54:
			return 1;
		default:
			return -1;
		}
	}

	/// <summary>
	/// Lookup over eight values whose results are all negative but never -1, so -1 tells an
	/// unlisted value apart from every listed one.
	/// </summary>
	internal static int NextStateOrDefault(int value)
	{
		switch (value)
		{
		case 35:
			return -4;
		case 36:
			return -51;
		case 38:
			return -11;
		case 39:
			return -10;
		case 40:
			return -50;
		case 43:
			return -14;
		case 47:
			return -26;
		case 52:
			return -25;
		default:
			return -1;
		}
	}

	public sealed class InflaterStream
	{
		private Inflater.BitReader reader;

		/// <summary>
		/// Ring buffer of recent output that back-references copy from; stored bytes, literals and
		/// copied matches are all written to it.
		/// </summary>
		private Inflater.OutputWindow window = new Inflater.OutputWindow(32769);

		private NodePair trees = null;

		/// <summary>
		/// -1 means no block is open, so Read parses the next header before decoding.
		/// </summary>
		private int blockType = -1;

		private int copyDistance = -1;

		private bool isFinalBlock;

		private int storedRemaining;

		private long blockStart;

		private long blockEnd;

		private bool finished;

		/// <summary>
		/// With copyDistance, this holds a match that did not fit in the caller's buffer;
		/// ReadBlockData resumes it before decoding a new symbol.
		/// </summary>
		private int pendingLength;

		/// <summary>
		/// Set when symbol 256 ends a Huffman block, so the next ReadBlockData returns 0 and Read
		/// moves on to the next header.
		/// </summary>
		private bool blockEnded;

		public InflaterStream(System.IO.Stream input)
		{
			reader = new Inflater.BitReader(input);
		}

		/// <summary>
		/// Fills up to count bytes across block boundaries. A 0 from ReadBlockData marks the open
		/// block as spent, so blockType returns to -1 and the loop reads a header. Fewer than count
		/// bytes come back only after the final block ends, and later calls return 0.
		/// </summary>
		public int Read(byte[] buffer, int offset, int count)
		{
			if (count == 0 || finished)
			{
				return 0;
			}
			int total = 0;
			while (total < count)
			{
				while (blockType < 0 && !finished)
				{
					finished = !ReadBlockHeader();
				}
				if (finished)
				{
					break;
				}
				int read = ReadBlockData(buffer, offset + total, count - total);
				if (read > 0)
				{
					total += read;
				}
				else
				{
					blockType = -1;
				}
			}
			return total;
		}

		private bool ReadBlockHeader()
		{
			// After the final block's header nothing more is parsed, so Read marks the stream
			// finished.
			if (isFinalBlock)
			{
				return false;
			}
			blockStart = reader.BitPosition;
			isFinalBlock = reader.ReadBits(1) > 0;
			blockType = reader.ReadBits(4);
			if (blockType == 7)
			{
				// Raw data starts on a byte boundary, so the rest of the current byte is dropped
				// first; the 16-bit length is stored XORed with a constant.
				reader.AlignToByte();
				storedRemaining = reader.ReadBits(16) ^ 20549;
				trees = null;
				blockEnded = true;
			}
			else if (blockType == 14)
			{
				storedRemaining = 0;
				trees = HuffmanTables.FixedTrees;
				blockEnded = false;
			}
			else if (blockType == 13)
			{
				IntPair[] literalCodes;
				IntPair[] distanceCodes;
				ReadDynamicCodes(reader, out literalCodes, out distanceCodes);
				storedRemaining = 0;
				trees = HuffmanTables.BuildTrees(literalCodes, distanceCodes);
				blockEnded = false;
			}
			blockEnd = reader.BitPosition;
			return true;
		}

		private int ReadBlockData(byte[] buffer, int offset, int count)
		{
			int start = offset;
			if (blockType == 7)
			{
				if (storedRemaining > 0)
				{
					int length = System.Math.Min(count, storedRemaining);
					reader.ReadBytes(buffer, offset, length);
					window.Write(buffer, offset, length);
					storedRemaining -= length;
					offset += length;
				}
			}
			else if (!blockEnded)
			{
				if (pendingLength > 0)
				{
					CopyPending(buffer, ref offset, ref count);
				}
				while (count > 0)
				{
					int symbol = DecodeSymbol(reader, trees.First);
					// Symbols 0–255 are literal bytes, 256 ends the block, and 257–285 start a
					// match whose length and distance follow in the bit stream.
					blockEnded = symbol == 256;
					if (blockEnded)
					{
						break;
					}
					if (symbol < 256)
					{
						buffer[offset++] = (byte)symbol;
						window.WriteByte((byte)symbol);
						count--;
					}
					else if (symbol <= 285)
					{
						int length = DecodeLength(reader, symbol);
						int distance = DecodeDistance(reader, trees.Second);
						copyDistance = distance;
						pendingLength = length;
						CopyPending(buffer, ref offset, ref count);
					}
				}
			}
			blockEnd = reader.BitPosition;
			return offset - start;
		}

		/// <summary>
		/// Copies min(pendingLength, count) match bytes using a window chunk at most copyDistance
		/// long, repeated as needed, which reproduces overlapping matches: distance 3 over 'abc'
		/// with 7 bytes to copy writes 'abc' twice, then 'a'. What does not fit stays in
		/// pendingLength.
		/// </summary>
		private void CopyPending(byte[] buffer, ref int offset, ref int count)
		{
			int remaining = System.Math.Min(pendingLength, count);
			byte[] chunk = window.GetLastBytes(copyDistance, System.Math.Min(remaining, copyDistance));
			count = count - remaining;
			pendingLength = pendingLength - remaining;
			while (remaining > chunk.Length)
			{
				System.Array.Copy(chunk, 0, buffer, offset, chunk.Length);
				offset = offset + chunk.Length;
				remaining -= chunk.Length;
				window.Write(chunk, 0, chunk.Length);
			}
			System.Array.Copy(chunk, 0, buffer, offset, remaining);
			offset = offset + remaining;
			window.Write(chunk, 0, remaining);
		}

		/// <summary>
		/// Returns false if the data ends before count bytes were decoded.
		/// </summary>
		public bool Skip(int count)
		{
			byte[] buffer = new byte[1024];
			int read;
			while (count > 0 && (read = Read(buffer, 0, System.Math.Min(1024, count))) > 0)
			{
				count = count - read;
			}
			return count <= 0;
		}

		public void DeflateTables()
		{
			byte[] buffer = new byte[1024];
			do
			{
			}
			while (Read(buffer, 0, 1024) > 0);
		}

		/// <summary>
		/// Walks the tree one bit at a time, with 1 going Right and 0 going Left, and returns the
		/// leaf's Weight as the symbol.
		/// </summary>
		private static int DecodeSymbol(Inflater.BitReader reader, TreeNode node)
		{
			while (node != null && !node.IsLeaf)
			{
				node = reader.ReadBits(1) > 0 ? node.Right : node.Left;
			}
			return node.Weight;
		}

		private static int DecodeLength(Inflater.BitReader reader, int symbol)
		{
			int baseValue;
			int extraBits;
			HuffmanTables.GetLengthBase(symbol, out baseValue, out extraBits);
			if (extraBits > 0)
			{
				return baseValue + reader.ReadBits(extraBits);
			}
			return baseValue;
		}

		private static int DecodeDistance(Inflater.BitReader reader, TreeNode node)
		{
			int code = DecodeSymbol(reader, node);
			int baseValue = HuffmanTables.DistanceBase[code];
			int extraBits = HuffmanTables.DistanceExtraBits[code];
			if (extraBits <= 0)
			{
				return baseValue;
			}
			return baseValue + reader.ReadBits(extraBits);
		}

		private void ReadDynamicCodes(Inflater.BitReader reader, out IntPair[] literalCodes, out IntPair[] distanceCodes)
		{
			// These fields take 5, 5 and 4 bits: 257–288 literal/length lengths, 1–32 distance
			// lengths and 4–19 code-length lengths. The code lengths are stored in CodeLengthOrder
			// order, and unread entries stay 0.
			int literalCount = reader.ReadBits(5) + 257;
			int distanceCount = reader.ReadBits(5) + 1;
			int codeLengthCount = reader.ReadBits(4) + 4;
			int[] order = HuffmanTables.CodeLengthOrder;
			int[] codeLengthLengths = new int[19];
			for (int i = 0; i < codeLengthCount; i++)
			{
				codeLengthLengths[order[i]] = reader.ReadBits(3);
			}
			TreeNode codeLengthTree = HuffmanTables.BuildTree(HuffmanTables.CreateCodes(codeLengthLengths));
			int[] lengths = ReadCodeLengths(reader, codeLengthTree, literalCount + distanceCount);
			literalCodes = new IntPair[literalCount];
			for (int i = 0; i < literalCount; i++)
			{
				// Only the code length, Second, is filled in before the array goes to AssignCodes.
				literalCodes[i].Second = lengths[i];
			}
			HuffmanTables.AssignCodes(literalCodes);
			distanceCodes = new IntPair[distanceCount];
			for (int i = 0; i < distanceCount; i++)
			{
				distanceCodes[i].Second = lengths[i + literalCount];
			}
			HuffmanTables.AssignCodes(distanceCodes);
		}

		/// <summary>
		/// Symbols 0–15 are lengths; 16 repeats the previous length 3–6 times, while 17 and 18 skip
		/// 3–10 and 11–138 entries, which stay 0. Each branch adds the run minus one, and the
		/// shared index++ completes it: 17 with extra value 2 advances index by 5.
		/// </summary>
		private static int[] ReadCodeLengths(Inflater.BitReader reader, TreeNode tree, int count)
		{
			int[] lengths = new int[count];
			int index = 0;
			while (index < count)
			{
				int symbol = DecodeSymbol(reader, tree);
				if (symbol < 16)
				{
					lengths[index] = symbol;
				}
				else if (symbol == 16)
				{
					int repeat = reader.ReadBits(2) + 3;
					for (int k = 0; k < repeat; k++)
					{
						lengths[index + k] = lengths[index - 1];
					}
					index += repeat - 1;
				}
				else if (symbol == 17)
				{
					int zeros = reader.ReadBits(3) + 3;
					index += zeros - 1;
				}
				else if (symbol == 18)
				{
					int zeros = reader.ReadBits(7) + 11;
					index += zeros - 1;
				}
				index++;
			}
			return lengths;
		}
	}

	/// <summary>
	/// Hands out bits least significant first from the bytes buffered in bits; bitCount counts
	/// loaded bits and consumed counts bits already returned.
	/// </summary>
	private sealed class BitReader
	{
		private uint bits = 0u;

		private int consumed = 0;

		private int bitCount = 0;

		private System.IO.Stream stream;

		/// <summary>
		/// Also counts bits dropped by AlignToByte and raw bytes taken by ReadBytes.
		/// </summary>
		internal long BitPosition = 0L;

		internal BitReader(System.IO.Stream input)
		{
			stream = input;
		}

		internal int ReadBits(int count)
		{
			BitPosition = BitPosition + count;
			// With 3 bits loaded and 1 consumed, a 5-bit read needs 3 more, so one byte is loaded,
			// bits 1–5 are returned and consumed becomes 6.
			int needed = count - (bitCount - consumed);
			while (needed > 0)
			{
				// At end of stream, ReadByte's -1 makes the checked cast throw OverflowException.
				bits = bits | checked((uint)stream.ReadByte()) << bitCount;
				bitCount += 8;
				needed -= 8;
			}
			int value = (int)(bits >> consumed) & ((1 << count) - 1);
			consumed += count;
			if (bitCount == consumed)
			{
				bitCount = consumed = 0;
				bits = 0u;
				return value;
			}
			// Once a whole byte is used, the buffer shifts down so later bytes still fit.
			if (consumed >= 8)
			{
				bits >>= consumed;
				bitCount -= consumed;
				consumed = 0;
			}
			return value;
		}

		internal void AlignToByte()
		{
			if (bitCount != consumed)
			{
				BitPosition += bitCount - consumed;
			}
			bitCount = consumed = 0;
			bits = 0u;
		}

		/// <summary>
		/// The bit buffer is empty here, because the 16-bit length read right after AlignToByte
		/// uses exactly two bytes and resets it.
		/// </summary>
		internal void ReadBytes(byte[] buffer, int offset, int count)
		{
			int read = 0;
			while (read < count)
			{
				int n = stream.Read(buffer, offset + read, count - read);
				if (n <= 0)
				{
					break;
				}
				read += n;
			}
			// Counts only the bytes the Read calls actually returned, in bits.
			BitPosition += read << 3;
		}
	}

	/// <summary>
	/// position is the next write slot; TotalWritten counts every byte ever written.
	/// </summary>
	private sealed class OutputWindow
	{
		internal int windowSize;

		internal long TotalWritten = 0L;

		private byte[] buffer;

		private int position = 0;

		internal OutputWindow(int size)
		{
			windowSize = size;
			buffer = new byte[size];
		}

		internal void WriteByte(byte value)
		{
			buffer[position++] = value;
			if (position >= windowSize)
			{
				position = 0;
			}
			TotalWritten++;
		}

		internal void Write(byte[] data, int offset, int count)
		{
			TotalWritten += count;
			// A write at least as long as the window keeps only its last windowSize bytes,
			// starting at slot 0.
			if (count >= windowSize)
			{
				System.Array.Copy(data, offset + count - windowSize, buffer, 0, windowSize);
				position = 0;
				return;
			}
			// With window 10, position 8 and count 5, 2 bytes go to slots 8–9 and 3 to slots 0–2,
			// leaving position 3.
			if (position + count > windowSize)
			{
				int first = windowSize - position;
				int rest = position + count - windowSize;
				System.Array.Copy(data, offset, buffer, position, first);
				System.Array.Copy(data, offset + first, buffer, 0, rest);
				position = rest;
				return;
			}
			System.Array.Copy(data, offset, buffer, position, count);
			position += count;
			if (position == windowSize)
			{
				position = 0;
			}
		}

		/// <summary>
		/// Returns count bytes starting distance back from position; CopyPending keeps count no
		/// larger than distance. With position 10, distance 30 and count 25, 20 bytes come from the
		/// last 20 slots and 5 from slot 0.
		/// </summary>
		internal byte[] GetLastBytes(int distance, int count)
		{
			byte[] result = new byte[count];
			if (position >= distance)
			{
				System.Array.Copy(buffer, position - distance, result, 0, count);
				return result;
			}
			int tail = distance - position;
			if (tail >= count)
			{
				System.Array.Copy(buffer, windowSize - tail, result, 0, count);
			}
			else
			{
				System.Array.Copy(buffer, windowSize - tail, result, 0, tail);
				System.Array.Copy(buffer, 0, result, tail, count - tail);
			}
			return result;
		}
	}
}
