using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyVersion("1.1.4339.24144")]
