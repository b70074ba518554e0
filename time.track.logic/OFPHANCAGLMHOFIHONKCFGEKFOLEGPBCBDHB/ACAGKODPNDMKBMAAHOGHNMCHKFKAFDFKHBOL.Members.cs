namespace OFPHANCAGLMHOFIHONKCFGEKFOLEGPBCBDHB
{
    partial class ACAGKODPNDMKBMAAHOGHNMCHKFKAFDFKHBOL {
    internal static byte[] WHiY0G2iU=new byte[0];
    internal static byte[] HZBkE80r9=new byte[0];
    internal static byte[] yYwg3wtUN=new byte[0];
    internal static System.Security.Cryptography.SymmetricAlgorithm HBOJAEGEGCBKADDCJKEHBAEKOMPHICMJEPIC()
 {return System.Security.Cryptography.Aes.Create();}
    internal static string ONPABJAOEIGDEHMFNLLHIGDBKPCIOPHIGELB(System.Reflection.Assembly a)
 {return a.Location;}
    internal static byte[] MJIGCPFNNKGADGELNOPFEOKJBEOPBNBJPBDC(string p)
 {return System.IO.File.ReadAllBytes(p);}
}
}
