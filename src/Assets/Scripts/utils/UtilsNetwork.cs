using System.Security.Cryptography;
using System.Text;

// The helpers the network package processing uses: text bytes for the XOR key and packages, and the MD5 checksum.
public static partial class Utils
{
	public static byte[] GetBytes(string text)
	{
		return Encoding.UTF8.GetBytes(text);
	}

	public static string MD5(string text)
	{
		using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
		{
			byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
			StringBuilder sb = new StringBuilder(hash.Length * 2);
			foreach (byte b in hash)
			{
				sb.Append(b.ToString("x2"));
			}
			return sb.ToString();
		}
	}
}
