namespace Common
{
    /// <summary>
    /// Licence data of the application: the address of the licence server (the loopback port the
    /// licence client posts to).
    /// </summary>
    public static class Q8LicenseData
    {
        public static string Lizenzserver = "http://localhost:7167";
    }
}
