[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ATL.Tests")]
