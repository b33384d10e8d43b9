/*
 * Unpacks a framed input stream. A length-prefixed, XOR-masked header selects whether the
 * remaining payload is DES-decrypted, decompressed, and checked against an RSA signature.
 * DecryptKeyStream reads the header and takes the DES key either from the assembly's public key or
 * from the header. It then passes the rest of the input through the chosen pipeline into a memory
 * stream. When the key comes from the public key, parseKeyBlob turns that blob into RSA
 * parameters, and verifyHash checks a SHA-1 signature over the output before the stream is
 * returned rewound.
 */
using System;
using System.IO;
using System.Security.Cryptography;

[System.Reflection.Obfuscation(Exclude = true, StripAfterObfuscation = false, Feature = "dead code")]
class LicenseKeyReader
{
    /// <summary>
    /// Four-byte magics compared against the key blob; the static constructor fills both with
    /// 'R','S','A', then 49 for the public one and 50 for the private one.
    /// </summary>
    static byte[] publicKeyMagic = new byte[4];
    static byte[] privateKeyMagic = new byte[4];

    static LicenseKeyReader()
    {
        publicKeyMagic[0] = (byte)'R';
        privateKeyMagic[0] = (byte)'R';
        publicKeyMagic[1] = (byte)'S';
        privateKeyMagic[1] = (byte)'S';
        publicKeyMagic[2] = (byte)'A';
        privateKeyMagic[2] = (byte)'A';
        publicKeyMagic[3] = 49;
        privateKeyMagic[3] = 50;
    }

    public static Stream DecryptKeyStream(Stream ins)
    {
        DESCryptoServiceProvider cipher = new DESCryptoServiceProvider();
        BinaryReader reader1 = new BinaryReader(ins);
        // Layout: a 16-bit length, that many header bytes, then a 4-byte mask. Everything after
        // that in ins is the payload, read later through reader1.BaseStream.
        int len = reader1.ReadUInt16();
        byte[] dataBytes = new byte[len];
        reader1.Read(dataBytes, 0, len);
        byte[] xorKey = new byte[4];
        reader1.Read(xorKey, 0, 4);
        for (int i = 0; i < len; i++)
        {
            // The mask repeats every four bytes, so header byte 5 is XORed with xorKey[1].
            dataBytes[i] = (byte)(dataBytes[i] ^ xorKey[i % 4]);
        }
        BinaryReader reader2 = new BinaryReader(new MemoryStream(dataBytes, false));
        // The leading string is read only to move past it.
        reader2.ReadString();
        bool b2 = reader2.ReadBoolean();
        bool b1 = reader2.ReadBoolean();
        int l1 = reader2.ReadInt32();
        byte[] checksum = new byte[l1];
        reader2.Read(checksum, 0, l1);
        bool b3 = reader2.ReadBoolean();
        int KeyLength = reader2.ReadByte();
        byte[] key = new byte[KeyLength];
        RSACryptoServiceProvider rsa = null;
        // Without b3, the key is bytes 12 onward of the 160-byte assembly public key with one bit
        // set, and signature checking is turned on. With b3, the key is read from the header when
        // b2 is set.
        if (!b3)
        {
            byte[] publicKeyBytes = System.Reflection.Assembly.GetExecutingAssembly().GetName().GetPublicKey();
            if (publicKeyBytes == null || publicKeyBytes.Length != 0xa0)
            {
                throw new InvalidOperationException();
            }
            Buffer.BlockCopy(publicKeyBytes, 12, key, 0, KeyLength);
            key[5] |= 0x80;
            rsa = new RSACryptoServiceProvider();
            rsa.ImportParameters(parseKeyBlob(publicKeyBytes));
        }
        if (b2)
        {
            if (b3)
            {
                reader2.Read(key, 0, KeyLength);
            }
            int ivLen = reader2.ReadByte();
            byte[] IV = new byte[ivLen];
            reader2.Read(IV, 0, ivLen);
            cipher.IV = IV;
            cipher.Key = key;
        }
        MemoryStream unzipInputStream = new MemoryStream();
        if (b2)
        {
            // Disposing the CryptoStream also disposes the underlying input stream.
            using (CryptoStream cs = new CryptoStream(reader1.BaseStream, cipher.CreateDecryptor(), CryptoStreamMode.Read))
            {
                if (b1)
                {
                    StreamDecompressor.Decompress(cs, unzipInputStream);
                }
                else
                {
                    pipeThrough(cs, unzipInputStream);
                }
            }
        }
        else
        {
            if (b1)
            {
                StreamDecompressor.Decompress(reader1.BaseStream, unzipInputStream);
            }
            else
            {
                pipeThrough(reader1.BaseStream, unzipInputStream);
            }
        }
        // The signature is checked against the final decrypted and decompressed bytes, not the raw
        // payload.
        if (rsa != null)
        {
            unzipInputStream.Position = 0;
            if (!verifyHash(rsa, unzipInputStream, checksum))
            {
                throw new InvalidOperationException();
            }
        }
        unzipInputStream.Position = 0;
        return unzipInputStream;
    }

