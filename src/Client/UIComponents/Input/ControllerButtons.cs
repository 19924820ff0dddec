namespace BaseXNAProject.Client.UIComponents.Input
{
  /// <summary>
  /// Describes button names available to be pressed on the gamepad
  /// </summary>
  public enum ControllerButtons
  {
    /// <summary>
    /// The -1 sentinel makes DPadUp 0, and _END_BUTTON_TYPES_ equals the number of buttons, so the
    /// two sentinels bound loops over the real buttons.
    /// </summary>
    _BEGIN_BUTTON_TYPES_ = -1,

    DPadUp,
    DPadDown,
    DPadLeft,
    DPadRight,
    Start,
    Back,
    LeftStick,
    RightStick,
    LeftShoulder,
    RightShoulder,
    BigButton,
    A,
    B,
    X,
    Y,
    LeftTrigger,
    RightTrigger,
    RightThumbstickUp,
    RightThumbstickDown,
    RightThumbstickLeft,
    RightThumbstickRight,
    LeftThumbstickUp,
    LeftThumbstickDown,
    LeftThumbstickLeft,
    LeftThumbstickRight,

    _END_BUTTON_TYPES_
  };
}
