using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace DiagnosticReports
{
	sealed partial class ActivationHost
	{
		private static string CachedText01, CachedText02, CachedText03, CachedText04, CachedText05, CachedText06, CachedText07, CachedText08,
			CachedText09, CachedText10, CachedText11, CachedText12, CachedText13, CachedText14, CachedText15;
		private static bool CachedTextLoaded01, CachedTextLoaded02, e0SSokfNPr, CachedTextLoaded04, CachedTextLoaded05, CachedTextLoaded06,
			CachedTextLoaded07, MHOS9l4v2d, CachedTextLoaded09, CachedTextLoaded10, CachedTextLoaded11, CachedTextLoaded12, CachedTextLoaded13,
			CachedTextLoaded14, CachedTextLoaded15;

		// 产品自己的密钥：无密钥的加解密用它
		private static readonly byte[] ProductKey = Encoding.UTF8.GetBytes("AlvoVel.DiagnosticReports.ActivationHost");

		// 标识本机的字节：主板的三个序列号
		private byte[] CollectHardwareReport()
		{
			return Encoding.UTF8.GetBytes(GetExtendedCompositeId());
		}

		internal byte[] EncryptStream(Stream stream, bool closeStream)
		{
			return EncryptStreamWithKey(stream, ProductKey, closeStream);
		}

		internal byte[] DecryptStream(Stream stream, bool closeStream)
		{
			return DecryptStreamWithKey(stream, ProductKey, closeStream);
		}

		internal byte[] EncryptStreamWithKey(Stream stream, byte[] key, bool closeStream)
		{
			return Transform(stream, key, closeStream, true);
		}

		internal byte[] DecryptStreamWithKey(Stream stream, byte[] key, bool closeStream)
		{
			return Transform(stream, key, closeStream, false);
		}

		// AES：密钥为 key 的 SHA-256，IV 为 key 的 MD5
		private static byte[] Transform(Stream stream, byte[] key, bool closeStream, bool encrypt)
		{
			MemoryStream input = new MemoryStream();
			stream.CopyTo(input);
			if (closeStream)
				stream.Close();
			byte[] data = input.ToArray();
			using (Aes aes = Aes.Create())
			using (MD5 md5 = MD5.Create())
			{
				aes.Key = KeyGenerator.ComputeSha256Bytes(key);
				aes.IV = md5.ComputeHash(key);
				using (ICryptoTransform transform = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor())
					return transform.TransformFinalBlock(data, 0, data.Length);
			}
		}

		internal static string ComputeHashBase64(string text)
		{
			return Convert.ToBase64String(KeyGenerator.ComputeSha256Bytes(text));
		}

		internal static class HashProvider
		{
			private static MD5 md5;

			internal static void ilFY8S8GK7()
			{
				if (md5 == null)
					md5 = MD5.Create();
			}

			internal static byte[] UMGY3KVHNF(string text)
			{
				return md5.ComputeHash(Encoding.UTF8.GetBytes(text));
			}
		}

		internal partial class KeyGenerator
		{
			// 四个锁定标志选出本机的序列号：主板的三个序列号与 BIOS、硬盘的值
			private static string JoinSegments(string kind, bool first, bool second, bool third, bool fourth)
			{
				string separator = StringTable.Lookup.Decode(4078);
				string hardware = fourth ? "1" + string.Join(separator, CollectSystemInfo().GetItems().SelectMany(item => Enumerable.Range(0, item.GetPropertyCount()).Select(i => item.GetProperty(i).GetValue()))) : "0";
				return kind + string.Join(separator, new[] { first ? "1" + GetFirstSerial() : "0", second ? "1" + GetSecondSerial() : "0", third ? "1" + GetThirdSerial() : "0", hardware });
			}

			internal static string JoinPrimarySegments(bool first, bool second, bool third, bool fourth)
			{
				return JoinSegments("P", first, second, third, fourth);
			}

			internal static string JoinAlternateSegments(bool first, bool second, bool third, bool fourth)
			{
				return JoinSegments("A", first, second, third, fourth);
			}

			internal static string JoinSecondarySegments(bool first, bool second, bool third, bool fourth)
			{
				return JoinSegments("S", first, second, third, fourth);
			}

			internal static byte[] ComputeSha256Bytes(string text)
			{
				return ComputeSha256Bytes(Encoding.UTF8.GetBytes(text));
			}

			internal static byte[] ComputeSha256Bytes(byte[] bytes)
			{
				using (SHA256 sha256 = SHA256.Create())
					return sha256.ComputeHash(bytes);
			}

			// 与 GenerateKeyStandard 同样：散列后取 20 位，分成 XXXX-XXXX-XXXX-XXXX-XXXX
			private static string FormatKey(string segments)
			{
				string digits = BytesToDigits(ComputeSha256Bytes(segments));
				return string.Join(StringTable.Lookup.Decode(4078), Enumerable.Range(0, 5).Select(i => digits.Substring(i * 4, 4)));
			}

			internal static string GetMachineKey()
			{
				return FormatKey("M" + GetExtendedCompositeId());
			}

			internal static string DeriveFirstKey(bool first, bool second, bool third, bool fourth)
			{
				return FormatKey(JoinSegments("1", first, second, third, fourth));
			}

			internal static string DeriveSecondKey(bool first, bool second, bool third, bool fourth)
			{
				return FormatKey(JoinSegments("2", first, second, third, fourth));
			}

			internal static string DeriveThirdKey(bool first, bool second, bool third, bool fourth)
			{
				return FormatKey(JoinSegments("3", first, second, third, fourth));
			}

			internal static string DeriveFourthKey(bool first, bool second, bool third, bool fourth)
			{
				return FormatKey(JoinSegments("4", first, second, third, fourth));
			}

			// 校验码须是本机在这些标志下的某个密钥
			internal static bool ValidateKey(string checksum, bool first, bool second, bool third, bool fourth)
			{
				return new[] { GetMachineKey(), GenerateKeyStandard(first, second, third, fourth), GenerateKeyAlternate(first, second, third, fourth), GenerateKeyCompact(first, second, third, fourth), DeriveFirstKey(first, second, third, fourth), DeriveSecondKey(first, second, third, fourth), DeriveThirdKey(first, second, third, fourth), DeriveFourthKey(first, second, third, fourth) }.Contains(checksum);
			}

			// 许可证中的颜色：#RRGGBB 或颜色名
			internal static Color KeyStringToColor(string text)
			{
				return ColorTranslator.FromHtml(text);
			}
		}
	}

	internal static class Display
	{
		internal enum DisplayMode
		{
			Trial_Days,
			Runtime_Minutes
		}
	}
}
