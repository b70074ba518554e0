// Stand-in for the obfuscator that protects time.track.logic: it writes the two manifest resources that
// the injected runtime (time.track.logic/OFPHANCAGLMHOFIHONKCFGEKFOLEGPBCBDHB) reads. The string table
// is encoded with the runtime's own transform (its keystream depends on the key alone, so encoding is the
// same transform as decoding): this program embeds a known resource, lets the runtime decode it, and takes
// the keystream from the result.
// The integrity table holds one offset, 0x3C (e_lfanew), AES-CBC with the zero key and IV.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using OFPHANCAGLMHOFIHONKCFGEKFOLEGPBCBDHB;

static class Program {
	static void Main(string[] args) {
		MemoryStream table = new MemoryStream();
		for(int s = 1; s < args.Length; s++) {
			byte[] bytes = Encoding.Unicode.GetBytes(args[s]);
			table.Write(BitConverter.GetBytes(bytes.Length), 0, 4);
			table.Write(bytes, 0, bytes.Length);
		}
		byte[] plain = table.ToArray();
		byte[] known = new BinaryReader(typeof(Program).Assembly.GetManifestResourceStream("9164e23c-f6b9-4e8d-a317-fb35e3c07e21")).ReadBytes(plain.Length);
		ACAGKODPNDMKBMAAHOGHNMCHKFKAFDFKHBOL.BNFDDIGPFHJGBAEHJKLDKHADHAAIDMJFKKOF(0);
		byte[] decoded = ACAGKODPNDMKBMAAHOGHNMCHKFKAFDFKHBOL.yYwg3wtUN;
		byte[] encoded = new byte[plain.Length];
		for(int i = 0; i < plain.Length; i++) {
			encoded[i] = (byte)(plain[i] ^ decoded[i] ^ known[i]);
		}
		File.WriteAllBytes(Path.Combine(args[0], "9164e23c-f6b9-4e8d-a317-fb35e3c07e21"), encoded);

		using(Aes aes = Aes.Create()) {
			byte[] offsets = BitConverter.GetBytes(0x3C);
			byte[] encrypted = aes.CreateEncryptor(new byte[32], new byte[16]).TransformFinalBlock(offsets, 0, offsets.Length);
			File.WriteAllBytes(Path.Combine(args[0], "7353160a-81de-40e7-8b05-83189cda109d"), encrypted);
		}
	}
}
