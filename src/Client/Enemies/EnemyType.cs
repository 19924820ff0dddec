/*
 * Lists five enemy kinds as enum values numbered from zero.
 */
namespace BaseXNAProject.Client.Enemies
{
  public enum EnemyType
  {
    shooter,
    seeker,
    unmoving,
    spearman,
    assassin
  }
}
