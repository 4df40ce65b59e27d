/*
 * Each test drives FrontEndGUI through one Update and checks what it writes into the
 * BitmapFontText. Open sets up the camera, the help text object and one menu on the stack with its
 * highlighted item. The test then sets input, sign-in or game data fields and calls AssertHelp, or
 * checks the text and layout itself. Most checks look for a fragment of the help. Tests that
 * change static state (GameData.players, SignInService.playerSignedIn) restore its default in a
 * finally block, so a failed assertion does not leak into the next test.
 */
using System;
using UnityEngine;
using Xunit;

// Each test builds the front end as the example does, sets the menu state, runs one Update and reads the
// help text. The tests of this one class run one after another, so static state can be set and reset.
public class FrontEndGUITests
{
    /// <summary>
    /// Writes the menu into menuStack[depth] and its highlight into menuItemHighlighted[(int)menu].
    /// Both arrays have 26 slots, so depth and the menu's number must be in 0 to 25.
    /// </summary>
    private static FrontEndGUI Open(FrontEndGUI.Menu menu, int item, int depth = 1)
    {
        FrontEndGUI frontEnd = new FrontEndGUI();
        // Matches the example's screen: 540 units above and below the centre, and 540 * 16 / 9 =
        // 960 units either side. The layout test below relies on this.
        frontEnd.theCamera = new Camera { orthographicSize = 540, aspect = 16f / 9, pixelHeight = 1080 };
        frontEnd.helpText = new BitmapFontText();
        // Only the slot at depth is set. Lower slots keep the value 0, which names no Menu member,
        // unless a test sets them as the summary test does.
        frontEnd.gameData.menuStackDepth = depth;
        frontEnd.gameData.menuStack[depth] = menu;
        frontEnd.gameData.menuItemHighlighted[(int)menu] = item;
        return frontEnd;
    }

    // A null expectation means no help at all.
    private static void AssertHelp(String expected, FrontEndGUI frontEnd)
    {
        // Runs the frame first, so the assertion reads the text this Update produced rather than
        // the empty text of a new BitmapFontText.
        frontEnd.Update();

        if (expected == null)
        {
            Assert.Null(frontEnd.helpText.text);
        }
        else
        {
            // Contains rather than Equal, so each expected string need only be a distinctive piece
            // of the full help.
            Assert.Contains(expected, frontEnd.helpText.text);
        }
    }

    [Theory]
    [InlineData(false, 0, 0, "Single player mode using keyboard.")]
    [InlineData(false, 0, 1, "Game Controller 1 (XInput) or keyboard.")]
    [InlineData(false, 1, 0, "Connect at least 1 Game Controller for 2 player mode.")]
    [InlineData(false, 1, 1, "Game Controller 1 (XInput) and keyboard.")]
    [InlineData(false, 1, 2, "Game Controllers 1 and 2 (XInput and DirectInput).")]
    [InlineData(false, 3, 0, "Connect at least 3 Game Controllers for 4 player mode.")]
    [InlineData(false, 3, 1, "Connect at least 2 more Game Controllers for 4 player mode.")]
    [InlineData(false, 3, 2, "Connect at least 1 more Game Controller for 4 player mode.")]
    [InlineData(false, 3, 3, "3 controllers detected. Player 4 will use the keyboard.")]
    [InlineData(false, 3, 4, "4 player mode where everyone gets a Game Controller.")]
    [InlineData(true, 0, 0, "Single player mode using the touchscreen.")]
    [InlineData(true, 0, 1, "Single player mode using Game Controller 1.")]
    [InlineData(true, 1, 0, "2 player mode using the touchscreen.")]
    [InlineData(true, 1, 1, "Game Controller 1 (P1) and the touchscreen (P2).")]
    [InlineData(true, 1, 2, "2 player mode using Game Controllers 1 and 2.")]
    [InlineData(true, 3, 0, "Connect 4 Game Controllers for 4 player mode.")]
    [InlineData(true, 3, 1, "Connect 3 more Game Controllers for 4 player mode.")]
    [InlineData(true, 3, 3, "Connect 1 more Game Controller for 4 player mode.")]
    [InlineData(true, 3, 4, "4 player mode using Game Controllers 1-4.")]
    public void PlayerCountHelpFollowsTouchAndConnectedControllers(bool touch, int item, int gamepads, String expected)
    {
        // Player 1 keeps the default XInput and player 2 becomes DirectInput, so the
        // two-controller case can name both types, as in "XInput and DirectInput".
        GameData.players[1].inputType = InputManager.InputType.DirectInput;

        try
        {
            // Highlighted item n means n + 1 players. Without touch, the last player can use the
            // keyboard: item 3 with 1 controller needs 3 - 1 = 2 more. With touch, all four need
            // controllers: 4 - 1 = 3 more.
            FrontEndGUI frontEnd = Open(FrontEndGUI.Menu.NumPlayersMenu, item);
            frontEnd.inputManager.deviceSupportsTouch = touch;
            frontEnd.inputManager.numGamepadsConnected = gamepads;
            AssertHelp(expected, frontEnd);
            // Only single player without touch gets the quick restart hint.
            Assert.Equal(!touch && item == 0, frontEnd.helpText.text.Contains("Quick Restart"));
        }
        finally
        {
            // Puts back the enum's first value, the one every Player starts with.
            GameData.players[1].inputType = InputManager.InputType.XInput;
        }
    }

