namespace Privobex.ProGet.Extensibility.PackageStores
{
    /// <summary>
    /// The index of the packages of a feed.
    /// </summary>
    public interface IPackageIndex
    {
    }
}
