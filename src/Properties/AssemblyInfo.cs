using System.Reflection;

[assembly: AssemblyTitle("DrabeVia")]
[assembly: AssemblyVersion("1.0.0.0")]
