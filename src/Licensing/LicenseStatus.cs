namespace Licensing {
 // 最近一次校验的结论：许可证与本机不符时为 true
 internal static class LicenseStatus
 {
  internal static bool IsInvalid { get; private set; }
  /// <summary>
  /// Reset to false by GetLicense before every check.
  /// </summary>
  internal static void SetInvalid(bool invalid)
  {
   IsInvalid = invalid;
  }
 }
}