    [Theory]
    [InlineData(InputManager.DeviceType.Gamepad, "Press ® for Quick Restart (single player only), and † to Pause.")]
    [InlineData(InputManager.DeviceType.Keyboard, "Press ç for Quick Restart (single player only), and ∂ to Pause.")]
    public void QuickRestartKeysFollowTheDeviceTypeUsedLast(InputManager.DeviceType deviceType, String expected)
    {
        // The two expected strings differ only in the characters before "for Quick Restart" and
        // "to Pause", which come from lastUsedDeviceType.
        FrontEndGUI frontEnd = Open(FrontEndGUI.Menu.NumPlayersMenu, 0);
        frontEnd.inputManager.lastUsedDeviceType = deviceType;
        AssertHelp(expected, frontEnd);
    }

    [Theory]
    [InlineData(FrontEndGUI.Menu.RecordsLocalOrOnlineMenu, 0, false, false, "currently allows multiple entries")]
    [InlineData(FrontEndGUI.Menu.RecordsLocalOrOnlineMenu, 0, false, true, "set to only store one entry")]
    [InlineData(FrontEndGUI.Menu.RecordsLocalOrOnlineMenu, 1, false, true, "Tap to sign in.")]
    [InlineData(FrontEndGUI.Menu.RecordsLocalOrOnlineMenu, 1, true, false, "Only the player using the signed-in player's name")]
    [InlineData(FrontEndGUI.Menu.RecordsLocalOrOnlineMenu, 1, true, true, "Any player is currently set")]
    [InlineData(FrontEndGUI.Menu.RecordsLocalOrOnlineMenu, 2, true, false, "Shows the Achievements")]
    [InlineData(FrontEndGUI.Menu.RecordsGameModeMenu, 0, false, false, "Mission Records and Leaderboards")]
    [InlineData(FrontEndGUI.Menu.RecordsGameModeMenu, 1, false, false, "Race Records and Leaderboards")]
    [InlineData(FrontEndGUI.Menu.RecordsGameModeMenu, 2, false, false, "Clear All Records")]
    [InlineData(FrontEndGUI.Menu.AchievementsMenu, 0, false, false, "Achievements")]
    public void RecordsHelpFollowsSignInAndRecordSettings(FrontEndGUI.Menu menu, int item, bool signedIn, bool settingOn, String expected)
    {
        // The sign-in flag is static and read through GameData.APlayerIsSignedIn. Other tests see
        // it unless it is reset.
        SignInService.playerSignedIn = signedIn;

        try
        {
            FrontEndGUI frontEnd = Open(menu, item);
            // One flag drives both record settings. Item 0 reflects oneRecordEntryPerGamerTag and
            // item 1 reflects anyPlayerPostsOnlineRecord. For item 1 the data shows that being
            // signed out gives the sign-in prompt whatever the setting.
            frontEnd.gameData.oneRecordEntryPerGamerTag = settingOn;
            frontEnd.gameData.anyPlayerPostsOnlineRecord = settingOn;
            AssertHelp(expected, frontEnd);
        }
        finally
        {
            // False is the field's default, which the other tests assume.
            SignInService.playerSignedIn = false;
        }
    }

