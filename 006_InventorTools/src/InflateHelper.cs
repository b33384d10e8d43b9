/*
 * Decompresses a bit-packed, Huffman-coded stream from one Stream into another. Inflate pulls
 * 4096-byte chunks from an InflateStream, which reads each block header and body through a
 * BitReader and copies every byte it emits into a SlidingWindow, where back-references find
 * earlier output. Block bodies are stored bytes, codes read with fixed trees, or codes read with
 * trees whose lengths come from the stream. A back-reference that overruns the caller's buffer is
 * parked in pendingLength and pendingDistance and finished on the next Read.
 */
using System;
using System.IO;

internal sealed class InflateHelper
{
	/// <summary>
	/// Loops until Read returns 0, which happens only after the final block is used up; destination
	/// is written in decode order and is not flushed here.
	/// </summary>
	public static void Inflate(Stream source, Stream destination)
	{
		byte[] buffer = new byte[4096];
		InflateStream inflater = new InflateStream(source);
		int read;
		while ((read = inflater.Read(buffer, 0, buffer.Length)) > 0)
		{
			destination.Write(buffer, 0, read);
		}
	}

	/// <summary>
	/// Maps state values through the offset state - 40, so 45 hits case 5 and returns 3, and 40
	/// returns 0; offsets 3, 4, 11 and anything outside 0 to 14 return -1.
	/// </summary>
	internal static int NextState(int state)
	{
		switch (state - 40)
		{
		case 14:
			return 1;
		case 5:
			return 3;
		case 7:
			return 5;
		case 12:
			return 9;
		case 0:
			return 0;
		case 10:
			return 17;
		case 13:
			return 15;
		case 6:
			return 4;
		case 8:
			return 2;
		case 9:
			return 6;
		case 1:
			return 8;
		case 2:
			return 7;
		default:
			return -1;
		}
	}

	public sealed class InflateStream
	{
		private BitReader input;

		private TreeRoots trees;

		private bool isFinalBlock;

		/// <summary>
		/// Bytes still to copy from the current stored block.
		/// </summary>
		private int storedRemaining;

		/// <summary>
		/// Bit offsets taken from BitReader.Position: blockStart at the header, blockEnd after the
		/// header and after each ReadBlock call.
		/// </summary>
		private long blockStart;

		private long blockEnd;

		private bool finished;

		/// <summary>
		/// Bytes of the current back-reference not yet delivered to a caller; pendingDistance stays
		/// in use while this is above 0.
		/// </summary>
		private int pendingLength;

		/// <summary>
		/// Set by a 256 symbol, and set at the header for stored and unrecognised block types so
		/// ReadBlock skips Huffman decoding for them.
		/// </summary>
		private bool endOfBlock;

		private SlidingWindow window = new SlidingWindow(32769);

		/// <summary>
		/// -1 means no header is loaded, which makes Read fetch one before decoding.
		/// </summary>
		private int blockType = -1;

		private int pendingDistance = -1;

		public InflateStream(Stream source)
		{
			input = new BitReader(source);
		}

		public int Read(byte[] buffer, int offset, int count)
		{
			if (count == 0)
			{
				return 0;
			}
			if (finished)
			{
				return 0;
			}
			int total = 0;
			while (total < count)
			{
				// ReadBlockHeader returns false only when the previous block was final, so this
				// loop ends with either a loaded header or finished set.
				while (blockType < 0 && !finished)
				{
					finished = !ReadBlockHeader();
				}
				if (finished)
				{
					break;
				}
				int read = ReadBlock(buffer, offset + total, count - total);
				if (read > 0)
				{
					total += read;
				}
				else
				{
					// A block that yields nothing is used up; resetting blockType makes the next
					// pass read another header, so one call can span several blocks.
					blockType = -1;
				}
			}
			return total;
		}

