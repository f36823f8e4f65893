[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("areas.Tests")]
