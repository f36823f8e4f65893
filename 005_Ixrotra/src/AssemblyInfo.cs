[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Ixrotra.Tests")]