		/// <summary>
		/// Reads a 1-bit final flag and a 4-bit type, then sets storedRemaining, trees and
		/// endOfBlock for that type; once a final block has been loaded it returns false instead of
		/// reading.
		/// </summary>
		private bool ReadBlockHeader()
		{
			if (isFinalBlock)
			{
				return false;
			}
			blockStart = input.Position;
			isFinalBlock = input.ReadBits(1) > 0;
			blockType = input.ReadBits(4);
			if (blockType == 2)
			{
				// The stored length and bytes are read on byte boundaries, so leftover bits of the
				// current byte are dropped first.
				input.AlignToByte();
				int length = input.ReadBits(16) ^ 26291;
				storedRemaining = length;
				trees = null;
				endOfBlock = true;
			}
			else if (blockType == 3)
			{
				storedRemaining = 0;
				trees = HuffmanTables.FixedTrees;
				endOfBlock = false;
			}
			else if (blockType == 4)
			{
				HuffmanEntry[] literalEntries;
				HuffmanEntry[] distanceEntries;
				ReadDynamicTables(input, out literalEntries, out distanceEntries);
				storedRemaining = 0;
				trees = HuffmanTables.BuildTrees(literalEntries, distanceEntries);
				endOfBlock = false;
			}
			else
			{
				// Other types emit nothing: ReadBlock returns 0 and Read moves on to the next
				// header.
				storedRemaining = 0;
				endOfBlock = true;
			}
			blockEnd = input.Position;
			return true;
		}

		/// <summary>
		/// Returns how many bytes it put at offset; the Huffman path first finishes any parked
		/// copy, then decodes until count runs out or symbol 256 ends the block.
		/// </summary>
		private int ReadBlock(byte[] buffer, int offset, int count)
		{
			int start = offset;
			if (blockType == 2)
			{
				if (storedRemaining > 0)
				{
					int length = Math.Min(count, storedRemaining);
					input.ReadBytes(buffer, offset, length);
					window.Write(buffer, offset, length);
					storedRemaining -= length;
					count -= length;
					offset += length;
				}
			}
			else if (!endOfBlock)
			{
				if (pendingLength > 0)
				{
					CopyMatch(buffer, ref offset, ref count);
				}
				while (count > 0)
				{
					// Values below 256 are literal bytes, 256 ends the block, and 257 to 285 start
					// a length/distance back-reference.
					int symbol = DecodeSymbol(input, trees.PrimaryRoot);
					endOfBlock = symbol == 256;
					if (endOfBlock)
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
						int length = ReadLength(input, symbol);
						int distance = ReadDistance(input, trees.SecondaryRoot);
						// Parked in fields so CopyMatch can leave the rest of a long match for the
						// next call.
						pendingDistance = distance;
						pendingLength = length;
						CopyMatch(buffer, ref offset, ref count);
					}
				}
			}
			blockEnd = input.Position;
			return offset - start;
		}

		/// <summary>
		/// Emits min(pendingLength, count) bytes starting distance bytes back. The history chunk is
		/// at most distance long and repeats when the match is longer: with "ab" just written,
		/// distance 2 and length 5 give ab, ab, a, that is "ababa". Each piece also goes into the
		/// window, so a resumed copy reads from the right place.
		/// </summary>
		private void CopyMatch(byte[] buffer, ref int offset, ref int count)
		{
			int length = Math.Min(pendingLength, count);
			byte[] chunk = window.ReadFromHistory(pendingDistance, Math.Min(length, pendingDistance));
			count -= length;
			pendingLength -= length;
			while (length > chunk.Length)
			{
				Array.Copy(chunk, 0, buffer, offset, chunk.Length);
				offset += chunk.Length;
				length -= chunk.Length;
				window.Write(chunk, 0, chunk.Length);
			}
			Array.Copy(chunk, 0, buffer, offset, length);
			offset += length;
			window.Write(chunk, 0, length);
		}

		/// <summary>
		/// Decodes and discards count bytes; returns true if all were consumed, false if output
		/// ended first.
		/// </summary>
		public bool SkipBytes(int count)
		{
			byte[] buffer = new byte[1024];
			int read;
			while (count > 0 && (read = Read(buffer, 0, Math.Min(1024, count))) > 0)
			{
				count -= read;
			}
			return count <= 0;
		}

		/// <summary>
		/// Decodes and discards everything left in the stream.
		/// </summary>
		public void Drain()
		{
			byte[] buffer = new byte[1024];
			while (Read(buffer, 0, 1024) > 0)
			{
			}
		}

		private static int DecodeSymbol(BitReader reader, TreeNode node)
		{
			while (node != null && !node.IsLeaf)
			{
				// One bit per level: 1 goes right, 0 goes left, until a leaf is reached.
				node = reader.ReadBits(1) > 0 ? node.Right : node.Left;
			}
			return node.Symbol;
		}

		private static int ReadLength(BitReader reader, int symbol)
		{
			int baseLength;
			int extraBits;
			HuffmanTables.GetLengthBase(symbol, out baseLength, out extraBits);
			if (extraBits > 0)
			{
				// Extra bits are read as a plain number, low bit first, and added to the base.
				return baseLength + reader.ReadBits(extraBits);
			}
			return baseLength;
		}

