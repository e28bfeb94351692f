// The identity of WPF's PresentationCore (version and public key as in the .NET Framework reference assembly), so that
// the assemblies built against that reference bind to this run-time stand-in.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]
