[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Transversales.Tests")]