		private static int ReadDistance(BitReader reader, TreeNode root)
		{
			int symbol = DecodeSymbol(reader, root);
			int baseDistance = HuffmanTables.DistanceBase[symbol];
			int extraBits = HuffmanTables.DistanceExtraBits[symbol];
			if (extraBits <= 0)
			{
				return baseDistance;
			}
			int extra = reader.ReadBits(extraBits);
			return baseDistance + extra;
		}

		/// <summary>
		/// Counts come from 5, 5 and 4 bits plus offsets, giving 257 to 288 literal codes, 1 to 32
		/// distance codes and 4 to 19 code-length codes. Code-length lengths arrive 3 bits each in
		/// CodeLengthOrder positions, and unsent ones stay 0. Then one run of lengths covers both
		/// alphabets and is split at literalCount.
		/// </summary>
		private void ReadDynamicTables(BitReader reader, out HuffmanEntry[] literalEntries, out HuffmanEntry[] distanceEntries)
		{
			int literalCount = reader.ReadBits(5) + 257;
			int distanceCount = reader.ReadBits(5) + 1;
			int codeLengthCount = reader.ReadBits(4) + 4;
			int[] order = HuffmanTables.CodeLengthOrder;
			int[] codeLengthLengths = new int[19];
			for (int i = 0; i < codeLengthCount; i++)
			{
				codeLengthLengths[order[i]] = reader.ReadBits(3);
			}
			TreeNode codeLengthTree = HuffmanTables.BuildTree(HuffmanTables.CreateEntries(codeLengthLengths));
			int[] lengths = ReadCodeLengths(reader, codeLengthTree, literalCount + distanceCount);
			literalEntries = new HuffmanEntry[literalCount];
			for (int i = 0; i < literalCount; i++)
			{
				literalEntries[i].Length = lengths[i];
			}
			HuffmanTables.AssignCodes(literalEntries);
			distanceEntries = new HuffmanEntry[distanceCount];
			for (int i = 0; i < distanceCount; i++)
			{
				distanceEntries[i].Length = lengths[i + literalCount];
			}
			HuffmanTables.AssignCodes(distanceEntries);
		}