    private static byte[] subBytes(byte[] a, int p, int L)
    {
        if (a == null) return null;
        // Returns null instead of throwing when fewer than L bytes remain past p.
        if (a.Length < p + L) return null;

        byte[] arrResult = new byte[L];
        Array.Copy(a, p, arrResult, 0, L);
        return arrResult;
    }

    private static void pipeThrough(Stream ins, Stream os)
    {
        byte[] buffer = new byte[4096];
        int bytesRead;
        while ((bytesRead = ins.Read(buffer, 0, buffer.Length)) > 0)
        {
            os.Write(buffer, 0, bytesRead);
        }
    }

    static RSAParameters parseKeyBlob(byte[] a)
    {
        // A 160-byte blob is treated as public, with its magic at offset 20; any other length is
        // treated as private, with its magic at 8. On a mismatch, empty parameters are returned.
        bool isPublic = a.Length == 160;

        if (isPublic && !arrCmp(a, publicKeyMagic, 20))
            return new RSAParameters();
        if (!isPublic && !arrCmp(a, privateKeyMagic, 8))
            return new RSAParameters();

        RSAParameters rsaParams = new RSAParameters();

        int p = isPublic ? 20 : 8; //current parsing position
        int l;

        // Public example: p goes from 20 to 28, the exponent is bytes 28–31 and the modulus is
        // bytes 32–159, ending exactly at 160.
        p += 8; //skip over magic and bit length

        l = 4;
        rsaParams.Exponent = subBytes(a, p, l);
        // Blob fields are little-endian while RSAParameters expects big-endian, hence each
        // Reverse.
        Array.Reverse(rsaParams.Exponent);
        p += l;

        l = 128;
        rsaParams.Modulus = subBytes(a, p, l);
        Array.Reverse(rsaParams.Modulus);

        if (isPublic)
            return rsaParams;

        // Private layout continues with P, Q, DP, DQ and InverseQ at 64 bytes each, then D at 128
        // bytes.
        p += l;

        l = 64;
        rsaParams.P = subBytes(a, p, l);
        Array.Reverse(rsaParams.P);
        p += l;

        l = 64;
        rsaParams.Q = subBytes(a, p, l);
        Array.Reverse(rsaParams.Q);
        p += l;

        l = 64;
        rsaParams.DP = subBytes(a, p, l);
        Array.Reverse(rsaParams.DP);
        p += l;

        l = 64;
        rsaParams.DQ = subBytes(a, p, l);
        Array.Reverse(rsaParams.DQ);
        p += l;

        l = 64;
        rsaParams.InverseQ = subBytes(a, p, l);
        Array.Reverse(rsaParams.InverseQ);
        p += l;

        l = 128;
        rsaParams.D = subBytes(a, p, l);
        Array.Reverse(rsaParams.D);

        return rsaParams;
    }

    static bool arrCmp(byte[] a, byte[] b, int offSet)
    {
        for (int i = 0; i < b.Length; i++)
        {
            // Throws if a is shorter than offSet plus b.Length.
            if ((a[i + offSet] != b[i])) return false;
        }
        return true;
    }

    private static bool verifyHash(RSACryptoServiceProvider rsa, Stream s, byte[] checksum)
    {
        SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
        byte[] hash = sha1.ComputeHash(s);
        // A null algorithm name makes VerifyHash assume SHA-1, matching the hash computed above.
        return rsa.VerifyHash(hash, null, checksum);
    }
}
