namespace LicenceApiClient;

/// <summary>
/// Stellt die Verwendung des Programms dar
/// </summary>
public enum LicenceUsageEnum
{
    /// <summary>
    /// Values count up from 0; reordering members changes every number.
    /// </summary>
    Demo,
    Kommerziell,
    Student,
    Händler
}
