/*
 * Runs a byte-wise XOR transform where the algorithm is also its own transform. CreateEncryptor
 * and CreateDecryptor load the given key and IV into this instance and return it, so encrypting
 * and decrypting run the same code. Each output byte is the input byte XORed with a key byte
 * chosen by the IV byte at the same position, so applying the transform twice gives back the
 * input.
 */
using System;
using System.Security.Cryptography;

internal sealed class XorCipher : SymmetricAlgorithm, ICryptoTransform
{
	private RandomNumberGenerator random;

	public XorCipher()
	{
		this.random = RandomNumberGenerator.Create();
		this.LegalKeySizesValue = new KeySizes[]
		{
			new KeySizes(128, 128, 0)
		};
		this.LegalBlockSizesValue = new KeySizes[]
		{
			new KeySizes(128, 128, 0)
		};
		this.KeySize = 128;
		this.BlockSize = 128;
	}

	public override ICryptoTransform CreateEncryptor(byte[] key, byte[] iv)
	{
		byte[] currentKey = this.Key;
		byte[] currentIV = this.IV;
		// CopyTo throws if key or iv is longer than the current 16-byte array. A shorter one
		// overwrites only the leading bytes.
		key.CopyTo(currentKey, 0);
		iv.CopyTo(currentIV, 0);
		this.Key = currentKey;
		this.IV = currentIV;
		return this;
	}

	public override ICryptoTransform CreateDecryptor(byte[] key, byte[] iv)
	{
		byte[] currentKey = this.Key;
		byte[] currentIV = this.IV;
		key.CopyTo(currentKey, 0);
		iv.CopyTo(currentIV, 0);
		this.Key = currentKey;
		this.IV = currentIV;
		return this;
	}

	public override void GenerateIV()
	{
		byte[] iv = new byte[this.BlockSize / 8];
		this.random.GetBytes(iv);
		this.IV = iv;
	}

	public override void GenerateKey()
	{
		byte[] key = new byte[this.KeySize / 8];
		this.random.GetBytes(key);
		this.Key = key;
	}

	public int TransformBlock(byte[] input, int inputOffset, int inputLength, byte[] output, int outputOffset)
	{
		int num = this.Key.Length;
		int num2 = this.IV.Length;
		for (int i = 0; i < inputLength; i++)
		{
			byte b = this.IV[i % num2];
			// With a 16-byte key, if IV[3] is 20 then byte 3 uses Key[20 % 16] = Key[4]. Positions
			// restart at zero on each call.
			output[i + outputOffset] = (byte)(input[i + inputOffset] ^ this.Key[b % num]);
		}
		return inputLength;
	}

	public byte[] TransformFinalBlock(byte[] input, int inputOffset, int inputLength)
	{
		byte[] array = new byte[inputLength];
		this.TransformBlock(input, inputOffset, inputLength, array, 0);
		return array;
	}

	public bool CanReuseTransform
	{
		get
		{
			return true;
		}
	}

	public bool CanTransformMultipleBlocks
	{
		get
		{
			return true;
		}
	}

	public int InputBlockSize
	{
		get
		{
			return 16;
		}
	}

	public int OutputBlockSize
	{
		get
		{
			return 16;
		}
	}
}
