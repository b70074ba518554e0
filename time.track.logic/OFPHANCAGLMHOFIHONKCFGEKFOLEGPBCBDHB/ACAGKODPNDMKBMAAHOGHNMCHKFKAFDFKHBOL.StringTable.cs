/*
 * Decodes an embedded manifest resource into a byte table once and then returns strings stored in
 * it by offset. On the first call the resource is read, optionally decrypted with a CBC cipher,
 * and then unmasked word by word with a running keystream. The result replaces the static table,
 * so later calls skip straight to the lookup. Each entry is a 4-byte little-endian length followed
 * by that many bytes of UTF-16LE text.
 */
using System;
using System.Runtime.CompilerServices;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace OFPHANCAGLMHOFIHONKCFGEKFOLEGPBCBDHB
{
    internal partial class ACAGKODPNDMKBMAAHOGHNMCHKFKAFDFKHBOL
    {
        /// <summary>
        /// Returns the string whose length prefix starts at byte offset a of the decoded table, or
        /// an empty string if the entry cannot be copied or decoded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BNFDDIGPFHJGBAEHJKLDKHADHAAIDMJFKKOF(int a)
        {
            if (yYwg3wtUN.Length == 0)
            {
                var assembly = typeof(ACAGKODPNDMKBMAAHOGHNMCHKFKAFDFKHBOL).Assembly;
                BinaryReader reader = new BinaryReader(assembly.GetManifestResourceStream("9164e23c-f6b9-4e8d-a317-fb35e3c07e21"));
                reader.BaseStream.Position = 0L;
                byte[] data = reader.ReadBytes((int)reader.BaseStream.Length);

                byte[] key = new byte[32];
                byte[] iv = new byte[16];

                // When the assembly has a public key token, its first eight bytes go into the odd
                // IV positions 1, 3, … 15, so the key and IV depend on the signing key.
                byte[] token = assembly.GetName().GetPublicKeyToken();
                if (token != null && token.Length > 0)
                {
                    iv[1] = token[0];
                    iv[3] = token[1];
                    iv[5] = token[2];
                    iv[7] = token[3];
                    iv[9] = token[4];
                    iv[11] = token[5];
                    iv[13] = token[6];
                    iv[15] = token[7];
                }

                // Only the first 16 key bytes are touched, because the loop runs over the IV's
                // length, not the key's.
                for (int r = 0; r < iv.Length; r++)
                {
                    key[r] = (byte)(key[r] ^ iv[r]);
                }

                // Only a == -1 adds the block-cipher pass, and its output becomes the input of the
                // word unmasking below.
                if (a == -1)
                {
                    SymmetricAlgorithm algorithm = HBOJAEGEGCBKADDCJKEHBAEKOMPHICMJEPIC();
                    algorithm.Mode = CipherMode.CBC;
                    ICryptoTransform decryptor = algorithm.CreateDecryptor(key, iv);
                    MemoryStream output = new MemoryStream();
                    CryptoStream cryptoStream = new CryptoStream(output, decryptor, CryptoStreamMode.Write);
                    cryptoStream.Write(data, 0, data.Length);
                    cryptoStream.FlushFinalBlock();
                    yYwg3wtUN = output.ToArray();
                    output.Close();
                    cryptoStream.Close();
                    reader.Close();
                    data = yYwg3wtUN;
                }

                // Data is handled in 4-byte words, and a trailing 1–3 bytes form one extra partial
                // block, so 10 bytes give 3 blocks with remainder 2.
                int remainder = data.Length % 4;
                int blockCount = data.Length / 4;
                byte[] decoded = new byte[data.Length];
                int keyWords = key.Length / 4;
                uint state = 0u;

                if (remainder > 0)
                {
                    blockCount++;
                }

                for (int block = 0; block < blockCount; block++)
                {
                    // The 32-byte key gives 8 words used in turn, so block 9 reuses key word 1 at
                    // key offset 4.
                    int keyOffset = (block % keyWords) * 4;
                    int offset = block * 4;
                    uint keyWord = (uint)key[keyOffset + 3] << 24 | (uint)key[keyOffset + 2] << 16 | (uint)key[keyOffset + 1] << 8 | key[keyOffset];
                    bool partial = block == blockCount - 1 && remainder > 0;

                    uint dataWord = 0u;
                    // The state adds the key word before mixing, so each block's mask depends on
                    // every earlier block.
                    state += keyWord;
                    if (partial)
                    {
                        // The last remainder bytes are read backwards from the array end, so bytes
                        // x,y,z give z<<16|y<<8|x. That is the same as a little-endian read of the
                        // tail.
                        for (int m = 0; m < remainder; m++)
                        {
                            if (m > 0)
                            {
                                dataWord <<= 8;
                            }
                            dataWord |= data[data.Length - (1 + m)];
                        }
                    }
                    else
                    {
                        dataWord = (uint)data[offset + 3] << 24 | (uint)data[offset + 2] << 16 | (uint)data[offset + 1] << 8 | data[offset];
                    }

                    // Each of these values comes only from literals, so they are the same on every
                    // block and only the state varies.
                    uint factor = 2104004820u;
                    uint sw = factor ^ 915829646u ^ 18644825u;
                    uint sr = 1098132017u ^ factor + 761600102u;
                    uint age = 1528920723u;
                    age = (uint)(age * age % 1485649124ul);
                    sr = 896426u * (sr & 4095u) - (sr >> 12);
                    sw = 140336u * (sw & 4095u) - (sw >> 12);
                    sw = 34592u * sw + sr;
                    uint ano = 698922408u;
                    uint divisor = (uint)((double)sw / (double)ano + ano);
                    // A zero divisor is decremented and wraps to uint.MaxValue, so the division on
                    // the next line never divides by zero.
                    if (divisor == 0u)
                    {
                        divisor--;
                    }
                    ano = (uint)((uint)(9971d - sw) / divisor + 9971ul);
                    uint mixed = state;
                    mixed ^= mixed >> 4;
                    mixed += age;
                    mixed ^= mixed << 5;
                    mixed += factor;
                    mixed ^= mixed >> 15;
                    mixed += ano;
                    mixed = ((sw << 9) + sw ^ age) - mixed;
                    state = state + (uint)(double)mixed;

                    // XOR with the evolved state unmasks the word, and the bytes are written back
                    // low-order first to match how they were read.
                    uint value = state ^ dataWord;
                    if (partial)
                    {
                        uint mask = 255u;
                        int shift = 0;
                        for (int o = 0; o < remainder; o++)
                        {
                            if (o > 0)
                            {
                                mask <<= 8;
                                shift += 8;
                            }
                            decoded[offset + o] = (byte)((value & mask) >> shift);
                        }
                    }
                    else
                    {
                        decoded[offset] = (byte)(value & 255u);
                        decoded[offset + 1] = (byte)((value & 65280u) >> 8);
                        decoded[offset + 2] = (byte)((value & 16711680u) >> 16);
                        decoded[offset + 3] = (byte)((value & 4278190080u) >> 24);
                    }
                }

                yYwg3wtUN = decoded;
            }

            // The offset must point at a length prefix, and the string bytes start 4 bytes later.
            int length = BitConverter.ToInt32(yYwg3wtUN, a);
            string text;
            try
            {
                byte[] buffer = new byte[length];
                Array.Copy(yYwg3wtUN, a + 4, buffer, 0, length);
                text = Encoding.Unicode.GetString(buffer, 0, buffer.Length);
            }
            catch
            {
                // A negative or overlong length makes the allocation or copy throw, and the caller
                // gets an empty string instead of an exception.
                return "";
            }
            return text;
        }
    }
}
