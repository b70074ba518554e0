/*
 * Looks up a flag for an integer offset. On first use it decrypts an embedded resource in CBC mode
 * into the cached table WHiY0G2iU and fills HZBkE80r9 from the assembly, then reads an index from
 * the table and reports whether HZBkE80r9 holds 0x80 there.
 */
namespace OFPHANCAGLMHOFIHONKCFGEKFOLEGPBCBDHB
{
    partial class ACAGKODPNDMKBMAAHOGHNMCHKFKAFDFKHBOL {
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static bool HBJFKINCBHHMHFBCEHNPDEHGNIIMOFGLNGBK(int a)
 {byte[] d,e,i;
int y=default(int);
bool m=default(bool);
if(WHiY0G2iU.Length==0)
{System.Reflection.Assembly asm=typeof(ACAGKODPNDMKBMAAHOGHNMCHKFKAFDFKHBOL).Assembly;
System.IO.BinaryReader b=new System.IO.BinaryReader(asm.GetManifestResourceStream("7353160a-81de-40e7-8b05-83189cda109d"));
b.BaseStream.Position=0L;
byte[] c=b.ReadBytes((int)b.BaseStream.Length);
// key bytes go here
d=new byte[32];
// initialization vector bytes go here
e=new byte[16];
i=asm.GetName().GetPublicKeyToken();
// When the assembly has a public key token, its first eight bytes go into the IV's odd slots 1, 3,
// …, 15.
if(i!=null&&i.Length>0)
 for
(int k=0;k<8;k++)
   e[2*k+1]=i[k];
System.Security.Cryptography.SymmetricAlgorithm r=HBOJAEGEGCBKADDCJKEHBAEKOMPHICMJEPIC();
r.Mode=System.Security.Cryptography.CipherMode.CBC;
System.Security.Cryptography.ICryptoTransform s=r.CreateDecryptor(d,e);
System.IO.MemoryStream t=new System.IO.MemoryStream();
System.Security.Cryptography.CryptoStream cs=new System.Security.Cryptography.CryptoStream(t,s,System.Security.Cryptography.CryptoStreamMode.Write);
cs.Write(c,0,c.Length);
cs.FlushFinalBlock();
WHiY0G2iU=t.ToArray();
t.Close();
cs.Close();
b.Close();
}
if(HZBkE80r9.Length==0)
HZBkE80r9=MJIGCPFNNKGADGELNOPFEOKJBEOPBNBJPBDC(ONPABJAOEIGDEHMFNLLHIGDBKPCIOPHIGELB(typeof(ACAGKODPNDMKBMAAHOGHNMCHKFKAFDFKHBOL).Assembly).ToString());
y=0;
// Four bytes from offset a form an Int32 in machine byte order; an out-of-range offset is
// swallowed and leaves y at 0.
try{byte[] x=new byte[4];
 for 
(int lx =0; lx<4;lx++)
   x[lx]
=WHiY0G2iU[a+lx];
y=System.BitConverter.
ToInt32(x,0);

}catch{}
// For example, if y is 12, the result is true only when HZBkE80r9[12] is 0x80; a bad index gives
// false.
try{if( HZBkE80r9[y
]==0x80
)m=true;}catch{}
return m;
}
}
}
