using System.Reflection;

[assembly: AssemblyTitle("MKI121V1 Example Host")]
[assembly: AssemblyProduct("MKI121V1 Example Host")]
[assembly: AssemblyCopyright("Copyright (c) 2026 Example Host Authors")]
[assembly: AssemblyVersion("1.2.0.0")]
