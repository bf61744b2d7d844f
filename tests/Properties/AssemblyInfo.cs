using System.Reflection;

[assembly: AssemblyTitle("Tests")]
[assembly: AssemblyProduct("MKI121V1 Tests")]
[assembly: AssemblyCopyright("Copyright (c) 2026 Tests")]
[assembly: AssemblyVersion("3.4.5.6")]