    [Theory]
    [InlineData(0, false, false, "Show the individual local Mission Records")]
    [InlineData(0, true, false, "Show the individual Mission Leaderboards")]
    [InlineData(1, false, false, "Show the Mission Overall Leaderboard")]
    [InlineData(1, true, false, "Show only the local Records")]
    [InlineData(1, true, true, "Show the Running Mission Leaderboard")]
    public void MissionRecordsHelpFollowsTheLeaderboardToggles(int item, bool showLeaderboard, bool showOverallLeaderboard, String expected)
    {
        // Item 0 names the per-level view, local or leaderboard, and item 1 the toggle to the
        // other view. With both flags set, item 1 offers the Running Mission board.
        FrontEndGUI frontEnd = Open(FrontEndGUI.Menu.RecordsOverallAndRunningMissionRecordMenu, item);
        frontEnd.gameData.showLeaderboard = showLeaderboard;
        frontEnd.gameData.showOverallLeaderboard = showOverallLeaderboard;
        AssertHelp(expected, frontEnd);
    }

    [Theory]
    [InlineData(FrontEndGUI.Menu.RecordsClearRecordsMenu, 0, null)]
    [InlineData(FrontEndGUI.Menu.RecordsClearRecordsMenu, 1, "Really clear ALL Local Top 10 Mission Records")]
    [InlineData(FrontEndGUI.Menu.RecordsClearRecordsMenu, 2, "Really clear ALL Local Top 10 Race Records")]
    [InlineData(FrontEndGUI.Menu.RecordsClearRecordConfirmationMenu, 1, "Really clear Race 3's Local Records 2 to 10?")]
    [InlineData(FrontEndGUI.Menu.RecordsClearRecordConfirmationMenu, 2, "Really clear Race 3's Local Top 10 and delete")]
    [InlineData(FrontEndGUI.Menu.RecordsClearRunningRecordConfirmationMenu, 1, "Running Mission's Local Records 2 to 10?")]
    [InlineData(FrontEndGUI.Menu.RecordsClearRunningRecordConfirmationMenu, 2, "Running Mission's Local Top 10?")]
    public void ClearRecordsWarningsNameWhatIsCleared(FrontEndGUI.Menu menu, int item, String expected)
    {
        // On RecordsClearRecordsMenu, item 0 has no help. Items 1 and 2 name the Mission and Race
        // sets by item rather than by the level set chosen below.
        FrontEndGUI frontEnd = Open(menu, item);
        // Level set Race with the zero-based levelIndex 2 shows as "Race 3": the "Race" prefix
        // from levelSetLevelPrefix, then index + 1. The running-record menu names the Running
        // Mission regardless.
        frontEnd.gameData.gameSetupFrontEnd.levelSet = GameData.LevelSet.Race;
        frontEnd.gameData.gameSetupFrontEnd.levelIndex = 2;
        AssertHelp(expected, frontEnd);
    }

    [Theory]
    [InlineData(FrontEndGUI.Menu.OptionsMenu, 0, false, "Sound effects can be disabled")]
    [InlineData(FrontEndGUI.Menu.OptionsMenu, 1, false, "Setting this to 'Menus'")]
    [InlineData(FrontEndGUI.Menu.OptionsMenu, 2, false, "When set to 'Small'")]
    [InlineData(FrontEndGUI.Menu.OptionsMenu, 3, false, "'On' means only one entry per name")]
    [InlineData(FrontEndGUI.Menu.OptionsMenu, 4, false, "Online Leaderboards are not supported in this demo version")]
    [InlineData(FrontEndGUI.Menu.OptionsMenu, 5, false, "tiny markers on the edge of the screen")]
    [InlineData(FrontEndGUI.Menu.OptionsMenu, 6, false, "how much the camera looks ahead")]
    [InlineData(FrontEndGUI.Menu.OptionsMenu, 7, false, "custom keyboard controls")]
    [InlineData(FrontEndGUI.Menu.OptionsMenu, 8, false, "Change screen resolution")]
    [InlineData(FrontEndGUI.Menu.GamepadSetupMenu, 0, false, "Hold any button on any gamepad")]
    [InlineData(FrontEndGUI.Menu.KeyboardSetupMenu, 6, false, "Select to edit key")]
    [InlineData(FrontEndGUI.Menu.KeyboardSetupMenu, 6, true, "Press new key")]
    [InlineData(FrontEndGUI.Menu.KeyboardSetupMenu, 7, false, "Reset the keyboard to the default controls")]
    [InlineData(FrontEndGUI.Menu.VideoOptionsMenu, 0, false, "Change video resolution.")]
    [InlineData(FrontEndGUI.Menu.VideoOptionsMenu, 1, false, "Toggles fullscreen mode.")]
    [InlineData(FrontEndGUI.Menu.VideoOptionsMenu, 2, false, "Allows the camera to scroll past the edge")]
    [InlineData(FrontEndGUI.Menu.VideoOptionsMenu, 3, false, null)]
    public void OptionsHelpFollowsTheHighlightedItem(FrontEndGUI.Menu menu, int item, bool editingKey, String expected)
    {
        // Keyboard setup items 0 to 6 are the seven functions counted by numKeys, and item 7 is
        // reset. The same item 6 gives edit or press-key help depending on editingKey.
        FrontEndGUI frontEnd = Open(menu, item);
        // Only the keyboard setup menu's cases vary this flag; for the other menus it stays false.
        frontEnd.keyboardSetup.editingKey = editingKey;
        AssertHelp(expected, frontEnd);
    }

