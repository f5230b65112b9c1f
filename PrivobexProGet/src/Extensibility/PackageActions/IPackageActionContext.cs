namespace Privobex.ProGet.Extensibility.PackageActions
{
    /// <summary>
    /// The context in which a <see cref="PackageAction"/> runs.
    /// </summary>
    public interface IPackageActionContext
    {
    }
}
