/*
 * Supplies a fixed set of five software name strings through a static class field, with no logic
 * of its own.
 */
namespace LicenceApiClient
{
    public static class DefaultValues
    {
        public static string[] ValidSoftwareNames =
        {
            "Way To MultiTrack Schedule",
            "Way To MultiTrack Mapper",
            "Way To MultiTrack Inspector",
            "Way To MultiTrack Schedule Processor",
            "Way To MultiTrack Updater"
        };

    }
}
