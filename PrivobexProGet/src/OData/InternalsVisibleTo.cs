// Lets the library's tests reach the internal OData parsers, query merging and symbol store builder.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ProGet.Tests")]
// Lets the remote feed stand-in (stubs/RemoteFeed) answer queries with the same OData parsers.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("RemoteFeed")]
