namespace Privobex.ProGet
{
    /// <summary>
    /// A task that a user must be granted in order to perform it.
    /// </summary>
    public enum SecuredTask
    {
    }
}
