/*
 * Decodes embedded manifest resources and builds two lookup tables of strings from them.
 * DecodeStream unmasks a small header, picks a cipher by a code byte, then decrypts and/or
 * decompresses the rest of the stream into a MemoryStream. ResourceStrings and MessageStrings each
 * build one table in a static constructor: the resource name comes from an XOR-decoded string, and
 * the decoded stream is read as a run of length-prefixed strings keyed by their byte offset.
 * MessageStrings gets its literal through ResourceStrings, so the string table loads first; a
 * missing resource leaves a table absent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;

/// <summary>
/// One object acts as algorithm and transform: both Create methods return this, so encryption and
/// decryption are the same XOR and share one Key and IV.
/// </summary>
internal sealed class XorSymmetricAlgorithm : SymmetricAlgorithm, ICryptoTransform, IDisposable
{
    public XorSymmetricAlgorithm()
    {
        // Only 128-bit keys and blocks are legal, so Key and IV are 16 bytes each.
        LegalKeySizesValue = new[] { new KeySizes(128, 128, 0) };
        KeySize = 128;
        LegalBlockSizesValue = new[] { new KeySizes(128, 128, 0) };
        BlockSize = 128;
    }

    public override ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV)
    {
        rgbKey.CopyTo(Key, 0);
        rgbIV.CopyTo(IV, 0);
        return this;
    }

    public override ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV)
    {
        rgbKey.CopyTo(Key, 0);
        rgbIV.CopyTo(IV, 0);
        return this;
    }

    public override void GenerateIV()
    {
        var bytes = new byte[16];
        using (var generator = RandomNumberGenerator.Create())
            generator.GetBytes(bytes);
        IV = bytes;
    }

    public override void GenerateKey()
    {
        var bytes = new byte[16];
        using (var generator = RandomNumberGenerator.Create())
            generator.GetBytes(bytes);
        Key = bytes;
    }

    /// <summary>
    /// Each byte is XORed with a key byte chosen through the IV: position i takes IV[i % ivLength],
    /// and that value modulo keyLength indexes Key. With 16-byte arrays, if i is 17 and IV[1] is
    /// 200, the key byte is Key[8]. The index restarts at 0 on every call, and any count works, not
    /// only multiples of 16.
    /// </summary>
    public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
    {
        var keyLength = Key.Length;
        var ivLength = IV.Length;
        for (var i = 0; i < inputCount; i++)
        {
            int ivValue = IV[i % ivLength];
            outputBuffer[i + outputOffset] = (byte)(inputBuffer[i + inputOffset] ^ Key[ivValue % keyLength]);
        }
        return inputCount;
    }

    /// <summary>
    /// The output array is exactly inputCount long, so zero input gives an empty array.
    /// </summary>
    public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
    {
        var output = new byte[inputCount];
        TransformBlock(inputBuffer, inputOffset, inputCount, output, 0);
        return output;
    }

    /// <summary>
    /// No state is kept between calls, so the transform can be reused.
    /// </summary>
    public bool CanReuseTransform
    {
        get { return true; }
    }

    public bool CanTransformMultipleBlocks
    {
        get { return true; }
    }

    public int InputBlockSize
    {
        get { return 16; }
    }

    public int OutputBlockSize
    {
        get { return 16; }
    }
}

internal class ResourceDecoder
{
    public static Stream DecodeStream(Stream encryptedStream)
    {
        // The layout is a UInt16 header length, the header bytes, a one-byte mask length and the
        // mask bytes. The header is XORed with the repeating mask: with length 5 and mask length
        // 2, bytes 0, 2 and 4 use mask[0]. A zero mask length with a non-empty header throws
        // DivideByZeroException.
        var brOuter = new BinaryReader(encryptedStream);
        var length = brOuter.ReadUInt16();
        var inputBytes = new byte[length];
        brOuter.Read(inputBytes, 0, length);
        var maskLength = brOuter.ReadByte();
        var maskBytes = new byte[maskLength];
        brOuter.Read(maskBytes, 0, maskBytes.Length);
        for (var i = 0; i < length; i++)
            inputBytes[i] ^= maskBytes[i % maskLength];

        var flags = default(byte);
        var symmetricAlgorithm = default(SymmetricAlgorithm);

        using (var reader = new BinaryReader(new MemoryStream(inputBytes, false)))
        {
            // After a skipped string, the header holds flags, algorithm code, key position, key
            // length and key bytes.
            reader.ReadString();
            flags = reader.ReadByte();
            var algorithm = reader.ReadByte();
            var keyPosition = reader.ReadByte();
            var keyLength = reader.ReadByte();

            var cryptedKey = new byte[keyLength];

            reader.Read(cryptedKey, 0, keyLength);
            // A position of 64 or more takes the key from the assembly's public key at offset
            // keyPosition + 12, and an assembly without a public key throws. Otherwise cryptedKey
            // is filled again from the next keyLength header bytes.
            if (keyPosition >= 64)
            {
                var publicKey = Assembly.GetExecutingAssembly().GetName().GetPublicKey();
                if (publicKey == null)
                    throw new InvalidOperationException();
                Buffer.BlockCopy(publicKey, keyPosition + 12, cryptedKey, 0, keyLength);
            }
            else
                reader.Read(cryptedKey, 0, keyLength);

            symmetricAlgorithm = CreateAlgorithm(algorithm);
            // The mask bytes double as the IV, so their count must suit the chosen algorithm's
            // block size.
            symmetricAlgorithm.IV = maskBytes;
            symmetricAlgorithm.Key = cryptedKey;

        }

        var outputStream = new MemoryStream();
        // The rest of the stream is read from just after the mask bytes. Flag bit 2 means
        // encrypted, and bit 1 then adds decompression. Without bit 2, decompression happens only
        // when flags is exactly 1, so flags 5 copies the bytes raw.
        if ((flags & 2) != 0)
        {
            // The parameterless CreateDecryptor uses the Key and IV set above.
            using (var cryptoStream = new CryptoStream(brOuter.BaseStream, symmetricAlgorithm.CreateDecryptor(), CryptoStreamMode.Read))
                CopyStream(cryptoStream, outputStream);

            if ((flags & 1) != 0)
            {
                // CopyStream leaves the position at the end, so it is rewound before
                // decompressing.
                outputStream.Position = 0;
                var target = new MemoryStream();
                Decompressor.Decompress(outputStream, target);
                outputStream = target;
            }
        }
        else
        {
            if (flags == 1)
                Decompressor.Decompress(brOuter.BaseStream, outputStream);
            else
                CopyStream(brOuter.BaseStream, outputStream);
        }
        // The position is rewound so callers read from the start.
        outputStream.Position = 0;
        return outputStream;
    }

    /// <summary>
    /// Codes 1 to 6 map to algorithms, and any other code throws NotSupportedException with a
    /// message taken from the string table.
    /// </summary>
    public static SymmetricAlgorithm CreateAlgorithm(byte algorithmPos)
    {
        switch (algorithmPos)
        {
            case 1:
                var algorithm1 = DES.Create();
                return algorithm1;
            case 2:
                var algorithm2 = Aes.Create();
                return algorithm2;
            case 3:
                var algorithm3 = TripleDES.Create();
                return algorithm3;
            case 4:
                var algorithm4 = Rijndael.Create();
                return algorithm4;
            case 5:
                var algorithm5 = RC2.Create();
                return algorithm5;
            case 6:
                return new XorSymmetricAlgorithm();
            default:
                throw new NotSupportedException(string.Format(ResourceStrings.GetString(13929), algorithmPos));
        }
    }

    public static void CopyStream(Stream inputStream, Stream outputStream)
    {
        // Copies 4096-byte chunks until Read returns 0, and neither stream is flushed or closed.
        var buffer = new byte[4096];
        while (true)
        {
            var bytesRead = inputStream.Read(buffer, 0, buffer.Length);
            if (bytesRead <= 0)
                break;
            outputStream.Write(buffer, 0, bytesRead);
        }
    }
}

internal sealed class ResourceStrings
{
    public static string GetString(int index)
    {
        return StringTable.StringTableInstance.FindString(index);
    }
    
    public static string DecryptString(int context)
    {
        // Each character of the literal is XORed with 115 ^ context, which is 115 when context is
        // 0.
        char[] stringValue = "\t6#\u0005\u0004".ToCharArray();
        int num = stringValue.Length;
        while (--num >= 0)
        {
            stringValue[num] ^= (char)(115 ^ context);
        }
        return new string(stringValue);
    }

    private delegate string KeyResolver(int value);

    private sealed class StringTable
    {
        private static readonly KeyResolver resolver;

        public static readonly StringTable StringTableInstance;

        private readonly Dictionary<int, string> strings;

        static StringTable()
        {
            // The resolver is set before the instance is built because the constructor calls it.
            resolver = DecryptString;
            StringTableInstance = new StringTable();
        }

        private StringTable()
        {
            Stream resource = Assembly.GetExecutingAssembly().GetManifestResourceStream(resolver(0));
            // The encrypted table is not part of the source: without it the table stays absent.
            if (resource == null)
                return;
            Stream manifestResourceStream = ResourceDecoder.DecodeStream(resource);
            // The length is read once, and strings are read until the position reaches it.
            long length = manifestResourceStream.Length;
            var reader = new BinaryReader(manifestResourceStream);
            strings = new Dictionary<int, string>();
            while (manifestResourceStream.Position < length)
            {
                // The key is (offset + 59) ^ 13857, where offset is the start of the string's
                // length prefix: the first string, at offset 0, gets 13850. Distinct offsets give
                // distinct keys, so Add never meets a duplicate.
                strings.Add(((int)manifestResourceStream.Position + 59) ^ 13857, reader.ReadString());
            }
        }

        public string FindString(int val)
        {
            // Without the table every index gives "#" + index. Throws KeyNotFoundException for
            // an index that is not in a present table.
            if (strings == null)
                return "#" + val;
            return strings[val];
        }
    }
}

internal sealed class MessageStrings
{
    public static string GetMessage(int index)
    {
        return MessageTable.MessageTableInstance.FindMessage(index);
    }

    public static string DecryptMessage(int context)
    {
        // The literal comes from the string table, so the first use here also loads that table,
        // and each character is XORed with 87 ^ context.
        char[] stringValue = ResourceStrings.GetString(13899).ToCharArray();
        int num = stringValue.Length;
        while (--num >= 0)
        {
            stringValue[num] ^= (char)(87 ^ context);
        }
        return new string(stringValue);
    }

    private delegate string NameResolver(int value);

    private sealed class MessageTable
    {
        private static readonly NameResolver resolver;

        public static readonly MessageTable MessageTableInstance;

        private readonly Dictionary<int, string> messages;

        static MessageTable()
        {
            // The resolver is set before the instance is built because the constructor calls it.
            resolver = DecryptMessage;
            MessageTableInstance = new MessageTable();
        }

        private MessageTable()
        {
            Stream resource = Assembly.GetExecutingAssembly().GetManifestResourceStream(resolver(0));
            // The encrypted table is not part of the source: without it the table stays absent.
            if (resource == null)
                return;
            Stream manifestResourceStream = ResourceDecoder.DecodeStream(resource);
            long length = manifestResourceStream.Length;
            var reader = new BinaryReader(manifestResourceStream);
            messages = new Dictionary<int, string>();
            while (manifestResourceStream.Position < length)
            {
                // The key is (offset + 77) ^ 6597, so the first string, at offset 0, gets 6536.
                messages.Add(((int)manifestResourceStream.Position + 77) ^ 6597, reader.ReadString());
            }
        }

        public string FindMessage(int value)
        {
            // Without the table every index gives "#" + index.
            if (messages == null)
                return "#" + value;
            // An index that is not in a loaded table throws KeyNotFoundException.
            return messages[value];
        }
    }
}
