using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("ValneTix HS")]
[assembly: AssemblyDescription("Runs fencing tournaments for high-school leagues")]
[assembly: AssemblyProduct("ValneTix HS")]
[assembly: AssemblyCompany("ValneTix")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("4.0.0.0")]
[assembly: AssemblyFileVersion("4.0.0.0")]
[assembly: AssemblyInformationalVersion("4.0.0.0")]
[assembly: InternalsVisibleTo("ValneTix.Tests")]
