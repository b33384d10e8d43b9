// Resources of the licence client (LicenceApiClient.Properties), in the form the resource designer writes.
// The image Logo is a blank placeholder in Resources.resx.
namespace LicenceApiClient.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("LicenceApiClient.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Logo
        {
            get
            {
                var bytes = (byte[])ResourceManager.GetObject("Logo");
                return new global::System.Drawing.Bitmap(new global::System.IO.MemoryStream(bytes));
            }
        }
    }
}