		private static int[] ReadCodeLengths(BitReader reader, TreeNode tree, int total)
		{
			int[] lengths = new int[total];
			int index = 0;
			while (index < total)
			{
				int symbol = DecodeSymbol(reader, tree);
				// 0 to 15 are lengths; 16 repeats the previous length 3 to 6 times, 17 leaves 3 to
				// 10 zeros and 18 leaves 11 to 138. Zero runs just advance index, since the array
				// starts zeroed.
				if (symbol < 16)
				{
					lengths[index] = symbol;
				}
				else if (symbol == 16)
				{
					int repeat = reader.ReadBits(2) + 3;
					for (int i = 0; i < repeat; i++)
					{
						lengths[index + i] = lengths[index - 1];
					}
					index += repeat - 1;
				}
				else if (symbol == 17)
				{
					int zeros = reader.ReadBits(3) + 3;
					// The - 1 offsets the index++ below: at index 5, symbol 17 with extra bits 2
					// gives 5 zeros, index goes to 10 and slots 5 to 9 stay 0.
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
	/// Bit source that takes the bits of each byte lowest first; Position counts bits, not bytes.
	/// </summary>
	private sealed class BitReader
	{
		private uint bitBuffer;

		private int bitsConsumed;

		private int bitsAvailable;

		private Stream stream;

		internal long Position;

		internal BitReader(Stream source)
		{
			stream = source;
		}

		internal int ReadBits(int count)
		{
			Position += count;
			int needed = count - (bitsAvailable - bitsConsumed);
			while (needed > 0)
			{
				// Loads whole bytes above the unread bits until enough are buffered; at end of
				// stream ReadByte gives -1 and the checked cast throws OverflowException.
				bitBuffer |= checked((uint)stream.ReadByte()) << bitsAvailable;
				bitsAvailable += 8;
				needed -= 8;
			}
			// (1 << count) - 1 masks count bits, e.g. 7 for count 3.
			int result = (int)(bitBuffer >> bitsConsumed) & ((1 << count) - 1);
			bitsConsumed += count;
			if (bitsAvailable == bitsConsumed)
			{
				bitsAvailable = bitsConsumed = 0;
				bitBuffer = 0u;
				return result;
			}
			// Drops consumed whole bytes so the 32-bit buffer keeps room: 16 available and 10
			// consumed becomes 6 available and 0 consumed.
			if (bitsConsumed >= 8)
			{
				bitBuffer >>= bitsConsumed;
				bitsAvailable -= bitsConsumed;
				bitsConsumed = 0;
			}
			return result;
		}

		/// <summary>
		/// ReadBits always leaves fewer than 8 unread bits buffered, so this drops only the rest of
		/// the current byte and counts those bits into Position.
		/// </summary>
		internal void AlignToByte()
		{
			if (bitsAvailable != bitsConsumed)
			{
				Position += bitsAvailable - bitsConsumed;
			}
			bitsAvailable = bitsConsumed = 0;
			bitBuffer = 0u;
		}

		/// <summary>
		/// Reads straight from the stream and bypasses the bit buffer, so it stays in step only
		/// after AlignToByte; if the stream ends early, the rest of buffer is left as it was.
		/// </summary>
		internal void ReadBytes(byte[] buffer, int offset, int count)
		{
			int read;
			while (count > 0 && (read = stream.Read(buffer, offset, count)) > 0)
			{
				Position += read << 3;
				offset += read;
				count -= read;
			}
		}
	}

	/// <summary>
	/// Ring buffer of the most recent output; writeIndex is where the next byte goes, and
	/// TotalWritten counts all bytes ever written.
	/// </summary>
	private sealed class SlidingWindow
	{
		private byte[] buffer;

		private int writeIndex;

		internal int WindowSize;

		internal long TotalWritten;

		internal SlidingWindow(int size)
		{
			WindowSize = size;
			buffer = new byte[size];
		}

		internal void WriteByte(byte value)
		{
			buffer[writeIndex++] = value;
			if (writeIndex >= WindowSize)
			{
				writeIndex = 0;
			}
			TotalWritten++;
		}

		internal void Write(byte[] data, int offset, int count)
		{
			TotalWritten += count;
			// A write at least as large as the window keeps only its last WindowSize bytes,
			// stored from index 0.
			if (count >= WindowSize)
			{
				Array.Copy(data, offset + count - WindowSize, buffer, 0, WindowSize);
				writeIndex = 0;
				return;
			}
			// Splits a wrapping write: with WindowSize 10, writeIndex 8 and count 5, two bytes
			// land at 8 and 9, three land at 0 to 2, and writeIndex becomes 3.
			if (writeIndex + count > WindowSize)
			{
				int firstPart = WindowSize - writeIndex;
				int secondPart = writeIndex + count - WindowSize;
				Array.Copy(data, offset, buffer, writeIndex, firstPart);
				Array.Copy(data, offset + firstPart, buffer, 0, secondPart);
				writeIndex = secondPart;
				return;
			}
			Array.Copy(data, offset, buffer, writeIndex, count);
			writeIndex += count;
			if (writeIndex == WindowSize)
			{
				writeIndex = 0;
			}
		}

		/// <summary>
		/// Copies length bytes starting distance back from writeIndex; CopyMatch keeps length no
		/// larger than distance. With WindowSize 10, writeIndex 2, distance 5 and length 4, tail is
		/// 3, so bytes 7 to 9 are read, then byte 0.
		/// </summary>
		internal byte[] ReadFromHistory(int distance, int length)
		{
			byte[] result = new byte[length];
			if (writeIndex < distance)
			{
				int tail = distance - writeIndex;
				if (tail >= length)
				{
					Array.Copy(buffer, WindowSize - tail, result, 0, length);
					return result;
				}
				Array.Copy(buffer, WindowSize - tail, result, 0, tail);
				Array.Copy(buffer, 0, result, tail, length - tail);
				return result;
			}
			Array.Copy(buffer, writeIndex - distance, result, 0, length);
			return result;
		}
	}
}

/// <summary>
/// Five classes that each hold one static field of their own type and nothing else; each field is
/// null until some code assigns it.
/// </summary>
internal sealed class StaticSlotHolder01
{
	internal static StaticSlotHolder01 Instance;
}

internal sealed class StaticSlotHolder02
{
	internal static StaticSlotHolder02 Instance;
}

internal sealed class StaticSlotHolder03
{
	internal static StaticSlotHolder03 Instance;
}

internal sealed class StaticSlotHolder04
{
	internal static StaticSlotHolder04 Instance;
}

internal sealed class StaticSlotHolder05
{
	internal static StaticSlotHolder05 Instance;
}
