using System;

// The input devices are the engine's: the scene (here the example) says what is connected.
public class InputManager
{
    public enum DeviceType
    {
        Keyboard,
        Gamepad
    }

    // The kind of game controller a player uses.
    public enum InputType
    {
        XInput,
        DirectInput
    }

    public bool deviceSupportsTouch;
    public int numGamepadsConnected;
    public DeviceType lastUsedDeviceType;
    // One name for each InputType value, in the same order.
    public String[] inputTypeStrings = { "XInput", "DirectInput" };
}
