namespace Bootstrap
{
    // 启动：在 ActivationHost 首次使用前载入字符串表
    internal static class Bootstrap
    {
        internal static void Initialize()
        {
            StringTable.Lookup.Load();
        }
    }
}
