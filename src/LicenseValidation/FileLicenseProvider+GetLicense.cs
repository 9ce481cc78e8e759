using System;
using System.ComponentModel;
using System.Text;
using Licensing;
using static DiagnosticReports.ActivationHost;

namespace LicenseValidation {
 internal partial class FileLicenseProvider: LicenseProvider
 {
  private static License SharedLicense;
  private static int failureCount, graceDays, checkIntervalDays, maxRetries, earliestExpiry, NE2vWrBrje;
  private static string cpuSignature, diskSignature, hostKeyThree, JbovoP7WwQ, boardSignature, hostKeySix, fallbackHostKey, hostKeyEight, activeHostKey, lastError;
  private static DateTime lastCheckTime, lastSuccessTime;
  private static System.Threading.Timer revalidationTimer;
  private static bool isLicensed, isTrialExpired, isTampered, isValidationPending;
  private static object stateLock, callbackLock;
  private static EventHandler expiryCallback;
  private static byte[] licenseBytes;
  private ConfigReader activeLicense;

  // 产品的许可证设置（嵌入资源 LicenseSettings.xml，许可证格式）：许可证须带的 Key、Host 中的文件名或模式、许可证是否加密
  public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
  {
   ConfigReader settings = new ConfigReader();
   // Settings are read from the embedded resource on every call and are never encrypted, so no key
   // config is needed.
   settings.Parse(typeof(FileLicenseProvider).Assembly.GetManifestResourceStream("LicenseSettings.xml"), false, null);
   // Cleared first so the exception message reflects only this check.
   LicenseStatus.SetInvalid(false);
   if (ValidateLicense(settings))
    return new FileLicense(Encoding.UTF8.GetString(activeLicense.Key.GetBytes()));
   if (allowExceptions)
    throw new LicenseException(type, instance, LicenseStatus.IsInvalid ? "The licence does not belong to this machine." : "No valid licence was found.");
   // Without allowExceptions a failed check yields null, as LicenseProvider callers expect.
   return null;
  }

  private sealed class FileLicense: License
  {
   private readonly string key;
   public FileLicense(string key)
   {
    this.key = key;
   }
   public override string LicenseKey => key;
   public override void Dispose()
   {
   }
  }
 }
}