    [Theory]
    [InlineData(FrontEndGUI.Menu.GameModeMenu, 0, true, "Kill all enemies and collect all fixed pods")]
    [InlineData(FrontEndGUI.Menu.GameModeMenu, 1, true, "Single player time trial and Multiplayer race mode.")]
    [InlineData(FrontEndGUI.Menu.GameModeMenu, 0, false, "or go for a single run running score.")]
    [InlineData(FrontEndGUI.Menu.GameModeMenu, 1, false, "Versus mission mode.")]
    [InlineData(FrontEndGUI.Menu.GameModeMenu, 2, false, "Race mode.")]
    [InlineData(FrontEndGUI.Menu.GameModeMenu, 3, false, "Deathmatch mode.")]
    [InlineData(FrontEndGUI.Menu.GameModeMenu, 4, false, "A race to collect a set number of random powerup pods")]
    [InlineData(FrontEndGUI.Menu.GameOptionsMenu, 0, false, null)]
    [InlineData(FrontEndGUI.Menu.GameOptionsMenu, 1, false, "whether enemies are present")]
    [InlineData(FrontEndGUI.Menu.GameOptionsMenu, 2, false, "whether weapons are enabled")]
    [InlineData(FrontEndGUI.Menu.GameOptionsMenu, 3, false, "whether powerup pods are enabled")]
    [InlineData(FrontEndGUI.Menu.GameOptionsMenu, 4, false, "whether player ships collide")]
    [InlineData(FrontEndGUI.Menu.GameOptionsMenu, 5, false, "Sets player handicaps")]
    [InlineData(FrontEndGUI.Menu.PlayerHandicapMenu, 0, false, "Player Handicaps can help balance")]
    public void GameSetupHelpFollowsTheHighlightedItem(FrontEndGUI.Menu menu, int item, bool restricted, String expected)
    {
        // With restricted game modes the menu shows only Mission and Race as items 0 and 1.
        // Otherwise items 0 to 4 follow the GameMode order.
        FrontEndGUI frontEnd = Open(menu, item);
        frontEnd.showingRestrictedGameModesOnGameModeMenu = restricted;
        AssertHelp(expected, frontEnd);
    }

    [Theory]
    [InlineData(720, 3, "if needed. To make the ship")]
    [InlineData(1080, 3, "if needed.\n\nTo make the ship")]
    [InlineData(720, 2, "if needed.\n\nTo make the ship")]
    public void PlayerSetupHelpIsShorterOnSmallScreensWithMoreThanTwoPlayers(int pixelHeight, int numPlayers, String expected)
    {
        // The expected text keeps its blank line ("\n\n") at 1080 pixels high or with 2 players.
        // Only the 720-pixel, 3-player case joins the paragraphs with a space.
        FrontEndGUI frontEnd = Open(FrontEndGUI.Menu.PlayerSetupMenu, 0);
        frontEnd.theCamera.pixelHeight = pixelHeight;
        frontEnd.gameData.gameSetupFrontEnd.numPlayers = numPlayers;
        AssertHelp(expected, frontEnd);
    }

    [Theory]
    [InlineData(0, true, "website on www.gamemaker.example to find out more")]
    [InlineData(0, false, "Select this to see the PC, Mac + Linux/SteamOS (Steam Play) version")]
    [InlineData(1, false, "Select this to see the iOS version")]
    [InlineData(2, false, "Select this to see the Android version")]
    public void UnlockFullGameHelpNamesWhereToGetTheGame(int item, bool logo, String expected)
    {
        // The first case gives item 0 different help depending on whether the scene has the
        // bottom-left logo.
        FrontEndGUI frontEnd = Open(FrontEndGUI.Menu.UnlockFullGameMenu, item);
        // Null stands for a scene without the logo, as FrontEndGUI's comment on that field allows.
        frontEnd.srLogoBottomLeft = logo ? new SpriteRenderer() : null;
        AssertHelp(expected, frontEnd);
    }

