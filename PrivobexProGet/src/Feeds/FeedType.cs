namespace Privobex.ProGet.Feeds
{
    /// <summary>
    /// Type of a feed; names match the FeedTypes domain (parsed ignoring case).
    /// </summary>
    public enum FeedType
    {
        NuGet,
        Chocolatey,
        Deployment,
        PowerShell,
        Npm,
        Bower,
        Maven,
        ProGet,
        Docker,
        RubyGems,
        Vsix,
        Asset
    }

    /// <summary>
    /// A package feed.
    /// </summary>
    public interface IFeed
    {
        int FeedId { get; }
        string FeedName { get; }
        FeedType FeedType { get; }
    }
}
