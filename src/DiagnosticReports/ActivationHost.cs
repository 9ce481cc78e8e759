using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;

namespace DiagnosticReports
{
	sealed partial class ActivationHost
	{
        private static string GetCompositeId()
		{
			if (!CachedTextLoaded11)
			{
				try
				{
					// If either serial read throws, the catch leaves the cached value at its prior
					// content and the loaded flag is still set. A failure is therefore remembered
					// for the rest of the process, not retried.
					CachedText11 = GetFirstSerial() + StringTable.Lookup.Decode(unchecked(1636888935 + 1605041095) ^ -1053039936) + GetSecondSerial();
				}
				catch
				{
				}
				CachedTextLoaded11 = true;
			}
			if (CachedText11 == string.Empty)
				CachedText11 = "";
			return CachedText11;
		}

        private static string GetExtendedCompositeId()
		{
			if (!CachedTextLoaded12)
			{
				try
				{
					// Same once-per-process caching as GetCompositeId, with the third serial
					// appended behind a second decoded separator.
					CachedText12 = GetFirstSerial() + StringTable.Lookup.Decode(-772229589 ^ -1151450033 ^ 1789328778) + GetSecondSerial() + StringTable.Lookup.Decode(~-1042616453 ^ 1042620266) + GetThirdSerial();
				}
				catch
				{
				}
				CachedTextLoaded12 = true;
			}
			if (CachedText12 == string.Empty)
				CachedText12 = "";
			return CachedText12;
		}

        private static string GetFirstSerial()
		{
			if (!CachedTextLoaded13)
			{
				// The first read is kept for the process lifetime, including an empty result, so
				// hardware changes after startup are not seen.
				CachedText13 = ReadFirstSerial();
				CachedTextLoaded13 = true;
			}

            return CachedText13;
		}