    [Theory]
    [InlineData(2, 2, false, "2 Player ")]
    [InlineData(4, 1, false, "1 Player Time Trial")]
    [InlineData(5, 2, false, "2 Player Race")]
    [InlineData(6, 2, false, "2 Player Race | Race 3")]
    [InlineData(6, 2, true, "2 Player Race | Race 3")]
    public void GameSetupSummaryShowsWhereThePlayerIsInGameSetup(int depth, int numPlayers, bool loading, String expected)
    {
        // While loading, even a menu with help of its own shows the summary.
        FrontEndGUI frontEnd = Open(loading ? FrontEndGUI.Menu.OptionsMenu : FrontEndGUI.Menu.GameOptionsMenu, 0, depth);
        frontEnd.isLoading = loading;
        // Puts the player-count menu at the bottom of the stack under the menu Open placed at
        // depth. Depth then sets how much of the setup summary is shown: depth 2 gives "2 Player
        // ", depth 4 or more adds the mode, and depth 6 adds " | Race 3".
        frontEnd.gameData.menuStack[1] = FrontEndGUI.Menu.NumPlayersMenu;
        frontEnd.gameData.gameSetupFrontEnd.numPlayers = numPlayers;
        // Race is GameMode 2, so one player reads "Time Trial" from gameModeStringSinglePlayer and
        // two read "Race" from gameModeStringMultiPlayer.
        frontEnd.gameData.gameSetupFrontEnd.gameMode = GameData.GameMode.Race;
        frontEnd.gameData.gameSetupFrontEnd.levelSet = GameData.LevelSet.Race;
        frontEnd.gameData.gameSetupFrontEnd.levelIndex = 2;
        // Calls Update directly instead of AssertHelp because the summary must match exactly,
        // trailing space included.
        frontEnd.Update();
        Assert.Equal(expected, frontEnd.helpText.text);
    }

    [Theory]
    [InlineData(FrontEndGUI.Menu.AchievementsMenu, 0, 1)]
    [InlineData(FrontEndGUI.Menu.VideoOptionsMenu, 25, 5)]
    public void HelpIsWrappedInsideTheScreenAndSitsOnItsBottomEdge(FrontEndGUI.Menu menu, float expectedX, int numLines)
    {
        // Achievements item 0 is a single narrow line. Video options item 0 wraps to 5 lines at
        // this width.
        FrontEndGUI frontEnd = Open(menu, 0);
        frontEnd.gameData.safeAreaSize = 30;
        // Overscan and the safe area both shrink each side: 960 - 30 - 10 = 920, so the line width
        // is 2 * 920 - 50 = 1790.
        frontEnd.gameData.overscanCompensation = 10;
        frontEnd.Update();

        // 2 * (540 * 16 / 9 - 30 - 10) - 50. Narrow text is centred, wide text is placed at x 25.
        Assert.Equal(1790, frontEnd.helpText.pixelLineWidth);
        // Worked y values: one line gives -500 + 32 = -468, and five lines give -500 + 160 = -340.
        Assert.Equal(expectedX, frontEnd.helpText.transform.position.x);
        // The lowest of the lines, 32 pixels each, is on the bottom edge, 540 - 30 - 10 below the centre.
        Assert.Equal(-500 + numLines * 32, frontEnd.helpText.transform.position.y);
    }

    [Fact]
    public void NoHelpClearsTheLastHelpText()
    {
        FrontEndGUI frontEnd = Open(FrontEndGUI.Menu.AchievementsMenu, 0);
        // This first frame leaves the Achievements help in place, so the second frame must
        // actively clear it.
        frontEnd.Update();
        // A menu item without help, outside game setup.
        frontEnd.gameData.menuStackDepth = 2;
        // GameOptionsMenu at its default item 0 has no help. Because menuStack[1] is the
        // Achievements menu rather than the player-count menu, no setup summary is shown either.
        frontEnd.gameData.menuStack[2] = FrontEndGUI.Menu.GameOptionsMenu;
        AssertHelp(null, frontEnd);
    }
}
