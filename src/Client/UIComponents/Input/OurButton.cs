namespace BaseXNAProject.Client.UIComponents.Input
{
  /// <summary>
  /// Describes button names available to be pressed on the gamepad
  /// </summary>
  public enum OurButton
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
    LeftThumb,
    RightThumb,
    LeftBumper,
    RightBumper,
    BigButton,
    A,
    B,
    X,
    Y,
    LeftTrigger,
    RightTrigger,
    RightThumbStickUp,
    RightThumbStickDown,
    RightThumbStickLeft,
    RightThumbStickRight,
    LeftThumbStickUp,
    LeftThumbStickDown,
    LeftThumbStickLeft,
    LeftThumbStickRight,

    _END_BUTTON_TYPES_
  };
}
