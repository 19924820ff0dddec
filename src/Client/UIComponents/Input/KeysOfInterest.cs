using System.Collections.Generic;
using Microsoft.Xna.Framework.Input;

namespace BaseXNAProject.Client.UIComponents.Input
{
  /// <summary>
  /// The keys that OurKeyboardState.GetKeysOfInterest has just sorted into its three lists.
  /// </summary>
  public class KeysOfInterest : List<Keys>
  {
  }
}
