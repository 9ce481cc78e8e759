using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Text;
using System.Xml;

namespace DiagnosticReports
{
	internal sealed partial class ActivationHost
	{
		// 许可证文件：XML，根元素下三个节（值为属性），可选的 Hardware 节为各硬件项
		internal sealed partial class ConfigReader
		{
			internal bool IsActive, IsEncrypted2, IsReadOnly2, ShowHeader, IsLocked, IsBackedUp, IsSigned, IsTrusted, IsDirty, IsSaved, IsHidden,
				EnableLogging, IsPublished, IsExpanded, ShowMenu, AutoRefresh, IsFocused, IsPinned, IsWrapped, ShowLineNumbers, IsLocalized,
				IsEditable, ShowToolbar, IsFavorite, IsArchived2, IsShared, IsMarked, IsVisible, IsCompact, IsCollapsed, IsScrollable, ShowGrid,
				ShowBorder, ShowIcons, IsSecure, IsFiltered, IsHighlighted, IsSticky, IsDefault, IsHidingEmpty, IsSorted, ShowFooter, IsCached,
				IsSynced, IsReplicated, ShowTooltips, UseCompression, ShowStatus, ShowPreview, IsEncrypted, IsValidated, IsRemote, ShowGridLines,
				IsBusy, ShowClock, ShowHeaders, ShowRowNumbers, IsAscending, IsReady, AllowRetry, ShowWelcome, IsFirstRun, IsPaused, IsCurrent,
				IsDemo, IsChanged, AutoRenew, IsOpen, AllowOffline, IsReadOnly, AutoSave, IsArchived, IsLoaded, IsVerified, IsAnimated, IsDirty2,
				IsEncoded;
			internal string LicenseeName, CompanyName, Description, Author, Copyright, FileName, Host, HardwareId, Label, Key2, ErrorMessage,
				Suffix, Prefix, Title, Notes, Comment, Path, Owner, Format, Checksum, Separator, Caption, Icon, Tooltip, Placeholder, Watermark,
				Signature;
			internal int RetryCount, ColumnCount, Priority, Spacing, Margin, SelectedIndex, MaxMachines, GraceDays;
			internal DateTime CreatedAt, CreatedOn;
			internal Display.DisplayMode Kind, Mode;
			internal Color BackColor, ForeColor;
			internal readonly List<string> Tags = new List<string>();
			internal readonly NameValueCollection Properties = new NameValueCollection();
			internal readonly KeyData Key = new KeyData();
			// 许可证的 Hardware 节，没有时为 null
			internal HardwareReport Details;

			private FileStream file;

			// 读取许可证文件（加密时用 config 的密钥解密），文件保持打开直到 Close
			internal void ParseFile(string path, bool encrypted, ConfigReader config)
			{
				// Releases a file kept open by an earlier call, so each reader holds at most one
				// handle.
				Close();
				// FileShare.Read lets other readers open the licence while this handle stays open.
				file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
				Parse(file, encrypted, config);
			}

			internal void Parse(Stream stream, bool encrypted, ConfigReader config)
			{
				XmlDocument document = new XmlDocument();
				// config is only read when encrypted is true, so callers may pass null for a plain
				// file.
				if (encrypted)
					document.Load(new MemoryStream(new ActivationHost().DecryptStreamWithKey(stream, config.Key.GetBytes(), false)));
				else
					document.Load(stream);
				HardwareReport report = new HardwareReport(HardwareItem.FromXml(document.DocumentElement));
				Load(report);
				HardwareItem hardware = report.GetRoot().GetChild("Hardware");
				Details = hardware == null ? null : new HardwareReport(hardware);
			}

			internal void Close()
			{
				if (file != null)
					file.Close();
				// Calling Close again does nothing.
				file = null;
			}

			internal sealed class KeyData
			{
				/// <summary>
				/// Empty until Initialize is called; text is stored as UTF-8 bytes.
				/// </summary>
				private byte[] bytes = new byte[0];

				internal void Initialize(string text)
				{
					bytes = Encoding.UTF8.GetBytes(text);
				}

				internal byte[] GetBytes()
				{
					// Returns the stored array itself, so changes by a caller alter the key.
					return bytes;
				}
			}
		}
	}
}
