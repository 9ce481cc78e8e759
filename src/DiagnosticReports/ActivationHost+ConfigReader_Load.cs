using System;
using System.Collections.Generic;

namespace DiagnosticReports
{
	internal sealed partial class ActivationHost
	{
		internal sealed partial class ConfigReader
		{
			public void Load(HardwareReport e)
			{
				HardwareItem o = e.GetRoot().GetChild(StringTable.Lookup.Decode(1443485397 ^ 1443492815));
				IsActive = bool.Parse(o.GetValue(StringTable.Lookup.Decode(1819454609 ^ 1819445679)));
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-606217866 ^ 1407943171 ^ -2009694731)) != null)
					{
						IsEncrypted2 = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-2122581891 ^ -2122588419)));
					}
					else
					{
						IsEncrypted2 = false;
					}
				}
				catch
				{
					IsEncrypted2 = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(unchecked(-(780693871)) ^ -780687311)) != null)
					{
						IsReadOnly2 = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-1151978319 ^ -1151987183)));
					}
					else
					{
						IsReadOnly2 = false;
					}
				}
				catch
				{
					IsReadOnly2 = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(206948320 ^ 206955164)) != null)
					{
						ShowHeader = bool.Parse(o.GetValue(StringTable.Lookup.Decode(1825704692 ^ 1825714056)));
					}
					else
					{
						ShowHeader = true;
					}
				}
				catch
				{
					ShowHeader = true;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-1749469899 << 6 ^ -296916828)) != null)
					{
						IsLocked = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-772229589 ^ -1151450033 ^ 1789319040)));
					}
					else
					{
						IsLocked = false;
					}
				}
				catch
				{
					IsLocked = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(unchecked(49725141 - 1247387338) ^ -1197668929)) != null)
					{
						IsBackedUp = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-1622461734 ^ -1622468754)));
					}
					else
					{
						IsBackedUp = false;
					}
				}
				catch
				{
					IsBackedUp = false;
				}
				string[] s;
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-1680097 ^ -1672411)) != null)
					{
						string[] z = o.GetValue(StringTable.Lookup.Decode(1868307775 ^ 1868315397)).Replace(StringTable.Lookup.Decode(-1439651340 ^ -1439658048), StringTable.Lookup.Decode(477288490 ^ 477282648)).Replace(StringTable.Lookup.Decode(-(780693871) ^ -780687169), StringTable.Lookup.Decode(-986660920 ^ -986667356)).Replace(StringTable.Lookup.Decode(-1009000892 ^ -1008994222), StringTable.Lookup.Decode(-(1435057848) ^ -1435044412)).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
						Tags.Clear();
						if (z.Length == 0)
						{
							Tags.Add(StringTable.Lookup.Decode(unchecked(1636888935 + 1605041095) ^ -1053046738));
						}
						else if (!z[0].Contains(StringTable.Lookup.Decode(398494909 ^ 1191119190 ^ 1363133599)) && !z[0].Contains(StringTable.Lookup.Decode(-1651111760 ^ -1651095236)))
						{
							Tags.Add(StringTable.Lookup.Decode(-187823129 ^ 1030371356 ^ -911993093));
						}
						Tags.AddRange(z);
					}
				}
				catch
				{
					Tags.Clear();
				}
				LicenseeName = "";
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(unchecked(-(542611918)) ^ -542621474)) != null)
					{
						CompanyName = o.GetValue(StringTable.Lookup.Decode(-230521485 ^ -230513761)).Trim();
					}
					else
					{
						CompanyName = "";
					}
				}
				catch
				{
					CompanyName = "";
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(unchecked(-1366239628 - 222769927) ^ -1589017491)) != null)
					{
						Description = o.GetValue(StringTable.Lookup.Decode(1868307775 ^ 1868315199)).Trim();
					}
					else
					{
						Description = "";
					}
				}
				catch
				{
					Description = "";
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(unchecked(-(-1670860538)) ^ 1670867438)) != null)
					{
						Author = o.GetValue(StringTable.Lookup.Decode(-499363667 ^ -499353671));
					}
					else
					{
						Author = "";
					}
				}
				catch
				{
					Author = "";
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-187823129 ^ 1030371356 ^ -911993653)) != null)
					{
						Copyright = o.GetValue(StringTable.Lookup.Decode(-289170170 ^ -289162698));
					}
					else
					{
						Copyright = "";
					}
				}
				catch
				{
					Copyright = "";
				}
				if (o.GetValue(StringTable.Lookup.Decode(498565350 ^ 498575120)) != null)
				{
					IsSigned = bool.Parse(o.GetValue(StringTable.Lookup.Decode(1825704692 ^ 1825713410)));
				}
				else
				{
					IsSigned = false;
				}
				if (o.GetValue(StringTable.Lookup.Decode(-1439651340 ^ -1439661612)) != null)
				{
					IsTrusted = bool.Parse(o.GetValue(StringTable.Lookup.Decode(unchecked(1966687305 + -1357868967) ^ 608828546)));
				}
				else
				{
					IsTrusted = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-1397782288 >> 2 ^ -349451660)) != null)
					{
						IsDirty = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-817473377 ^ -817467177)));
					}
					else
					{
						IsDirty = true;
					}
				}
				catch
				{
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(1850455801 ^ 1850449549)) != null)
					{
						IsSaved = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-958863459 >> 5 ^ -29954232)));
					}
					else
					{
						IsSaved = false;
					}
				}
				catch
				{
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(492532445 ^ 492526151)) != null)
					{
						IsHidden = bool.Parse(o.GetValue(StringTable.Lookup.Decode(475773072 ^ 475762698)));
					}
					else
					{
						IsHidden = false;
					}
				}
				catch
				{
					IsHidden = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(~-1628330932 ^ 1628336983)) != null)
					{
						EnableLogging = bool.Parse(o.GetValue(StringTable.Lookup.Decode(1307195852 >> 3 ^ 163409885)));
					}
					else
					{
						EnableLogging = true;
					}
				}
				catch
				{
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(1797759261 ^ -860954341 ^ -1484166896)) != null)
					{
						IsPublished = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-728096856 ^ -728090946)));
					}
					else
					{
						IsPublished = false;
					}
				}
				catch
				{
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-1920903354 ^ -1920893314)) != null)
					{
						IsExpanded = bool.Parse(o.GetValue(StringTable.Lookup.Decode(1868307775 ^ 1868313607)));
					}
					else
					{
						IsExpanded = false;
					}
				}
				catch
				{
					IsExpanded = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-1165481384 >> 3 ^ -145675243)) != null)
					{
						ShowMenu = bool.Parse(o.GetValue(StringTable.Lookup.Decode(1307195852 >> 3 ^ 163409511)));
					}
					else
					{
						ShowMenu = false;
					}
				}
				catch
				{
					ShowMenu = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-1909943555 >> 5 ^ -59675367)) != null)
					{
						AutoRefresh = bool.Parse(o.GetValue(StringTable.Lookup.Decode(340552801 ^ 340542959)));
					}
					else
					{
						AutoRefresh = true;
					}
				}
				catch
				{
					AutoRefresh = true;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-958863459 >> 5 ^ -29954432)) != null)
					{
						IsFocused = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-2122581891 ^ -2122591807)));
					}
					else
					{
						IsFocused = false;
					}
				}
				catch
				{
					IsFocused = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(unchecked(49725141 - 1247387338) ^ -1197667833)) != null)
					{
						IsPinned = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-1151978319 ^ -1151983939)));
					}
					else
					{
						IsPinned = false;
					}
				}
				catch
				{
					IsPinned = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(1160185124 >> 1 ^ 580102312)) != null)
					{
						IsWrapped = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-1126703732 ^ -123340355 ^ 1148325387)));
					}
					else
					{
						IsWrapped = false;
					}
				}
				catch
				{
					IsWrapped = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(2028592045 ^ 2028597725)) != null)
					{
						ShowLineNumbers = bool.Parse(o.GetValue(StringTable.Lookup.Decode(unchecked(1276429125 + -717974255) ^ 558461478)));
					}
					else
					{
						ShowLineNumbers = true;
					}
				}
				catch
				{
					ShowLineNumbers = true;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(~-100362339 ^ 100352728)) != null)
					{
						IsLocalized = bool.Parse(o.GetValue(StringTable.Lookup.Decode(~-341939559 ^ 341950428)));
					}
					else
					{
						IsLocalized = true;
					}
				}
				catch
				{
					IsLocalized = true;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(932915181 ^ 932908265)) != null)
					{
						IsEditable = bool.Parse(o.GetValue(StringTable.Lookup.Decode(unchecked(-894403599 + 1730456233) ^ 836046238)));
					}
					else
					{
						IsEditable = false;
					}
				}
				catch
				{
					IsEditable = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(1798502525 ^ 1798493013)) != null)
					{
						ShowToolbar = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-1622461734 ^ -1622468110)));
					}
					else
					{
						ShowToolbar = false;
					}
				}
				catch
				{
					ShowToolbar = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-985078449 ^ -985084415)) != null)
					{
						IsFavorite = bool.Parse(o.GetValue(StringTable.Lookup.Decode(unchecked(-(1435057848)) ^ -1435047418)));
					}
					else
					{
						IsFavorite = false;
					}
				}
				catch
				{
					IsFavorite = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(26381335 << 3 ^ 211045316)) != null)
					{
						IsArchived2 = bool.Parse(o.GetValue(StringTable.Lookup.Decode(1169236594 ^ 1169230094)));
					}
					else
					{
						IsArchived2 = false;
					}
				}
				catch
				{
					IsArchived2 = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-914629425 ^ -48450989 ^ 879183166)) != null)
					{
						IsShared = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-1511682835 ^ -1511676081)));
					}
					else
					{
						IsShared = false;
					}
				}
				catch
				{
					IsShared = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(unchecked(-(-556501007)) ^ 556508105)) != null)
					{
						IsMarked = bool.Parse(o.GetValue(StringTable.Lookup.Decode(443587000 ^ 443593342)));
					}
					else
					{
						IsMarked = false;
					}
				}
				catch
				{
					IsMarked = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-1946725405 ^ -1946716141)) != null)
					{
						IsVisible = bool.Parse(o.GetValue(StringTable.Lookup.Decode(unchecked(-894403599 + 1730456233) ^ 836046186)));
					}
					else
					{
						IsVisible = false;
					}
				}
				catch
				{
					IsVisible = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(544941610 ^ 544934504)) != null)
					{
						IsCompact = bool.Parse(o.GetValue(StringTable.Lookup.Decode(334788280 ^ 334781178)));
					}
					else
					{
						IsCompact = false;
					}
				}
				catch
				{
					IsCompact = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(426525751 ^ 426535005)) != null)
					{
						IsCollapsed = bool.Parse(o.GetValue(StringTable.Lookup.Decode(334788280 ^ 334781138)));
					}
					else
					{
						IsCollapsed = false;
					}
				}
				catch
				{
					IsCollapsed = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-1946725405 ^ -1946714123)) != null)
					{
						IsScrollable = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-187823129 ^ 1030371356 ^ -911990803)));
					}
					else
					{
						IsScrollable = false;
					}
				}
				catch
				{
					IsScrollable = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-757360589 >> 6 ^ -11844872)) != null)
					{
						ShowGrid = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-580842347 ^ -580837363)));
					}
					else
					{
						ShowGrid = false;
					}
				}
				catch
				{
					ShowGrid = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(477288490 ^ 477295762)) != null)
					{
						ShowBorder = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-974579029 ^ -974572013)));
					}
					else
					{
						ShowBorder = true;
					}
				}
				catch
				{
					ShowBorder = true;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(1798502525 ^ 1798493349)) != null)
					{
						ShowIcons = bool.Parse(o.GetValue(StringTable.Lookup.Decode(1307195852 >> 3 ^ 163408865)));
					}
					else
					{
						ShowIcons = true;
					}
				}
				catch
				{
					ShowIcons = true;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-1920903354 ^ -1920894366)) != null)
					{
						IsSecure = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-1048455806 ^ -1048446810)));
					}
					else
					{
						IsSecure = false;
					}
				}
				catch
				{
					IsSecure = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-1227794883 ^ -1227785383)) != null)
					{
						IsFiltered = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-1603932857 ^ -1603944413)));
					}
					else
					{
						IsFiltered = false;
					}
				}
				catch
				{
					IsFiltered = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-1920903354 ^ -1920894256)) != null)
					{
						IsHighlighted = bool.Parse(o.GetValue(StringTable.Lookup.Decode(206948320 ^ 206957174)));
					}
					else
					{
						IsHighlighted = false;
					}
				}
				catch
				{
					IsHighlighted = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-818125573 ^ -818132691)) != null)
					{
						IsSticky = bool.Parse(o.GetValue(StringTable.Lookup.Decode(unchecked(259729807 + 782058839) ^ 1041777456)));
					}
					else
					{
						IsSticky = false;
					}
				}
				catch
				{
					IsSticky = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(170157201 ^ 170150535)) != null)
					{
						IsDefault = bool.Parse(o.GetValue(StringTable.Lookup.Decode(unchecked(1394088285 - -65531566) ^ 1459627549)));
					}
					else
					{
						IsDefault = false;
					}
				}
				catch
				{
					IsDefault = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(272916539 ^ 272911983)) != null)
					{
						IsHidingEmpty = bool.Parse(o.GetValue(StringTable.Lookup.Decode(63824315 ^ 63819759)));
					}
					else
					{
						IsHidingEmpty = false;
					}
				}
				catch
				{
					IsHidingEmpty = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-207262970 ^ -207272548)) != null)
					{
						IsSorted = bool.Parse(o.GetValue(StringTable.Lookup.Decode(unchecked(-963219466 + 1757337628) ^ 794125960)));
					}
					else
					{
						IsSorted = false;
					}
				}
				catch
				{
					IsSorted = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-187823129 ^ 1030371356 ^ -911991505)) != null)
					{
						ShowFooter = bool.Parse(o.GetValue(StringTable.Lookup.Decode(1951886063 ^ 1951876155)));
					}
					else
					{
						ShowFooter = true;
					}
				}
				catch
				{
					ShowFooter = true;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-208776567 ^ -208765557)) != null)
					{
						IsCached = bool.Parse(o.GetValue(StringTable.Lookup.Decode(170157201 ^ 170150803)));
					}
					else
					{
						IsCached = false;
					}
				}
				catch
				{
					IsCached = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-1454437589 ^ -1454431123)) != null)
					{
						RetryCount = Convert.ToInt32(o.GetValue(StringTable.Lookup.Decode(398494909 ^ 1191119190 ^ 1363126957)));
					}
					else
					{
						RetryCount = 9;
					}
				}
				catch
				{
					RetryCount = 9;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(1496965930 ^ 1496960188)) != null)
					{
						IsSynced = bool.Parse(o.GetValue(StringTable.Lookup.Decode(unchecked(-(780693871)) ^ -780689145)));
					}
					else
					{
						IsSynced = false;
					}
				}
				catch
				{
					IsSynced = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(2088654596 ^ 2088663282)) != null)
					{
						IsReplicated = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-23079812 << 6 ^ -1477103370)));
					}
					else
					{
						IsReplicated = false;
					}
				}
				catch
				{
					IsReplicated = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(unchecked(-(-1670860538)) ^ 1670872758)) != null)
					{
						ShowTooltips = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-606217866 ^ 1407943171 ^ -2009699527)));
					}
					else
					{
						ShowTooltips = true;
					}
				}
				catch
				{
					ShowTooltips = true;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-606217866 ^ 1407943171 ^ -2009699339)) != null)
					{
						UseCompression = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-1992266113 ^ -1992270081)));
					}
					else
					{
						UseCompression = true;
					}
				}
				catch
				{
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-606217866 ^ 1407943171 ^ -2009699391)) != null)
					{
						ShowStatus = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-230521485 ^ -230509113)));
					}
					else
					{
						ShowStatus = true;
					}
				}
				catch
				{
				}
				if (o.GetValue(StringTable.Lookup.Decode(-757360589 >> 6 ^ -11837470)) != null)
				{
					ShowPreview = bool.Parse(o.GetValue(StringTable.Lookup.Decode(1949097003 ^ 1949101481)));
				}
				else
				{
					ShowPreview = true;
				}
				FileName = o.GetValue(StringTable.Lookup.Decode(-2021204174 ^ -2021200148));
				Host = o.GetValue(StringTable.Lookup.Decode(-606217866 ^ 1407943171 ^ -2009700015)).Replace(StringTable.Lookup.Decode(unchecked(-(-1587287444)) ^ 1587303476), Environment.MachineName);
				HardwareId = o.GetValue(StringTable.Lookup.Decode(1825704692 ^ 1825716352));
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-1126703732 ^ -123340355 ^ 1148327597)) != null)
					{
						Label = o.GetValue(StringTable.Lookup.Decode(-499363667 ^ -499359183));
					}
					else
					{
						Label = "";
					}
				}
				catch
				{
					Label = "";
				}
				try
				{
					Key2 = o.GetValue(StringTable.Lookup.Decode(~-1628330932 ^ 1628334569));
					if (Key2 == null)
					{
						Key2 = "";
					}
				}
				catch
				{
					Key2 = "";
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(63824315 ^ 63821203)) != null)
					{
						ErrorMessage = o.GetValue(StringTable.Lookup.Decode(-1883303002 ^ -1883297906));
					}
					else
					{
						ErrorMessage = "";
					}
				}
				catch
				{
					ErrorMessage = "";
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(932915181 ^ 932909993)) != null)
					{
						Suffix = o.GetValue(StringTable.Lookup.Decode(-99335474 ^ -99322230));
					}
					else
					{
						Suffix = StringTable.Lookup.Decode(-1946725405 ^ -1946728043);
					}
				}
				catch
				{
					Suffix = StringTable.Lookup.Decode(-1126703732 ^ -123340355 ^ 1148337735);
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-1431999177 ^ -1432004271)) != null)
					{
						Prefix = o.GetValue(StringTable.Lookup.Decode(-1009000892 ^ -1008997854));
					}
					else
					{
						Prefix = StringTable.Lookup.Decode(1797759261 ^ -860954341 ^ -1484170328);
					}
				}
				catch
				{
					Prefix = StringTable.Lookup.Decode(1518583390 << 4 ^ -1472463282);
				}
				Title = o.GetValue(StringTable.Lookup.Decode(-265942943 >> 3 ^ -33229880));
				if (Title != null)
				{
					Title = Title.Trim();
				}
				try
				{
					Notes = o.GetValue(StringTable.Lookup.Decode(1328582970 << 1 ^ -1637805700));
					if (Notes == null)
					{
						Notes = "";
					}
				}
				catch
				{
					Notes = "";
				}
				try
				{
					Comment = o.GetValue(StringTable.Lookup.Decode(-544796747 ^ -544785265));
					if (Comment == null)
					{
						Comment = "";
					}
				}
				catch
				{
					Comment = "";
				}
				IsEncrypted = bool.Parse(o.GetValue(StringTable.Lookup.Decode(498565350 ^ 498578274)));
				if (o.GetValue(StringTable.Lookup.Decode(unchecked(1276429125 + -717974255) ^ 558459798)) != null && o.GetValue(StringTable.Lookup.Decode(787395313 ^ 787382577)).Length > 0)
				{
					IsValidated = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-1622461734 ^ -1622474470)));
				}
				Key.Initialize(o.GetValue(StringTable.Lookup.Decode(unchecked(1966687305 + -1357868967) ^ 608823114)));
				Path = o.GetValue(StringTable.Lookup.Decode(unchecked(-478577749 + 1416105529) ^ 937540122));
				s = o.GetValue(StringTable.Lookup.Decode(-2080814171 ^ -2080800995)).Split('|');
				for (int aa = 0; aa < s.Length / 2; aa++)
				{
					Properties.Add(s[aa * 2].Replace(StringTable.Lookup.Decode(746683998 ^ 746670796), StringTable.Lookup.Decode(272916539 ^ 272913591)).Replace(StringTable.Lookup.Decode(unchecked(-(-655354606)) ^ 655351372), StringTable.Lookup.Decode(-1454437589 ^ -1454433017)), s[aa * 2 + 1].Replace(StringTable.Lookup.Decode(-1165481384 >> 3 ^ -145673767), StringTable.Lookup.Decode(-265942943 >> 3 ^ -33229440)).Replace(StringTable.Lookup.Decode(-757360589 >> 6 ^ -11838782), StringTable.Lookup.Decode(-1920903354 ^ -1920908950)));
				}
				IsRemote = bool.Parse(o.GetValue(StringTable.Lookup.Decode(426525751 ^ 426537157)));
				o = e.GetRoot().GetChild(StringTable.Lookup.Decode(unchecked(1059728587 - 2016295276) ^ -956578195));
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-1622461734 ^ -1622472198)) != null)
					{
						ShowGridLines = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-1883303002 ^ -1883297658)));
					}
					else
					{
						ShowGridLines = true;
					}
				}
				catch
				{
					ShowGridLines = true;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(unchecked(-939877896 + -1770012333) ^ 1585078305)) != null)
					{
						Owner = o.GetValue(StringTable.Lookup.Decode(1496965930 ^ 1496963136));
					}
				}
				catch
				{
					Owner = "";
				}
				IsBusy = bool.Parse(o.GetValue(StringTable.Lookup.Decode(722656458 ^ 722659738)));
				ShowClock = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-490023874 ^ -490020318)));
				ShowHeaders = ShowClock;
				ShowRowNumbers = ShowClock;
				IsAscending = ShowClock;
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-2122581891 ^ -2122592541)) != null)
					{
						ShowHeaders = bool.Parse(o.GetValue(StringTable.Lookup.Decode(1496965930 ^ 1496962484)));
					}
					else
					{
						ShowHeaders = ShowClock;
					}
				}
				catch
				{
					ShowHeaders = ShowClock;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(1028928010 ^ 1028917128)) != null)
					{
						IsReady = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-2080814171 ^ -2080801241)));
					}
					else
					{
						IsReady = true;
					}
				}
				catch
				{
					IsReady = true;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(26381335 << 3 ^ 211048038)) != null)
					{
						ShowRowNumbers = bool.Parse(o.GetValue(StringTable.Lookup.Decode(63824315 ^ 63821669)));
					}
					else
					{
						ShowRowNumbers = ShowClock;
					}
				}
				catch
				{
					ShowRowNumbers = ShowClock;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(unchecked(1394088285 - -65531566) ^ 1459633745)) != null)
					{
						IsAscending = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-1992266113 ^ -1992271835)));
					}
					else
					{
						IsAscending = ShowClock;
					}
				}
				catch
				{
					IsAscending = ShowClock;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(26381335 << 3 ^ 211048344)) != null)
					{
						AllowRetry = bool.Parse(o.GetValue(StringTable.Lookup.Decode(1819454609 ^ 1819450289)));
					}
					else
					{
						AllowRetry = true;
					}
				}
				catch
				{
					AllowRetry = true;
				}
				if (o.GetValue(StringTable.Lookup.Decode(-935566431 >> 2 ^ -233886372)) != null)
				{
					ShowWelcome = bool.Parse(o.GetValue(StringTable.Lookup.Decode(443587000 ^ 443591692)));
				}
				else
				{
					ShowWelcome = true;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(1686078446 ^ 1686091270)) != null)
					{
						IsFirstRun = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-935566431 >> 2 ^ -233886464)));
					}
					else
					{
						IsFirstRun = true;
					}
				}
				catch
				{
					IsFirstRun = true;
				}
				if (o.GetValue(StringTable.Lookup.Decode(-728096856 ^ -728094768)) != null)
				{
					IsPaused = bool.Parse(o.GetValue(StringTable.Lookup.Decode(492532445 ^ 492522149)));
				}
				else
				{
					IsPaused = false;
				}
				if (o.GetValue(StringTable.Lookup.Decode(-1151978319 ^ -1151990841)) != null)
				{
					IsPaused = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-537751470 >> 4 ^ -33612173)));
				}
				else
				{
					IsPaused = false;
				}
				IsCurrent = false;
				if (o.GetValue(StringTable.Lookup.Decode(63824315 ^ 63823149)) != null)
				{
					IsDemo = bool.Parse(o.GetValue(StringTable.Lookup.Decode(2088654596 ^ 2088659858)));
				}
				else
				{
					IsDemo = false;
				}
				if (o.GetValue(StringTable.Lookup.Decode(~-341939559 ^ 341944324)) != null)
				{
					IsChanged = bool.Parse(o.GetValue(StringTable.Lookup.Decode(26381335 << 3 ^ 211049946)));
				}
				else
				{
					IsChanged = false;
				}
				if (o.GetValue(StringTable.Lookup.Decode(-2064194860 ^ -2064196068)) != null)
				{
					AutoRenew = bool.Parse(o.GetValue(StringTable.Lookup.Decode(1307195852 >> 3 ^ 163412977)));
				}
				else
				{
					AutoRenew = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-2064194860 ^ -2064196054)) != null)
					{
						Kind = (Display.DisplayMode)Enum.Parse(typeof(Display.DisplayMode), o.GetValue(StringTable.Lookup.Decode(475773072 ^ 475759726)));
					}
				}
				catch
				{
				}
				IsOpen = bool.Parse(o.GetValue(StringTable.Lookup.Decode(932915181 ^ 932912947)));
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(787395313 ^ 787383597)) != null)
					{
						AllowOffline = bool.Parse(o.GetValue(StringTable.Lookup.Decode(unchecked(1772608303 + 1811287140) ^ -711077809)));
					}
					else
					{
						AllowOffline = false;
					}
				}
				catch
				{
					AllowOffline = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(unchecked(-1582866903 + 909218007) ^ -673655038)) != null)
					{
						IsReadOnly = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-1397782288 >> 2 ^ -349447618)));
					}
					else
					{
						IsReadOnly = true;
					}
				}
				catch
				{
					IsReadOnly = true;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-2064194860 ^ -2064196868)) != null)
					{
						AutoSave = bool.Parse(o.GetValue(StringTable.Lookup.Decode(1797759261 ^ -860954341 ^ -1484163026)));
					}
					else
					{
						AutoSave = true;
					}
				}
				catch
				{
					AutoSave = true;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-1960552054 ^ -1960549928)) != null)
					{
						IsArchived = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-1622461734 ^ -1622472056)));
					}
					else
					{
						IsArchived = true;
					}
				}
				catch
				{
					IsArchived = true;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(26381335 << 3 ^ 211048886)) != null)
					{
						IsLoaded = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-23079812 << 6 ^ -1477106162)));
					}
					else
					{
						IsLoaded = false;
					}
				}
				catch
				{
					IsLoaded = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(unchecked(-1366239628 - 222769927) ^ -1589011925)) != null)
					{
						IsVerified = bool.Parse(o.GetValue(StringTable.Lookup.Decode(1518583390 << 4 ^ -1472471898)));
					}
					else
					{
						IsVerified = false;
					}
				}
				catch
				{
					IsVerified = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-2064194860 ^ -2064197356)) != null)
					{
						IsAnimated = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-606217866 ^ 1407943171 ^ -2009702219)));
					}
					else
					{
						IsAnimated = false;
					}
				}
				catch
				{
					IsAnimated = false;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(~-100362339 ^ 100357020)) != null)
					{
						IsDirty2 = bool.Parse(o.GetValue(StringTable.Lookup.Decode(1047839499 ^ 1047853301)));
					}
					else
					{
						IsDirty2 = true;
					}
				}
				catch
				{
					IsDirty2 = true;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(2028592045 ^ 2028595179)) != null)
					{
						IsEncoded = bool.Parse(o.GetValue(StringTable.Lookup.Decode(-1749469899 << 6 ^ -296914682)));
					}
					else
					{
						IsEncoded = false;
					}
				}
				catch
				{
					IsEncoded = false;
				}
				if (o.GetValue(StringTable.Lookup.Decode(-818125573 ^ -818127509)) == StringTable.Lookup.Decode(-1992266113 ^ -1992282177))
				{
					Mode = Display.DisplayMode.Trial_Days;
				}
				else
				{
					Mode = Display.DisplayMode.Runtime_Minutes;
				}
				ColumnCount = Convert.ToInt32(o.GetValue(StringTable.Lookup.Decode(206948320 ^ 206962268)));
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-974579029 ^ -974575717)) != null)
					{
						Priority = Convert.ToInt32(o.GetValue(StringTable.Lookup.Decode(932915181 ^ 932911837)));
					}
				}
				catch
				{
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-544796747 ^ -544786851)) != null)
					{
						Spacing = Convert.ToInt32(o.GetValue(StringTable.Lookup.Decode(63824315 ^ 63821907)));
					}
				}
				catch
				{
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-1342810245 ^ -1342804631)) != null)
					{
						Margin = Convert.ToInt32(o.GetValue(StringTable.Lookup.Decode(1686078446 ^ 1686092284)));
					}
				}
				catch
				{
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-1342810245 ^ -1342804675)) != null)
					{
						SelectedIndex = Convert.ToInt32(o.GetValue(StringTable.Lookup.Decode(-1009000892 ^ -1008999422)));
					}
					else
					{
						SelectedIndex = -1;
					}
				}
				catch
				{
					SelectedIndex = -1;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(1819454609 ^ 1819448859)) != null)
					{
						MaxMachines = Convert.ToInt32(o.GetValue(StringTable.Lookup.Decode(-208776567 ^ -208771069)));
					}
				}
				catch
				{
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(unchecked(1394088285 - -65531566) ^ 1459630769)) != null)
					{
						GraceDays = Convert.ToInt32(o.GetValue(StringTable.Lookup.Decode(527865681 << 1 ^ 1055724568)));
					}
				}
				catch
				{
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-974579029 ^ -974577569)) != null)
					{
						string ab = o.GetValue(StringTable.Lookup.Decode(-606217866 ^ 1407943171 ^ -2009702015)).Substring(0, 4);
						string ac = o.GetValue(StringTable.Lookup.Decode(498565350 ^ 498579986)).Substring(4, 2);
						string ad = o.GetValue(StringTable.Lookup.Decode(-1331827543 ^ -1331833251)).Substring(6, 2);
						CreatedAt = new DateTime(Convert.ToInt32(ab), Convert.ToInt32(ac), Convert.ToInt32(ad));
					}
				}
				catch
				{
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(unchecked(-(-1670860538)) ^ 1670869848)) != null)
					{
						string ae = o.GetValue(StringTable.Lookup.Decode(unchecked(-894403599 + 1730456233) ^ 836049720)).Substring(0, 4);
						string af = o.GetValue(StringTable.Lookup.Decode(1271639119 ^ 1271632365)).Substring(4, 2);
						string ag = o.GetValue(StringTable.Lookup.Decode(-1992266113 ^ -1992272931)).Substring(6, 2);
						CreatedOn = new DateTime(Convert.ToInt32(ae), Convert.ToInt32(af), Convert.ToInt32(ag));
					}
				}
				catch
				{
				}
				o = e.GetRoot().GetChild(StringTable.Lookup.Decode(-1431999177 ^ -1432006429));
				Format = o.GetValue(StringTable.Lookup.Decode(-2021204174 ^ -2021203244));
				try
				{
					Checksum = o.GetValue(StringTable.Lookup.Decode(unchecked(-963219466 + 1757337628) ^ 794101772));
					if (Checksum == null)
					{
						Checksum = StringTable.Lookup.Decode(~-100362339 ^ 100361554);
					}
				}
				catch
				{
					Checksum = StringTable.Lookup.Decode(-2080814171 ^ -2080815467);
				}
				try
				{
					Separator = o.GetValue(StringTable.Lookup.Decode(-985078449 ^ -985081017));
					if (Separator == null)
					{
						Separator = "";
					}
				}
				catch
				{
					Separator = "";
				}
				Caption = o.GetValue(StringTable.Lookup.Decode(-1622461734 ^ -1622471448));
				Icon = o.GetValue(StringTable.Lookup.Decode(-29817429 >> 5 ^ -919991));
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(477288490 ^ 477292198)).ToString().Length > 0)
					{
						Tooltip = o.GetValue(StringTable.Lookup.Decode(2020063705 ^ 2020050773));
					}
				}
				catch
				{
				}
				Placeholder = o.GetValue(StringTable.Lookup.Decode(-1622461734 ^ -1622471204));
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(-1622461734 ^ -1622471200)).ToString().Length > 0)
					{
						Watermark = o.GetValue(StringTable.Lookup.Decode(544941610 ^ 544938256));
					}
				}
				catch
				{
					Watermark = Placeholder;
				}
				try
				{
					if (o.GetValue(StringTable.Lookup.Decode(426525751 ^ 426539869)).ToString().Length > 0)
					{
						Signature = o.GetValue(StringTable.Lookup.Decode(-1331827543 ^ -1331833917));
					}
				}
				catch
				{
				}
				BackColor = KeyGenerator.KeyStringToColor(o.GetValue(StringTable.Lookup.Decode(unchecked(1059728587 - 2016295276) ^ -956576523)));
				ForeColor = KeyGenerator.KeyStringToColor(o.GetValue(StringTable.Lookup.Decode(1819454609 ^ 1819448183)));
			}
		}
	}
}
