public class KeyboardSetup
{
    // The keyboard setup menu has one item for each input function (rotate left, rotate right, thrust,
    // fire, airbrake, quick restart and pause), then the reset item.
    public int numKeys = 7;
    // True while the menu waits for a new key for the highlighted function.
    public bool editingKey;
}
