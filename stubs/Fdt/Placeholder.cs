// Stand-in for the FDT 2 .NET datatype assemblies (namespace Fdt and below): only the members this repo calls.
namespace Fdt
{
}
