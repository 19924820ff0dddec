/*
 * Button phases set by OurButtonState; OnDown and OnUp last one update each.
 */
namespace BaseXNAProject.Client.UIComponents.Input
{
  public enum LocalInputState
  {
    OnDown,
    Down,
    OnUp,
    Up,
    None
  }
}
