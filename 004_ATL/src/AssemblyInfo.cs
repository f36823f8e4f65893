[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ATL.Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ATLExample")]
