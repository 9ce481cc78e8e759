using System;
using DiagnosticReports;
using System.Management;
using static DiagnosticReports.ActivationHost;
using Licensing;
using System.ComponentModel;
using System.Text;
using System.IO;
using LitJson;
using System.Windows.Forms;
namespace LicenseValidation {
 internal partial class FileLicenseProvider: LicenseProvider
 {
  static FileLicenseProvider()
  {
   SharedLicense = null;
   failureCount = 0;
   graceDays = 1;
   checkIntervalDays = 1;
   maxRetries = 1;
   cpuSignature = "";
   diskSignature = "";
   hostKeyThree = "";
   JbovoP7WwQ = "";
   boardSignature = "";
   hostKeySix = "";
   fallbackHostKey = "";
   hostKeyEight = "";
   activeHostKey = "";
   // earliestExpiry starts at int.MaxValue, the largest value it can hold.
   earliestExpiry = 2147483647;
   NE2vWrBrje = 0;
   lastError = "";
   lastCheckTime = DateTime.Now;
   lastSuccessTime = DateTime.Now;
   revalidationTimer = null;
   isLicensed = false;
   isTrialExpired = false;
   isTampered = false;
   isValidationPending = false;
   stateLock = new object();
   callbackLock = new object();
   expiryCallback = null;
   licenseBytes = new byte[0];
  }
  private bool ValidateLicense(ConfigReader config)
  {
   // A Host with no "./" names one license file; otherwise the directory search below runs.
   if (config.Host.Length > 0 && config.Host.IndexOf("./") < 0)
   {
    string directory = Path.GetDirectoryName(Application.ExecutablePath);
    string fileName = config.Host;
    if (fileName.StartsWith("StorageDir/"))
    {
     try
     {
      int prefixEnd = fileName.IndexOf("/") + 1;
      string folderName = fileName.Substring(0, prefixEnd).Replace("StorageDir", "").Replace("/", "").Replace(@"\", "");
      string fullPath = Environment.GetFolderPath((Environment.SpecialFolder) Enum.Parse(typeof(Environment.SpecialFolder), folderName, true)).ToString() + fileName.Substring(prefixEnd);
      // The resolved path is split at its last backslash, so the file name never contains a
      // separator.
      directory = fullPath.Substring(0, fullPath.LastIndexOf(@"\"));
      fileName = fullPath.Substring(fullPath.LastIndexOf(@"\") + 1);
     } catch
     {}
    }
    if (File.Exists(directory + @"\" + fileName))
    {
     try
     {
      ConfigReader candidate = new ConfigReader();
      candidate.ParseFile(directory + @"\" + fileName, config.IsEncrypted2, config);
      bool keyMatches = true;
      // Bytes are compared up to the candidate key's length. If the configured key is shorter, the
      // index throws, and the outer catch rejects the file.
      for (int i = 0; i < candidate.Key.GetBytes().Length; i++)
      if (config.Key.GetBytes()[i] != candidate.Key.GetBytes()[i])
      keyMatches = false;
      // Keys shorter than 32 bytes are refused even when every byte matched.
      if (candidate.Key.GetBytes().Length < 32)
      keyMatches = false;
      if (! keyMatches)
      {
       candidate.Close();
       return false;
      }
      if (candidate.IsDemo)
      {
       LicenseStatus.SetInvalid(false);
       // All nine keys are recomputed from the candidate's four flags on every call, so they
       // always reflect the file being checked.
       cpuSignature = KeyGenerator.GetMachineKey();
       diskSignature = KeyGenerator.GenerateKeyStandard(candidate.IsArchived, candidate.IsReadOnly, candidate.AutoSave, candidate.AllowOffline);
       hostKeyThree = KeyGenerator.GenerateKeyAlternate(candidate.IsArchived, candidate.IsReadOnly, candidate.AutoSave, candidate.AllowOffline);
       JbovoP7WwQ = KeyGenerator.GenerateKeyCompact(candidate.IsArchived, candidate.IsReadOnly, candidate.AutoSave, candidate.AllowOffline);
       boardSignature = KeyGenerator.DeriveFirstKey(candidate.IsArchived, candidate.IsReadOnly, candidate.AutoSave, candidate.AllowOffline);
       hostKeySix = KeyGenerator.DeriveThirdKey(candidate.IsArchived, candidate.IsReadOnly, candidate.AutoSave, candidate.AllowOffline);
       fallbackHostKey = KeyGenerator.DeriveFourthKey(candidate.IsArchived, candidate.IsReadOnly, candidate.AutoSave, candidate.AllowOffline);
       hostKeyEight = KeyGenerator.DeriveSecondKey(candidate.IsArchived, candidate.IsReadOnly, candidate.AutoSave, candidate.AllowOffline);
       activeHostKey = KeyGenerator.GetVersionTag();
       // "isnull" from GetVersionTag means no tag is available, so the fourth derived key takes
       // its place.
       if (activeHostKey == "isnull")
       activeHostKey = fallbackHostKey;
       // A demo license without hardware details must carry a checksum. A missing or unmatched
       // checksum marks the license invalid.
       if (candidate.Details == null)
       {
        if (candidate.Checksum.Length > 0)
        {
         // The checksum passes if ValidateKey accepts it or if it equals any one of the nine
         // recomputed keys.
         if (KeyGenerator.ValidateKey(candidate.Checksum, candidate.IsArchived, candidate.IsReadOnly, candidate.AutoSave, candidate.AllowOffline) || cpuSignature.ToString() == candidate.Checksum.ToString() || diskSignature.ToString() == candidate.Checksum.ToString() || hostKeyThree.ToString() == candidate.Checksum.ToString() || JbovoP7WwQ.ToString() == candidate.Checksum.ToString() || boardSignature.ToString() == candidate.Checksum.ToString() || hostKeySix.ToString() == candidate.Checksum.ToString() || fallbackHostKey.ToString() == candidate.Checksum.ToString() || hostKeyEight.ToString() == candidate.Checksum.ToString() || activeHostKey.ToString() == candidate.Checksum.ToString())
         {
          // The previous license is closed before being replaced, so only one reader stays open.
          if (activeLicense != null)
          activeLicense.Close();
          activeLicense = candidate;
                                                       // The raw bytes are read best effort. If the read
                                                       // fails, licenseBytes keeps its previous contents.
                                                       try
                                                       {
                                                          licenseBytes = ReadAllBytes(directory + @"\" + fileName);
                                                       }
                                                       catch { }
          return true;
         } else
         {
          LicenseStatus.SetInvalid(true);
          candidate.Close();
          return false;
         }
        } else
        {
         LicenseStatus.SetInvalid(true);
         candidate.Close();
         return false;
        }
       }
       // When details exist and a checksum is present, the checksum alone decides, and the
       // hardware comparison is skipped.
       if (candidate.Checksum.Length > 0)
       {
        if (KeyGenerator.ValidateKey(candidate.Checksum, candidate.IsArchived, candidate.IsReadOnly, candidate.AutoSave, candidate.AllowOffline) || cpuSignature.ToString() == candidate.Checksum.ToString() || diskSignature.ToString() == candidate.Checksum.ToString() || hostKeyThree.ToString() == candidate.Checksum.ToString() || JbovoP7WwQ.ToString() == candidate.Checksum.ToString() || boardSignature.ToString() == candidate.Checksum.ToString() || hostKeySix.ToString() == candidate.Checksum.ToString() || fallbackHostKey.ToString() == candidate.Checksum.ToString() || hostKeyEight.ToString() == candidate.Checksum.ToString() || activeHostKey.ToString() == candidate.Checksum.ToString())
        {
         if (activeLicense != null)
         activeLicense.Close();
         activeLicense = candidate;
                                                     try
                                                     {
                                                        licenseBytes = ReadAllBytes(directory + @"\" + fileName);
                                                     }
                                                     catch { }
         return true;
        } else
        {
         LicenseStatus.SetInvalid(true);
         candidate.Close();
         return false;
        }
       }
       // Hardware is matched by position. Item count, item names and property counts must agree
       // exactly, after trimming names.
       HardwareReport report = CollectSystemInfo();
       if (report.GetItems().Count != candidate.Details.GetItems().Count)
       {
        candidate.Close();
        return false;
       }
       for (int itemIndex = 0; itemIndex < report.GetItems().Count; itemIndex++)
       {
        HardwareItem localItem = report.GetItems().ItemAt(itemIndex);
        HardwareItem licensedItem = candidate.Details.GetItems().ItemAt(itemIndex);
        if (localItem.GetPropertyCount() != licensedItem.GetPropertyCount())
        {
         candidate.Close();
         return false;
        }
        if (localItem.Name.Trim().ToString() != licensedItem.Name.Trim().ToString())
        {
         candidate.Close();
         return false;
        }
        // A property is compared only when both values are non-null, so a null on either side
        // counts as a match.
        for (int propertyIndex = 0; propertyIndex < localItem.GetPropertyCount(); propertyIndex++)
        if (localItem.GetProperty(propertyIndex).GetValue() != null && licensedItem.GetProperty(propertyIndex).GetValue() != null && localItem.GetProperty(propertyIndex).GetValue().Trim().ToString() != licensedItem.GetProperty(propertyIndex).GetValue().Trim().ToString())
        {
         candidate.Close();
         return false;
        }
       }
      }
      // A non-demo license is accepted once the key matches, with no checksum or hardware check.
      if (activeLicense != null)
      activeLicense.Close();
      activeLicense = candidate;
                                        try
                                        {
                                           licenseBytes = ReadAllBytes(directory + @"\" + fileName);
                                        }
                                        catch { }
      return true;
     } catch
     {
      return false;
     }
    }
    return false;
   }
   // This default pattern is used only when Host is empty.
   string searchPattern = "qD8CF8su90QH3LX58rJ8";
   if (config.Host.Length > 0)
   searchPattern = config.Host;
   string searchDirectory = Path.GetDirectoryName(Application.ExecutablePath);
   string hostPath = config.Host;
   if (hostPath.StartsWith("StorageDir/"))
   {
    try
    {
     int prefixEnd = hostPath.IndexOf("/") + 1;
     string folderName = hostPath.Substring(0, prefixEnd).Replace("StorageDir", "").Replace("/", "").Replace(@"\", "");
     string fullPath = Environment.GetFolderPath((Environment.SpecialFolder) Enum.Parse(typeof(Environment.SpecialFolder), folderName, true)).ToString() + hostPath.Substring(prefixEnd);
     searchDirectory = fullPath.Substring(0, fullPath.LastIndexOf(@"\"));
     hostPath = fullPath.Substring(fullPath.LastIndexOf(@"\") + 1);
     searchPattern = hostPath;
    } catch
    {}
   }
   // The first file that passes wins, so the result depends on the order GetFiles returns.
   string[] files = Directory.GetFiles(searchDirectory, searchPattern);
   for (int fileIndex = 0; fileIndex < files.Length; fileIndex++)
   {
    try
    {
     ConfigReader candidate = new ConfigReader();
     candidate.ParseFile(files[fileIndex], config.IsEncrypted2, config);
     bool keyMatches = true;
     for (int i = 0; i < candidate.Key.GetBytes().Length; i++)
     if (config.Key.GetBytes()[i] != candidate.Key.GetBytes()[i])
     keyMatches = false;
     if (candidate.Key.GetBytes().Length < 32)
     keyMatches = false;
     // A key mismatch or an exception moves on to the next file. A demo rejection returns false at
     // once and ends the search.
     if (! keyMatches)
     {
      candidate.Close();
      continue;
     }
     if (candidate.IsDemo)
     {
      LicenseStatus.SetInvalid(false);
      cpuSignature = KeyGenerator.GetMachineKey();
      diskSignature = KeyGenerator.GenerateKeyStandard(candidate.IsArchived, candidate.IsReadOnly, candidate.AutoSave, candidate.AllowOffline);
      hostKeyThree = KeyGenerator.GenerateKeyAlternate(candidate.IsArchived, candidate.IsReadOnly, candidate.AutoSave, candidate.AllowOffline);
      JbovoP7WwQ = KeyGenerator.GenerateKeyCompact(candidate.IsArchived, candidate.IsReadOnly, candidate.AutoSave, candidate.AllowOffline);
      boardSignature = KeyGenerator.DeriveFirstKey(candidate.IsArchived, candidate.IsReadOnly, candidate.AutoSave, candidate.AllowOffline);
      hostKeySix = KeyGenerator.DeriveThirdKey(candidate.IsArchived, candidate.IsReadOnly, candidate.AutoSave, candidate.AllowOffline);
      fallbackHostKey = KeyGenerator.DeriveFourthKey(candidate.IsArchived, candidate.IsReadOnly, candidate.AutoSave, candidate.AllowOffline);
      hostKeyEight = KeyGenerator.DeriveSecondKey(candidate.IsArchived, candidate.IsReadOnly, candidate.AutoSave, candidate.AllowOffline);
      activeHostKey = KeyGenerator.GetVersionTag();
      if (activeHostKey == "isnull")
      activeHostKey = fallbackHostKey;
      if (candidate.Details == null)
      {
       if (candidate.Checksum.Length > 0)
       {
        if (KeyGenerator.ValidateKey(candidate.Checksum, candidate.IsArchived, candidate.IsReadOnly, candidate.AutoSave, candidate.AllowOffline) || cpuSignature.ToString() == candidate.Checksum.ToString() || diskSignature.ToString() == candidate.Checksum.ToString() || hostKeyThree.ToString() == candidate.Checksum.ToString() || JbovoP7WwQ.ToString() == candidate.Checksum.ToString() || boardSignature.ToString() == candidate.Checksum.ToString() || hostKeySix.ToString() == candidate.Checksum.ToString() || fallbackHostKey.ToString() == candidate.Checksum.ToString() || hostKeyEight.ToString() == candidate.Checksum.ToString() || activeHostKey.ToString() == candidate.Checksum.ToString())
        {
         if (activeLicense != null)
         activeLicense.Close();
         activeLicense = candidate;
                                                      try
                                                      {
                                                         licenseBytes = ReadAllBytes(files[fileIndex]);
                                                      }
                                                      catch { }
         return true;
        } else
        {
         LicenseStatus.SetInvalid(true);
         candidate.Close();
         return false;
        }
       } else
       {
        LicenseStatus.SetInvalid(true);
        candidate.Close();
        return false;
       }
      }
      if (candidate.Checksum.Length > 0)
      {
       if (KeyGenerator.ValidateKey(candidate.Checksum, candidate.IsArchived, candidate.IsReadOnly, candidate.AutoSave, candidate.AllowOffline) || cpuSignature.ToString() == candidate.Checksum.ToString() || diskSignature.ToString() == candidate.Checksum.ToString() || hostKeyThree.ToString() == candidate.Checksum.ToString() || JbovoP7WwQ.ToString() == candidate.Checksum.ToString() || boardSignature.ToString() == candidate.Checksum.ToString() || hostKeySix.ToString() == candidate.Checksum.ToString() || fallbackHostKey.ToString() == candidate.Checksum.ToString() || hostKeyEight.ToString() == candidate.Checksum.ToString() || activeHostKey.ToString() == candidate.Checksum.ToString())
       {
        if (activeLicense != null)
        activeLicense.Close();
        activeLicense = candidate;
                                                   try
                                                   {
                                                      licenseBytes = ReadAllBytes(files[fileIndex]);
                                                   }
                                                   catch { }
        return true;
       } else
       {
        LicenseStatus.SetInvalid(true);
        candidate.Close();
        return false;
       }
      }
      HardwareReport report = CollectSystemInfo();
      if (report.GetItems().Count != candidate.Details.GetItems().Count)
      {
       candidate.Close();
       return false;
      }
      for (int itemIndex = 0; itemIndex < report.GetItems().Count; itemIndex++)
      {
       HardwareItem localItem = report.GetItems().ItemAt(itemIndex);
       HardwareItem licensedItem = candidate.Details.GetItems().ItemAt(itemIndex);
       if (localItem.GetPropertyCount() != licensedItem.GetPropertyCount())
       {
        candidate.Close();
        return false;
       }
       if (localItem.Name.Trim().ToString() != licensedItem.Name.Trim().ToString())
       {
        candidate.Close();
        return false;
       }
       for (int propertyIndex = 0; propertyIndex < localItem.GetPropertyCount(); propertyIndex++)
       if (localItem.GetProperty(propertyIndex).GetValue() != null && licensedItem.GetProperty(propertyIndex).GetValue() != null && localItem.GetProperty(propertyIndex).GetValue().Trim().ToString() != licensedItem.GetProperty(propertyIndex).GetValue().Trim().ToString())
       {
        candidate.Close();
        return false;
       }
      }
     }
     if (activeLicense != null)
     activeLicense.Close();
     activeLicense = candidate;
                                    try
                                    {
                                       licenseBytes = ReadAllBytes(files[fileIndex]);
                                    }
                                    catch { }
     return true;
    } catch
    {
     continue;
    }
   }
            return false;
  }
           private byte[] ReadAllBytes(string path)
           {
              FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read);
              // The buffer is sized to the stream length at the time the file is opened.
              byte[] buffer = new byte[stream.Length];
              stream.Read(buffer, 0, buffer.Length);
              stream.Close();
              return buffer;
           }
  public FileLicenseProvider()
  {
   // Starting with an empty reader means activeLicense is never null for instances created here.
   activeLicense = new ConfigReader();
  }
  internal sealed partial class XorShiftRandom
  {
   private uint x;
   private uint y;
   private uint z;
   private uint w;
   private uint bitBuffer;
   private int bitCount;
   public XorShiftRandom()
   {
    bitCount = 32;
    // TickCount is the default seed, so two instances created within the same tick produce
    // identical output.
    Reinitialise(System.Environment.TickCount);
   }
   public XorShiftRandom(int seed)
   {
    bitCount = 32;
    Reinitialise(seed);
   }
   public void Reinitialise(int seed)
   {
    x = (uint) seed;
    y = 842502087;
    z = 3579807591;
    w = 273326509;
   }
   public uint NextUInt()
   {
    uint t = (x ^ (x << 11));
    x = y;
    y = z;
    z = w;
    return (w = (w ^ (w >> 19)) ^ (t ^ (t >> 8)));
   }
   public int NextInt()
   {
    uint t = (x ^ (x << 11));
    x = y;
    y = z;
    z = w;
    // Masking the sign bit keeps the result in 0..int.MaxValue.
    return 2147483647 & (int) (w = (w ^ (w >> 19)) ^ (t ^ (t >> 8)));
   }
   public int Next(int maxValue)
   {
    if (maxValue < 0)
    throw new
    ArgumentOutOfRangeException("maxValue"
    ,
    maxValue
    ,
    "MyRandom.Next returns non-negative numbers only."
    );
    uint t = (x ^ (x << 11));
    x = y;
    y = z;
    z = w;
    // 4.656612873077393e-10 is 1/2^31, which maps the 31-bit value into [0, 1). For example, 2^30
    // with maxValue 10 gives 0.5 * 10 = 5. A maxValue of 0 always returns 0.
    return (int) (4.656612873077393e-10 * (2147483647 & (int) (w = (w ^ (w >> 19)) ^ (t ^ (t >> 8)))) * maxValue);
   }
   public int Next(int minValue, int maxValue)
   {
    if (minValue > maxValue)
    throw new
    ArgumentOutOfRangeException("maxValue"
    ,
    maxValue
    ,
    "maxValue must be greater than or equal to minValue."
    );
    uint t = (x ^ (x << 11));
    x = y;
    y = z;
    z = w;
    // maxValue - minValue overflows when the span exceeds int.MaxValue. For example, -2000000000
    // to 2000000000 wraps to a negative range.
    int range = maxValue - minValue;
    if (range < 0)
    {
     int lower = minValue;
     double uintScale = 2.3283064365386963e-10;
     // On overflow, all 32 bits are scaled by 1/2^32 and multiplied by the span computed as a
     // long, which keeps the result within [minValue, maxValue).
     return lower + (int) (uintScale * (w = (w ^ (w >> 19)) ^ (t ^ (t >> 8))) * ((long) maxValue - (long) minValue));
    }
    int lowerBound = minValue;
    double intScale = 4.656612873077393e-10;
    int positiveMask = 2147483647;
    // The result lies in [minValue, maxValue). With minValue equal to maxValue, the range is 0 and
    // minValue is returned.
    return lowerBound + (int) (intScale * (positiveMask & (int) (w = (w ^ (w >> 19)) ^ (t ^ (t >> 8)))) * range);
   }
   public double NextDouble()
   {
    uint t = (x ^ (x << 11));
    x = y;
    y = z;
    z = w;
    // The result lies in [0, 1), and 1.0 is never reached because the masked value is at most 2^31
    // - 1.
    return 4.656612873077393e-10 * (2147483647 & (int) (w = (w ^ (w >> 19)) ^ (t ^ (t >> 8))));
   }
  }
 }
}
