// Stand-in for the routine behind the code's hidden literals, which the project does not hold.
// It decodes nothing: every name that the code calls returns the same fixed placeholder, whatever the argument.
namespace XGVAP29pn35nHcHdyF2
{
	public static class ALa2hyuA
	{
		public const string Placeholder = "[hidden]";

		public static string fzt(string strText) { return Placeholder; }
	}
}

namespace DSLoginAuthorize
{
	public class clsLoginAuthorize
	{
		public static class ALa2hyuA { public static string fzt(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.Placeholder; } }
	}
}

namespace DSLibrary
{
	public partial class clsMain
	{
		public static class cs { public static string fzt(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.Placeholder; } }
	}
}

namespace Base.Base64
{
	public static class StringDecoder { public static string Decode(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.Placeholder; } }
}

namespace StringProtection
{
	public static class alphabeta { public static string Decode(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.Placeholder; } }
}

namespace DESEncrypt
{
	public static class DES { public static string aesDecrypt(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.Placeholder; } }
}

namespace StringPlus
{
	public static class frm { public static string ASPStr(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.Placeholder; } }
}

public static class StringDecoder { public static string Decode(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.Placeholder; } }
public static class STNodeLib { public static string F(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.Placeholder; } }
public static class EncodedText { public static string Decode(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.Placeholder; } }
public static class Decryptor { public static string Decode(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.Placeholder; } }
public static class DreamerOs { public static string XDecoderString(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.Placeholder; } }
public static class EncryptDecrypt { public static string Decrypt(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.Placeholder; } }
public static class Encrypt { public static string stc64(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.Placeholder; } }
