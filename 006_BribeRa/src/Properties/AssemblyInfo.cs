using System.Runtime.InteropServices;

// Names the event that SingleInstance shares between launches of the program.
[assembly: Guid("6f1c2d0e-8b5a-4c7e-9a43-2d1f5e7b9c06")]
