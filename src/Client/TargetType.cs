/*
 * Names the three target kinds that set a target's size and height.
 */
namespace BaseXNAProject.Client
{
  public enum TargetType
  {
    squirrels,
    birds,
    bench
  }
}