        private static string ReadFirstSerial()
		{
			try
			{
				string result = string.Empty;
				ManagementClass managementClass = new ManagementClass(StringTable.Lookup.Decode(-1397782288 >> 2 ^ -349442854));
				using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = managementClass.GetInstances().GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ManagementObject managementObject = (ManagementObject)enumerator.Current;
						try
						{
							// Takes the first instance whose property exists and holds a non-empty
							// value. Empty values keep the search going, and an instance that
							// throws is skipped rather than ending the scan.
							if (managementObject.Properties[StringTable.Lookup.Decode(26381335 << 3 ^ 211055206)] != null && managementObject.Properties[StringTable.Lookup.Decode(-2021204174 ^ -2021208596)].Value != null && result == string.Empty)
							{
								result = managementObject.Properties[StringTable.Lookup.Decode(-2121175069 ^ -2121171651)].Value.ToString();
								if (result.Length == 0)
								{
									result = string.Empty;
								}
								else
								{
									break;
								}
							}
						}
						catch
						{
						}
					}
				}
				if (result == string.Empty)
				{
					result = "";
				}
				return result;
			}
			catch
			{
				// Any failure opening or enumerating the management class yields an empty serial
				// instead of an exception.
				return "";
			}
		}

        private static string GetSecondSerial()
		{
			if (!CachedTextLoaded14)
			{
				CachedText14 = ReadSecondSerial();
				CachedTextLoaded14 = true;
			}

            return CachedText14;
		}

        private static string ReadSecondSerial()
		{
			try
			{
				string result = string.Empty;
				ManagementClass managementClass = new ManagementClass(StringTable.Lookup.Decode(1169236594 ^ 1169239188));
				using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = managementClass.GetInstances().GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ManagementObject managementObject = (ManagementObject)enumerator.Current;
						try
						{
							// Same first-non-empty rule as ReadFirstSerial. The result ==
							// string.Empty test comes first, so no more properties are read once a
							// value is found.
							if (result == string.Empty && managementObject.Properties[StringTable.Lookup.Decode(-1409458093 ^ -1409454399)] != null && managementObject.Properties[StringTable.Lookup.Decode(-1048455806 ^ -1048454384)].Value != null)
							{
								result = managementObject.Properties[StringTable.Lookup.Decode(unchecked(-(-1587287444)) ^ 1587288838)].Value.ToString();
								if (result.Length == 0)
								{
									result = string.Empty;
								}
								else
								{
									break;
								}
							}
						}
						catch
						{
						}
					}
				}
				if (result == string.Empty)
				{
					result = "";
				}
				return result;
			}
			catch
			{
				return "";
			}
		}

        private static string GetThirdSerial()
		{
			if (!CachedTextLoaded15)
			{
				CachedText15 = ReadThirdSerial();
				CachedTextLoaded15 = true;
			}

            return CachedText15;
		}

        private static string ReadThirdSerial()
		{
			try
			{
				string result = string.Empty;
				ManagementClass managementClass = new ManagementClass(StringTable.Lookup.Decode(-986660920 ^ -986664658));
				using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = managementClass.GetInstances().GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ManagementObject managementObject = (ManagementObject)enumerator.Current;
						try
						{
							// Same first-non-empty rule as ReadSecondSerial, applied to a third
							// management class.
							if (result == string.Empty && managementObject.Properties[StringTable.Lookup.Decode(~-100362339 ^ 100366670)] != null && managementObject.Properties[StringTable.Lookup.Decode(-1151978319 ^ -1151982179)].Value != null)
							{
								result = managementObject.Properties[StringTable.Lookup.Decode(-1048455806 ^ -1048460114)].Value.ToString();
								if (result.Length == 0)
								{
									result = string.Empty;
								}
								else
								{
									break;
								}
							}
						}
						catch
						{
						}
					}
				}
				if (result == string.Empty)
				{
					result = "";
				}
				return result;
			}
			catch
			{
				return "";
			}
		}

        /// <summary>
        /// Builds the report from independent sections, each in its own try, so one failing
        /// management query leaves the others in place. Each section uses only the first instance
        /// returned.
        /// </summary>
        internal static HardwareReport CollectSystemInfo()
		{
			HardwareReport hardwareReport = new HardwareReport();
			try
			{
				ManagementClass managementClass = new ManagementClass(StringTable.Lookup.Decode(-1651111760 ^ -1651112226));
				using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = managementClass.GetInstances().GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ManagementObject managementObject = (ManagementObject)enumerator.Current;
						HardwareItem hardwareItem = new HardwareItem(StringTable.Lookup.Decode(28909154 >> 2 ^ 7227678));
						if (managementObject.Properties[StringTable.Lookup.Decode(unchecked(1801767439 - 2066608526) ^ -264841709)].Value != null)
						{
							// A missing value is still recorded with an empty string, so every
							// item carries all its entries whether or not the hardware reports
							// them.
							hardwareItem.JcIOEHhLER(StringTable.Lookup.Decode(-23079812 << 6 ^ -1477111406), managementObject.Properties[StringTable.Lookup.Decode(1868307775 ^ 1868305325)].Value.ToString(), "");
						}
						else
						{
							hardwareItem.JcIOEHhLER(StringTable.Lookup.Decode(-1511682835 ^ -1511685505), "", "");
						}
						if (managementObject.Properties[StringTable.Lookup.Decode(-757360589 >> 6 ^ -11837234)].Value != null)
						{
							hardwareItem.JcIOEHhLER(StringTable.Lookup.Decode(1224066265 ^ 2084695198 ^ 884221673), managementObject.Properties[StringTable.Lookup.Decode(-2080814171 ^ -2080815861)].Value.ToString(), "");
						}
						else
						{
							hardwareItem.JcIOEHhLER(StringTable.Lookup.Decode(-1992266113 ^ -1992269615), "", "");
						}
						if (managementObject.Properties[StringTable.Lookup.Decode(-1454437589 ^ -1454438933)].Value != null)
						{
							hardwareItem.JcIOEHhLER(StringTable.Lookup.Decode(-1397782288 >> 2 ^ -349442820), managementObject.Properties[StringTable.Lookup.Decode(unchecked(1394088285 - -65531566) ^ 1459619531)].Value.ToString(), "");
						}
						else
						{
							hardwareItem.JcIOEHhLER(StringTable.Lookup.Decode(-265942943 >> 3 ^ -33239092), "", "");
						}
						hardwareReport.rUtbC5pJqW().vFlOuxfadG(hardwareItem);
						// Only the first instance is reported. Machines with several instances of
						// this class contribute just one item.
						break;
					}
				}
			}
			catch
			{
			}
			try
			{
				ManagementClass managementClass = new ManagementClass(StringTable.Lookup.Decode(-289170170 ^ -289172512));
				using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = managementClass.GetInstances().GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ManagementObject managementObject = (ManagementObject)enumerator.Current;
						HardwareItem hardwareItem = new HardwareItem(StringTable.Lookup.Decode(475773072 ^ 475772824));
						if (managementObject.Properties[StringTable.Lookup.Decode(unchecked(49725141 - 1247387338) ^ -1197658471)].Value != null)
						{
							hardwareItem.JcIOEHhLER(StringTable.Lookup.Decode(unchecked(-(1435057848)) ^ -1435054118), managementObject.Properties[StringTable.Lookup.Decode(-2064194860 ^ -2064192442)].Value.ToString(), "");
						}
						else
						{
							hardwareItem.JcIOEHhLER(StringTable.Lookup.Decode(-1397782288 >> 2 ^ -349442898), "", "");
						}
						hardwareReport.rUtbC5pJqW().vFlOuxfadG(hardwareItem);
						break;
					}
				}
			}
			catch
			{
			}
			try
			{
				// If the searcher or its enumeration throws outside the per-property tries,
				// control goes to the catch below, which fills the same item from a management
				// class instead.
				ManagementObjectCollection managementObjectCollection = new ManagementObjectSearcher(StringTable.Lookup.Decode(334788280 ^ 334789038)).Get();
				string text = "";
				string text2 = "";
				string text3 = "";
				using (IEnumerator<ManagementObject> enumerator = managementObjectCollection.OfType<ManagementObject>().GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ManagementObject managementObject = enumerator.Current;
						try
						{
							text = managementObject[StringTable.Lookup.Decode(-1883303002 ^ -1883300810)].ToString();
						}
						catch
						{
						}
						try
						{
							text2 = managementObject[StringTable.Lookup.Decode(-986660920 ^ -986664862)].ToString();
						}
						catch
						{
						}
						try
						{
							text3 = managementObject[StringTable.Lookup.Decode(1825704692 ^ 1825703014)].ToString();
							// Both outcomes of reading the third property end the loop, so only
							// the first instance's values are used. A failed read leaves that
							// field empty.
							break;
						}
						catch
						{
							break;
						}
					}
				}
				// The item is added even when the query returns no instances, in which case all
				// three values stay empty.
				HardwareItem hardwareItem = new HardwareItem(StringTable.Lookup.Decode(787395313 ^ 787397959));
				if (text3 != null)
				{
					hardwareItem.JcIOEHhLER(StringTable.Lookup.Decode(703132630 ^ 703135044), text3, "");
				}
				else
				{
					hardwareItem.JcIOEHhLER(StringTable.Lookup.Decode(1518583390 << 4 ^ -1472468110), "", "");
				}
				if (text2 != null)
				{
					hardwareItem.JcIOEHhLER(StringTable.Lookup.Decode(-1651111760 ^ -1651112166), text2, "");
				}
				else
				{
					hardwareItem.JcIOEHhLER(StringTable.Lookup.Decode(unchecked(-(1435057848)) ^ -1435054366), "", "");
				}
				if (text != null)
				{
					hardwareItem.JcIOEHhLER(StringTable.Lookup.Decode(2028592045 ^ 2028590141), text, "");
				}
				else
				{
					hardwareItem.JcIOEHhLER(StringTable.Lookup.Decode(-537751470 >> 4 ^ -33610091), "", "");
				}
				hardwareReport.rUtbC5pJqW().vFlOuxfadG(hardwareItem);
			}
			catch
			{
				try
				{
					ManagementClass managementClass = new ManagementClass(StringTable.Lookup.Decode(-1126703732 ^ -123340355 ^ 1148333053));
					using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = managementClass.GetInstances().GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							ManagementObject managementObject = (ManagementObject)enumerator.Current;
							HardwareItem hardwareItem = new HardwareItem(StringTable.Lookup.Decode(-207262970 ^ -207264592));
							if (managementObject.Properties[StringTable.Lookup.Decode(-2080814171 ^ -2080815817)].Value != null)
							{
								hardwareItem.JcIOEHhLER(StringTable.Lookup.Decode(unchecked(-1860641427 + 1413190961 ^ -447448052)), managementObject.Properties[StringTable.Lookup.Decode(unchecked(-(780693871) ^ -780697597))].Value.ToString(), "");
							}
							else
							{
								hardwareItem.JcIOEHhLER(StringTable.Lookup.Decode(-1431999177 ^ -1432001627), "", "");
							}
							if (managementObject.Properties[StringTable.Lookup.Decode(26381335 << 3 ^ 211054354)].Value != null)
							{
								hardwareItem.JcIOEHhLER(StringTable.Lookup.Decode(-1227794883 ^ -1227794025), managementObject.Properties[StringTable.Lookup.Decode(1136769498 ^ 1136768624)].Value.ToString(), "");
							}
							else
							{
								hardwareItem.JcIOEHhLER(StringTable.Lookup.Decode(-1603932857 ^ -1603935507), "", "");
							}
							if (managementObject.Properties[StringTable.Lookup.Decode(-757360589 >> 6 ^ -11836944)].Value != null)
							{
								hardwareItem.JcIOEHhLER(StringTable.Lookup.Decode(unchecked(-894403599 + 1730456233) ^ 836053258), managementObject.Properties[StringTable.Lookup.Decode(398494909 ^ 1191119190 ^ 1363118715)].Value.ToString(), "");
							}
							else
							{
								hardwareItem.JcIOEHhLER(StringTable.Lookup.Decode(-1741135361 >> 5 ^ -54408033), "", "");
							}
							hardwareReport.rUtbC5pJqW().vFlOuxfadG(hardwareItem);
							break;
						}
					}
				}
				catch
				{
				}
			}
			return hardwareReport;
		}

        public string ToDigitString()
		{
			byte[] bytes = CollectHardwareReport();
			string text = "";
			for (int i = 0; i < bytes.Length; i++)
			{
				// Each byte is appended with the same per-byte format BytesToDigits uses. The
				// result length grows with the number of bytes CollectHardwareReport returns.
				text += bytes[i].ToString(StringTable.Lookup.Decode(-499363667 ^ -499367331));
			}
			return text;
		}

        public static string EncodeDate(DateTime sdate)
		{
			byte[] array = new byte[4];
			// Splits the rendered year into its first and last two characters, for example 2024
			// becomes bytes 20 and 24. This relies on the year rendering as at least four
			// characters.
			array[0] = Convert.ToByte(sdate.Year.ToString(StringTable.Lookup.Decode(623170482 ^ 1031144288 ^ 408076842)).Substring(0, 2));
			array[1] = Convert.ToByte(sdate.Year.ToString(StringTable.Lookup.Decode(1496965930 ^ 1496969682)).Substring(2, 2));
			array[2] = Convert.ToByte(sdate.Month);
			array[3] = Convert.ToByte(sdate.Day);
			return EncodeBytes(array);
		}

        public static DateTime DecodeDate(string str8points)
		{
			byte[] array = new byte[str8points.Length / 3];
			for (int i = 0; i < str8points.Length / 3; i++)
			{
				// Input is read as fixed three-character groups, and Length / 3 drops any trailing
				// remainder. Convert.ToByte throws on a group above 255 or one that is not a
				// number.
				array[i] = Convert.ToByte(str8points.Substring(i * 3, 3));
			}
			MemoryStream memoryStream = new MemoryStream();
			memoryStream.Write(array, 0, array.Length);
			memoryStream.Position = 0L;
			ActivationHost activationHost = new ActivationHost();
			array = activationHost.DecryptStream(memoryStream, true);
			// Rebuilds the year by joining the two decrypted halves as text. The second half must
			// render as two digits, so that 20 and 5 give 2005 rather than 205. An invalid month
			// or day throws from the DateTime constructor.
			return new DateTime(Convert.ToInt32(array[0].ToString(StringTable.Lookup.Decode(1224066265 ^ 2084695198 ^ 884226887)) + array[1].ToString(StringTable.Lookup.Decode(unchecked(-(-655354606)) ^ 655358446))), (int)array[2], (int)array[3]);
		}

        public static string BytesToDigits(byte[] position)
		{
			string text = "";
			for (int i = 0; i < position.Length; i++)
			{
				// DecodeDate and DecodeDigitsToString parse this output in three-character groups,
				// so each byte must render as exactly three characters here or decoding misaligns.
				text += position[i].ToString(StringTable.Lookup.Decode(unchecked(49725141 - 1247387338) ^ -1197657349));
			}
			return text;
		}

        public static string EncodeBytes(byte[] vals)
		{
			MemoryStream memoryStream = new MemoryStream();
			memoryStream.Write(vals, 0, vals.Length);
			memoryStream.Position = 0L;
			ActivationHost activationHost = new ActivationHost();
			return BytesToDigits(activationHost.EncryptStream(memoryStream, true));
		}

        public static string EncryptToBase64(string message, byte[] key)
		{
			byte[] array = new byte[message.Length];
			for (int i = 0; i < message.Length; i++)
			{
				// Convert.ToByte(char) throws OverflowException for any character above 255, so
				// the message must stay within that range.
				array[i] = Convert.ToByte(message[i]);
			}
			MemoryStream memoryStream = new MemoryStream();
			memoryStream.Write(array, 0, array.Length);
			memoryStream.Position = 0L;
			ActivationHost activationHost = new ActivationHost();
			// The ciphertext is hashed after Base64 encoding, so this output cannot be passed to
			// DecryptFromBase64. EncryptStringToBase64 is the reversible counterpart.
			return ComputeHashBase64(Convert.ToBase64String(activationHost.EncryptStreamWithKey(memoryStream, key, true)));
		}

        public static string EncryptStringToBase64(string message, byte[] key)
		{
			byte[] array = new byte[message.Length];
			for (int i = 0; i < message.Length; i++)
			{
				array[i] = Convert.ToByte(message[i]);
			}
			MemoryStream memoryStream = new MemoryStream();
			memoryStream.Write(array, 0, array.Length);
			memoryStream.Position = 0L;
			ActivationHost activationHost = new ActivationHost();
			return Convert.ToBase64String(activationHost.EncryptStreamWithKey(memoryStream, key, true));
		}

        public static string DecryptFromBase64(string message, byte[] key)
		{
			byte[] array = Convert.FromBase64String(message);
			MemoryStream memoryStream = new MemoryStream();
			memoryStream.Write(array, 0, array.Length);
			memoryStream.Position = 0L;
			ActivationHost activationHost = new ActivationHost();
			array = activationHost.DecryptStreamWithKey(memoryStream, key, true);
			string text = "";
			for (int i = 0; i < array.Length; i++)
			{
				// Each byte maps back to the character with the same code. This round-trips text
				// produced by EncryptStringToBase64 under the same key.
				text += ((char)array[i]).ToString();
			}
			return text;
		}

        public static string StringToDigitBytes(string str)
		{
			byte[] array = new byte[str.Length];
			for (int i = 0; i < str.Length; i++)
			{
				// Same character range rule as EncryptToBase64: characters above 255 throw.
				array[i] = Convert.ToByte(str[i]);
			}
			return EncodeBytes(array);
		}

        public static string DecodeDigitsToString(string str8points)
		{
			byte[] array = new byte[str8points.Length / 3];
			for (int i = 0; i < str8points.Length / 3; i++)
			{
				array[i] = Convert.ToByte(str8points.Substring(i * 3, 3));
			}
			MemoryStream memoryStream = new MemoryStream();
			memoryStream.Write(array, 0, array.Length);
			memoryStream.Position = 0L;
			ActivationHost activationHost = new ActivationHost();
			array = activationHost.DecryptStream(memoryStream, true);
			string text = "";
			for (int j = 0; j < array.Length; j++)
			{
				text += Convert.ToChar(array[j]).ToString();
			}
			return text;
		}

        static ActivationHost()
		{
			// Bootstrap.Initialize runs before any cache field is set, ahead of first use of any
			// static member.
			Bootstrap.Bootstrap.Initialize();
			// Every cached text starts empty with its loaded flag false, so each value is read at
			// most once per process on first request.
			CachedText01 = "";
			CachedTextLoaded01 = false;
			CachedText02 = "";
			CachedTextLoaded02 = false;
			CachedText03 = "";
			e0SSokfNPr = false;
			CachedText04 = "";
			CachedTextLoaded04 = false;
			CachedText05 = "";
			CachedTextLoaded05 = false;
			CachedText06 = "";
			CachedTextLoaded06 = false;
			CachedText07 = "";
			CachedTextLoaded07 = false;
			CachedText08 = "";
			MHOS9l4v2d = false;
			CachedText09 = "";
			CachedTextLoaded09 = false;
			CachedText10 = "";
			CachedTextLoaded10 = false;
			CachedText11 = "";
			CachedTextLoaded11 = false;
			CachedText12 = "";
			CachedTextLoaded12 = false;
			CachedText13 = "";
			CachedTextLoaded13 = false;
			CachedText14 = "";
			CachedTextLoaded14 = false;
			CachedText15 = "";
			CachedTextLoaded15 = false;
		}

        internal partial class KeyGenerator
        {
            internal static string CachedProductKey;
            internal static bool ExtraChecksEnabled;
            internal static bool ServerCheckEnabled;
            internal static bool LocalCheckEnabled;
            internal static bool TrialModeEnabled;

            internal static string GetVersionTag()
            {
                return StringTable.Lookup.Decode(-1909943555 >> 5 ^ -59680865);
            }

            private static string ReO1NDFans;
            private static string CheckSegment;
            private static ArrayList SerialSegments;
            private static ArrayList HardwareSegments;
            private static bool IsInitialized;
            internal static string GenerateKeyStandard(bool first, bool second, bool third, bool fourth)
            {
                string octetsText15 = JoinPrimarySegments(first, second, third, fourth);

                // The SHA-256 bytes are computed from the joined segment text before that variable
                // is reused as the output buffer.
                byte[] octets15 = ComputeSha256Bytes(octetsText15);

                HashProvider.ilFY8S8GK7();
                byte[] octets16 = HashProvider.UMGY3KVHNF(octetsText15);
                octetsText15 = "";
                for (int i = 0; i < octets16.Length; i++)
                {
                    octetsText15 += octets16[i].ToString(StringTable.Lookup.Decode(unchecked(1276429125 + -717974255) ^ 558454690));
                }
                for (int i = 0; i < octets15.Length; i++)
                {
                    octetsText15 += octets15[i].ToString(StringTable.Lookup.Decode(-1048455806 ^ -1048454538));
                }
                // Only the first 20 characters are kept, taken from the HashProvider digits first,
                // so the SHA-256 digits fill in only if that prefix is shorter than 20. Substring
                // throws if the total is under 20. The 32 SHA-256 bytes give at least 32
                // characters, so this holds as long as ComputeSha256Bytes returns a full digest.
                octetsText15 = octetsText15.Substring(0, 20);
                // Splits the 20 characters into five groups of four with a decoded separator
                // between each. For example, "12345678901234567890" becomes 1234, 5678, 9012, 3456
                // and 7890. Any change to the slice widths or format strings changes the key
                // produced for the same segments.
                octetsText15 = octetsText15.Substring(0, 4) + StringTable.Lookup.Decode(-817473377 ^ -817473679) + octetsText15.Substring(4, 4) + StringTable.Lookup.Decode(477288490 ^ 477288388) + octetsText15.Substring(8, 4) + StringTable.Lookup.Decode(-1622461734 ^ -1622459084) + octetsText15.Substring(12, 4) + StringTable.Lookup.Decode(-935566431 >> 2 ^ -233892090) + octetsText15.Substring(16, 4);
                return octetsText15;
            }

            internal static string GenerateKeyAlternate(bool first, bool second, bool third, bool fourth)
            {
                string octetsText15 = JoinAlternateSegments(first, second, third, fourth);

                byte[] octets15 = ComputeSha256Bytes(octetsText15);

                HashProvider.ilFY8S8GK7();
                byte[] octets16 = HashProvider.UMGY3KVHNF(octetsText15);
                octetsText15 = "";
                for (int i = 0; i < octets16.Length; i++)
                {
                    octetsText15 += octets16[i].ToString(StringTable.Lookup.Decode(334788280 ^ 334788940));
                }
                for (int i = 0; i < octets15.Length; i++)
                {
                    octetsText15 += octets15[i].ToString(StringTable.Lookup.Decode(-1048455806 ^ -1048454538));
                }
                octetsText15 = octetsText15.Substring(0, 20);
                // Same layout as GenerateKeyStandard. The three generators differ only in the
                // segment joiner and the strings they decode, so a change to one layout should be
                // matched in the others.
                octetsText15 = octetsText15.Substring(0, 4) + StringTable.Lookup.Decode(1819454609 ^ 1819452287) + octetsText15.Substring(4, 4) + StringTable.Lookup.Decode(unchecked(-478577749 + 1416105529) ^ 937526794) + octetsText15.Substring(8, 4) + StringTable.Lookup.Decode(-128403214 ^ -128403684) + octetsText15.Substring(12, 4) + StringTable.Lookup.Decode(-29817429 >> 5 ^ -931901) + octetsText15.Substring(16, 4);
                return octetsText15;
            }

            internal static string GenerateKeyCompact(bool first, bool second, bool third, bool fourth)
            {
                string octetsText15 = JoinSecondarySegments(first, second, third, fourth);

                byte[] octets15 = ComputeSha256Bytes(octetsText15);

                HashProvider.ilFY8S8GK7();
                byte[] octets16 = HashProvider.UMGY3KVHNF(octetsText15);
                octetsText15 = "";
                for (int i = 0; i < octets16.Length; i++)
                {
                    octetsText15 += octets16[i].ToString(StringTable.Lookup.Decode(unchecked(259729807 + 782058839) ^ 1041785106));
                }
                for (int i = 0; i < octets15.Length; i++)
                {
                    octetsText15 += octets15[i].ToString(StringTable.Lookup.Decode(1496965930 ^ 1496968414));
                }
                octetsText15 = octetsText15.Substring(0, 20);
                // Same 4x5 grouping as the other generators. Only the segment source and decoded
                // strings differ.
                octetsText15 = octetsText15.Substring(0, 4) + StringTable.Lookup.Decode(-490023874 ^ -490021936) + octetsText15.Substring(4, 4) + StringTable.Lookup.Decode(-(780693871) ^ -780697217) + octetsText15.Substring(8, 4) + StringTable.Lookup.Decode(-963219466 + 1757337628 ^ 794118140) + octetsText15.Substring(12, 4) + StringTable.Lookup.Decode(-(-556501007) ^ 556500961) + octetsText15.Substring(16, 4);
                return octetsText15;
            }
        }
	}
}
