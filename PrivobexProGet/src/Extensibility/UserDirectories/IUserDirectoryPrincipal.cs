namespace Privobex.ProGet.Extensibility.UserDirectories
{
    /// <summary>
    /// A user or group of a user directory.
    /// </summary>
    public interface IUserDirectoryPrincipal
    {
        string Name { get; }
        string DisplayName { get; }
    }

    public interface IUserDirectoryUser : IUserDirectoryPrincipal
    {
        string EmailAddress { get; }
        bool IsMemberOfGroup(string groupName);
    }

    public interface IUserDirectoryGroup : IUserDirectoryPrincipal
    {
    }
}
