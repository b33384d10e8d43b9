namespace LicenceApiClient
{
    /// <summary>
    /// Body of the deleteLicence call: the licence code to delete
    /// </summary>
    public class DeleteLicenceRequest
    {
        public string lizenzCode { get; set; }
    }
}
