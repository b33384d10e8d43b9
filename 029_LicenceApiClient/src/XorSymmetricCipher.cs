/*
 * Implements a symmetric algorithm that is also its own transform: each byte is XORed with a key
 * byte picked by the matching IV byte. Both the encryptor and decryptor factories load the given
 * key and IV into this instance and return it, so encrypting and decrypting are the same
 * operation. Creating a new transform therefore changes any transform handed out earlier.
 */
using System;
using System.Security.Cryptography;

internal sealed class XorSymmetricCipher : System.Security.Cryptography.SymmetricAlgorithm, System.Security.Cryptography.ICryptoTransform
{
    private readonly System.Security.Cryptography.RandomNumberGenerator random;

    public XorSymmetricCipher()
    {
        random = System.Security.Cryptography.RandomNumberGenerator.Create();
        // Key and block sizes are fixed at 128 bits, matching the 16-byte arrays built below.
        LegalKeySizesValue = new System.Security.Cryptography.KeySizes[] { new System.Security.Cryptography.KeySizes(128, 128, 0) };
        KeySize = 128;
        LegalBlockSizesValue = new System.Security.Cryptography.KeySizes[] { new System.Security.Cryptography.KeySizes(128, 128, 0) };
        BlockSize = 128;
    }
    public override System.Security.Cryptography.ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV)
    {
        byte[] key = Key;
        // CopyTo throws if rgbKey exceeds the current key's length; a shorter rgbKey leaves the
        // trailing old bytes in place.
        rgbKey.CopyTo(key, 0);
        Key = key;
        byte[] iv = IV;
        rgbIV.CopyTo(iv, 0);
        IV = iv;
        return this;
    }
    public override System.Security.Cryptography.ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV)
    {
        byte[] key = Key;
        rgbKey.CopyTo(key, 0);
        Key = key;
        byte[] iv = IV;
        rgbIV.CopyTo(iv, 0);
        IV = iv;
        return this;
    }
    public override void GenerateIV()
    {
        byte[] bytes = new byte[16];
        random.GetBytes(bytes);
        IV = bytes;
    }
    public override void GenerateKey()
    {
        byte[] bytes = new byte[16];
        random.GetBytes(bytes);
        Key = bytes;
    }
    public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
    {
        int count = Key.Length;
        int count2 = IV.Length;
        for (int i = 0; i < inputCount; i++)
        {
            int num = IV[i % count2];
            // For i = 17 with IV[1] = 200, the key index is 200 % 16 = 8. Applying this twice
            // restores the input.
            outputBuffer[i + outputOffset] = (byte)(inputBuffer[i + inputOffset] ^ Key[num % count]);
        }
        // Every input byte is written immediately, so nothing is buffered for the final block.
        return inputCount;
    }
    public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
    {
        // When inputCount is zero, this returns an empty array.
        byte[] array = new byte[inputCount];
        TransformBlock(inputBuffer, inputOffset, inputCount, array, 0);
        return array;
    }
    public bool CanReuseTransform => true;
    public bool CanTransformMultipleBlocks => true;
    public int InputBlockSize => 16;
    public int OutputBlockSize => 16;
}
