namespace LicenceApiClient
{
    /// <summary>
    /// The action a licence request asks the licence api for
    /// </summary>
    public enum LicenceAction
    {
        CheckOut,
        CheckIn
    }
}
