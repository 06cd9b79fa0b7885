using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("FA.Fdt1Impl.Tests")]
