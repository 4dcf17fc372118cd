using System;
using System.Text;

// The code's literals are stored as base64 of UTF-16LE text under many decoder names.
// ALa2hyuA.fzt is the one implementation; every other name forwards to it.
namespace XGVAP29pn35nHcHdyF2
{
	public static class ALa2hyuA
	{
		public static string fzt(string strText)
		{
			if (string.IsNullOrEmpty(strText)) return "";
			strText = strText.Trim();
			while (strText.Length % 4 != 0) strText += "=";
			try
			{
				return Encoding.Unicode.GetString(Convert.FromBase64String(strText));
			}
			catch (FormatException)
			{
				return strText;
			}
		}
	}
}

namespace DSLoginAuthorize
{
	public class clsLoginAuthorize
	{
		public static class ALa2hyuA { public static string fzt(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(s); } }
	}
}

namespace DSLibrary
{
	public partial class clsMain
	{
		public static class cs { public static string fzt(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(s); } }
	}
}

namespace Base.Base64
{
	public static class StringDecoder { public static string Decode(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(s); } }
}

namespace StringProtection
{
	public static class alphabeta { public static string Decode(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(s); } }
}

namespace DESEncrypt
{
	public static class DES { public static string aesDecrypt(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(s); } }
}

namespace StringPlus
{
	public static class frm { public static string ASPStr(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(s); } }
}

public static class StringDecoder { public static string Decode(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(s); } }
public static class STNodeLib { public static string F(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(s); } }
public static class EncodedText { public static string Decode(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(s); } }
public static class Decryptor { public static string Decode(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(s); } }
public static class DreamerOs { public static string XDecoderString(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(s); } }
public static class EncryptDecrypt { public static string Decrypt(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(s); } }
public static class Encrypt { public static string stc64(string s) { return XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(s); } }
