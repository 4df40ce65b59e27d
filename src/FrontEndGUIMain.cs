using UnityEngine;

public partial class FrontEndGUI : MonoBehaviour
{
    // A menu's number is the slot of GameData.menuItemHighlighted that holds its highlighted item.
    public enum Menu
    {
        RecordsLocalOrOnlineMenu = 1,
        RecordsGameModeMenu = 2,
        AchievementsMenu = 3,
        RecordsOverallAndRunningMissionRecordMenu = 4,
        RecordsClearRecordsMenu = 7,
        RecordsClearRecordConfirmationMenu = 8,
        RecordsClearRunningRecordConfirmationMenu = 9,
        OptionsMenu = 11,
        GamepadSetupMenu = 12,
        KeyboardSetupMenu = 13,
        VideoOptionsMenu = 14,
        NumPlayersMenu = 18,
        PlayerSetupMenu = 19,
        GameModeMenu = 20,
        GameOptionsMenu = 23,
        PlayerHandicapMenu = 24,
        UnlockFullGameMenu = 25
    }

    public GameData gameData = new GameData();
    public InputManager inputManager = new InputManager();
    public KeyboardSetup keyboardSetup = new KeyboardSetup();

    // Given by the scene. srLogoBottomLeft is only there in scenes that show that logo.
    public Camera theCamera;
    public BitmapFontText helpText;
    public SpriteRenderer srLogoBottomLeft;

    public bool isLoading;
    public bool showingRestrictedGameModesOnGameModeMenu;

    // The engine calls this once each frame.
    public void Update()
    {
        UpdateHelpText();
    }
}
