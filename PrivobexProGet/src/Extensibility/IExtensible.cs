namespace Privobex.ProGet.Extensibility
{
    /// <summary>
    /// Marks a type as an extensible component that extensions may implement and that can be persisted.
    /// </summary>
    public interface IExtensible
    {
    }
}
