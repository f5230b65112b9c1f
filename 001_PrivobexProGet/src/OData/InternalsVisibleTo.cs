// Lets the library's tests reach the internal OData parsers, query merging and symbol store builder.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ProGet.Tests")]
