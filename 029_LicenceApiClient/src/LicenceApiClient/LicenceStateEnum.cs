namespace LicenceApiClient
{
    /// <summary>
    /// State of a licence item. No file names a state, so it holds none; the default value is 0.
    /// </summary>
    public enum LicenceStateEnum
    {
    }
}
