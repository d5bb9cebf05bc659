using System;
using System.Reflection;
using System.Runtime.InteropServices;

[assembly: Guid("46243d24-9e15-4162-8e41-7d4b52e3f02f")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("XDAL.Tests")]

#if ! AlsoAssemblyInfoPerFolderAndNotOnlyCentral
// Allgemeines Versionsinformation eines Assemblys wird gesteuert durch folgende 
// Attribute. Wert der Attribute des Assemblys zu ändern
[assembly: AssemblyTitle("TesmaDevDB_XDAL_V_2_X")]
[assembly: AssemblyProduct("TesmaDevDB_XDAL_V_2_X")]
[assembly: AssemblyCopyright("Copyright © Example Vendor, 2023")]
[assembly: AssemblyConfiguration("PROD")]
[assembly: AssemblyCompany("Example Vendor")]

[assembly: AssemblyVersion("5.2.5575.0")]
#endif
