using System;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows;

[assembly: AssemblyCompany("DRANETIA by Zallanex Electric")]
[assembly: AssemblyConfiguration("3.29.0 (64dc58ba1)")]
[assembly: AssemblyCopyright("(c) 1999-2024 by Zallanex Electric & its subsidiaries and affiliates")]
[assembly: AssemblyCulture("")]
[assembly: AssemblyDescription("Software Environment 3.29.0.184")]
[assembly: AssemblyFileVersion("3.29.0.184")]
[assembly: AssemblyProduct("Software Environment")]
[assembly: AssemblyTitle("Software Environment")]
[assembly: CLSCompliant(false)]
[assembly: ComVisible(false)]
[assembly: NeutralResourcesLanguage("en-US")]
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
[assembly: AssemblyVersion("3.29.0.184")]
