// The namespace App.xaml.cs imports. No type of it is used, and an empty namespace does not
// reach another assembly, so it is declared where it is imported.
namespace Shared.Events
{
}
