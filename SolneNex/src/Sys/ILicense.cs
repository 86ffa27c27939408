namespace SolneNex.Sys
{
    /// <summary>
    /// The licence screen as LicenseController sees it.
    /// </summary>
    public interface ILicense
    {
    }
}
