/*
 * Two-member enum; ent has value 0 and utl has value 1.
 */
namespace Dranetia.Serenity.Interfaces
{
  public enum SystemType
  {
    ent,
    utl
  }
}
