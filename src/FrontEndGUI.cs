/*
 * Chooses, sizes and places the front-end help line shown below the menus. UpdateHelpText reads
 * the menu on top of gameData.menuStack and that menu's highlighted item in
 * gameData.menuItemHighlighted, then picks a fixed or composed message. The player-count menu also
 * consults inputManager's touch support, connected gamepad count and last used device. When no
 * message applies and setup was entered through the player-count menu, it builds a breadcrumb of
 * player count, game mode and level instead. Finally it fits helpText to the camera's visible
 * width less the safe-area and overscan margins, sets the text and pins it to the bottom of the
 * view, or clears it when there is nothing to show.
 */
using UnityEngine;
using System;

public partial class FrontEndGUI : MonoBehaviour
{
    /// <summary>
    /// Rebuilds the help text from the current menu state and repositions helpText. It keeps no
    /// state of its own: every value comes from gameData, inputManager, keyboardSetup, theCamera
    /// and the flags read here, so it can be called again whenever any of them change. helpString
    /// stays null until a branch assigns it, and null is what later selects the breadcrumb fallback
    /// and, failing that, clears the text.
    /// </summary>
    private void UpdateHelpText()
    {
        // Null here means no menu-specific help was found; the fallback and the final clear both
        // test for exactly this.
        String helpString = null;

        // While loading, every menu-specific message is skipped, but the breadcrumb fallback can
        // still fill the line.
        if (!isLoading
        )
        {
            // menuStack[menuStackDepth] is the menu currently on top of the stack, so only the
            // help for the visible menu is chosen.
            if (gameData.menuStack[gameData.menuStackDepth] == FrontEndGUI.Menu.NumPlayersMenu)
            {
                String numString = null;

                // Index 0 means 1 player.
                int numPlayers = gameData.menuItemHighlighted[(int)Menu.NumPlayersMenu] + 1;

                // Touch devices treat the touchscreen as one possible player input. The other path
                // treats the keyboard that way instead, so the controller counts asked for differ
                // between the two.
                if (inputManager.deviceSupportsTouch)
                {
                    if (numPlayers == 1)
                    {
                        // Any connected gamepad takes over player 1 on touch devices, so the text
                        // tells the player to disconnect all controllers to go back to touch
                        // input.
                        if (inputManager.numGamepadsConnected > 0)
                        {
                            numString = "Single player mode using Game Controller 1.\n\nDisconnect all Game Controllers to play using the touchscreen.";
                        }
                        else
                        {
                            numString = "Single player mode using the touchscreen.\n\nConnect a Game Controller at any time to use gamepad input.";
                        }
                    }
                    else if (numPlayers == 2)
                    {
                        // With two players the touchscreen can cover both players, one player, or
                        // neither, depending on whether 0, 1, or 2 or more gamepads are connected.
                        if (inputManager.numGamepadsConnected == 0)
                        {
                            numString = "2 player mode using the touchscreen.\n\nPlayer views can be rotated while paused, allowing face-to-face tabletop play.";
                        }
                        else if (inputManager.numGamepadsConnected == 1)
                        {
                            numString = "2 player mode using Game Controller 1 (P1) and the touchscreen (P2).\n\nP1's view can be rotated while paused with ¥";
                        }
                        else
                        {
                            numString = "2 player mode using Game Controllers 1 and 2.\n\nPlayer views can be rotated while paused with ¥";
                        }
                    }
                    else
                    {
                        // For three or more players on a touch device the touchscreen is not
                        // counted, so every player needs a gamepad.
                        if (inputManager.numGamepadsConnected == 0)
                        {
                            numString = "Connect " + numPlayers + " Game Controllers for " + numPlayers + " player mode.";
                        }
                        else if (inputManager.numGamepadsConnected < numPlayers)
                        {
                            // Example: 4 players with 1 gamepad gives 4 - 1 = 3, so the text asks
                            // for 3 more controllers; with exactly 1 missing, the singular message
                            // below is used instead.
                            int moreNeeded = numPlayers - inputManager.numGamepadsConnected;

                            if (moreNeeded > 1)
                            {
                                numString = "Connect " + moreNeeded + " more Game Controllers for " + numPlayers + " player mode.";
                            }
                            else
                            {
                                numString = "Connect 1 more Game Controller for " + numPlayers + " player mode.";
                            }
                        }
                        else
                        {
                            numString = numPlayers + " player mode using Game Controllers 1-" + numPlayers + ".\n\nPlayers views can be rotated while paused with ¥";
                        }
                    }
                }
                else
                {
                    // Non-touch path. The keyboard can serve one player, so at least numPlayers -
                    // 1 gamepads are needed.
                    if (numPlayers == 1)
                    {
                        if (inputManager.numGamepadsConnected > 0)
                        {
                            // inputTypeStrings is indexed by player 1's input type, so the label
                            // names the kind of controller player 1 has been given.
                            numString = "Single player mode using Game Controller 1 (" + inputManager.inputTypeStrings[(int)GameData.players[0].inputType] + ") or keyboard.";
                        }
                        else
                        {
                            numString = "Single player mode using keyboard.\n\nConnect a Game Controller at any time to use controller input.";
                        }
                    }
                    else if (numPlayers == 2)
                    {
                        // Two players with no gamepads cannot both use the keyboard, so the text
                        // asks for a controller.
                        if (inputManager.numGamepadsConnected == 0)
                        {
                            numString = "Connect at least 1 Game Controller for 2 player mode.";
                        }
                        else if (inputManager.numGamepadsConnected == 1)
                        {
                            numString = "2 player mode using Game Controller 1 (" + inputManager.inputTypeStrings[(int)GameData.players[0].inputType] + ") and keyboard.";
                        }
                        else
                        {
                            numString = "2 player mode using Game Controllers 1 and 2 (" + inputManager.inputTypeStrings[(int)GameData.players[0].inputType] + " and " + inputManager.inputTypeStrings[(int)GameData.players[1].inputType] + "). Player 1 can also optionally use the keyboard.";                            
                        }
                    }
                    else
                    {
                        // With no gamepads at all, the message asks for numPlayers - 1
                        // controllers, since the keyboard covers the last player.
                        if (inputManager.numGamepadsConnected == 0)
                        {
                            numString = "Connect at least " + (numPlayers - 1) + " Game Controllers for " + numPlayers + " player mode.";
                        }
                        else if (inputManager.numGamepadsConnected < numPlayers)
                        {
                            // The highlighted index is numPlayers - 1, which is the number of
                            // controllers needed when the keyboard takes one player. Example: 4
                            // players with 1 gamepad gives 3 - 1 = 2 more. With 3 gamepads it
                            // gives 0, and the last player is told to use the keyboard. Because
                            // this branch needs fewer gamepads than numPlayers, the result is
                            // never negative.
                            int moreNeeded = gameData.menuItemHighlighted[(int)Menu.NumPlayersMenu] - inputManager.numGamepadsConnected;
                            if (moreNeeded > 1)
                            {
                                numString = "Connect at least " + moreNeeded + " more Game Controllers for " + numPlayers + " player mode.";
                            }
                            else if (moreNeeded == 1)
                            {
                                numString = "Connect at least 1 more Game Controller for " + numPlayers + " player mode.";
                            }
                            else if (moreNeeded == 0)
                            {
                                numString = numPlayers + " player mode. " + inputManager.numGamepadsConnected + " controllers detected. Player " + numPlayers + " will use the keyboard.";                            
                            }
                        }
                        else
                        {
                            numString = numPlayers + " player mode where everyone gets a Game Controller. Player 1 can also optionally use the keyboard.";
                        }                        
                    }
                    
                    // The Quick Restart and Pause hint is added only for single player on
                    // non-touch devices. It is appended to whichever count message was chosen
                    // above.
                    if (numPlayers == 1)
                    {
                        // The prompt characters shown depend on whether a gamepad or the keyboard
                        // was used last, so the hint matches the player's current input.
                        if (inputManager.lastUsedDeviceType == InputManager.DeviceType.Gamepad)
                        {
                            numString += " Press ® for Quick Restart (single player only), and † to Pause.";
                        }
                        else
                        {
                            numString += " Press ç for Quick Restart (single player only), and ∂ to Pause.";
                        }
                    }
                }

                // The composed message for the player-count menu becomes the help line.
                helpString = numString;
            }
            else if (gameData.menuStack[gameData.menuStackDepth] == FrontEndGUI.Menu.RecordsClearRecordsMenu)
            {                
                // Only items 1 and 2 have warnings here. Any other highlighted item leaves
                // helpString null, so the breadcrumb fallback applies.
                int item = gameData.menuItemHighlighted[(int)Menu.RecordsClearRecordsMenu];
                
                switch(item)
                {
                    case 1: // mission
                    {
                        helpString = "Really clear ALL Local Top 10 Mission Records and delete ALL Local Mission replays?\n\nWARNING! This cannot be undone.";
                        break;
                    }
                    case 2: // race
                    {
                        helpString = "Really clear ALL Local Top 10 Race Records and delete ALL Local Race replays?\n\nWARNING! This cannot be undone.";
                        break;
                    }
                }
            }
            else if (gameData.menuStack[gameData.menuStackDepth] == FrontEndGUI.Menu.RecordsClearRecordConfirmationMenu)
            {
                // The confirmation offers two levels of clearing for the selected level: item 1
                // keeps the top record, and item 2 also removes the record replay. Other items get
                // no message.
                if (gameData.menuItemHighlighted[(int)Menu.RecordsClearRecordConfirmationMenu] == 1)
                {
                    // The level is named by its level-set prefix plus levelIndex + 1, so
                    // levelIndex 4 shows as 5.
                    helpString = "Really clear " + GameData.levelSetLevelPrefix[(int)gameData.gameSetupFrontEnd.levelSet] + " " + (1 + gameData.gameSetupFrontEnd.levelIndex) + "'s Local Records 2 to 10?\n\nWARNING! This cannot be undone.";
                }
                else if (gameData.menuItemHighlighted[(int)Menu.RecordsClearRecordConfirmationMenu] == 2)
                {
                    helpString = "Really clear " + GameData.levelSetLevelPrefix[(int)gameData.gameSetupFrontEnd.levelSet] + " " + (1 + gameData.gameSetupFrontEnd.levelIndex) + "'s Local Top 10 and delete its record replay?\n\nWARNING! This cannot be undone.";
                }
            }            
            else if (gameData.menuStack[gameData.menuStackDepth] == FrontEndGUI.Menu.RecordsClearRunningRecordConfirmationMenu)
            {
                // Same two-level choice as above, but for the Running Mission's records rather
                // than a single level.
                if (gameData.menuItemHighlighted[(int)Menu.RecordsClearRunningRecordConfirmationMenu] == 1)
                {
                    helpString = "Really clear the Running Mission's Local Records 2 to 10?\n\nWARNING! This cannot be undone.";
                }
                else if (gameData.menuItemHighlighted[(int)Menu.RecordsClearRunningRecordConfirmationMenu] == 2)
                {
                    helpString = "Really clear the Running Mission's Local Top 10?\n\nWARNING! This cannot be undone.";
                }
            }
            else if (gameData.menuStack[gameData.menuStackDepth] == FrontEndGUI.Menu.AchievementsMenu)
            {
                helpString = "Achievements";
            }
            else if (gameData.menuStack[gameData.menuStackDepth] == FrontEndGUI.Menu.OptionsMenu)
            {
                // This text is worked out before the switch because only item 4 uses it. It
                // depends on whether online leaderboards are supported in this build.
                String onlineLeaderboardString;

                if (gameData.achievementsAndLeaderboardsAreSupported)
                {
                    onlineLeaderboardString = "Which players post to the Google Play Leaderboards. 'Named' means only the player using the signed-in player's name (shown in orange in Player Setup) updates the Leaderboards.";
                }
                else
                {
                    onlineLeaderboardString = "Online Leaderboards are not supported in this demo version - so why not grab the full game on Google Play!";                
                }

                // Items 0 to 8 each have their own text. Any other index leaves helpString null.
                int item = gameData.menuItemHighlighted[(int)Menu.OptionsMenu];
                switch (item)
                {
                    case 0:
                    {
                        helpString = "Sound effects can be disabled to enjoy just the game's music or external background audio playback.";
                        break;
                    }
                    case 1:
                    {
                        helpString = "Setting this to 'Menus' means music will play in the front-end and game results screen, but disabled during gameplay.";
                        break;
                    }
                    case 2:
                    {
                        helpString = "When set to 'Small', only record replays under ~1mb are saved. A typical replay is ~150kb, but the theoretical max is ~10mb so this can help reduce storage usage.";
                        break;
                    }
                    case 3:
                    {
                        helpString = "'On' means only one entry per name will be used on the Local Top 10 Records. This is great for keeping your friends' best Records long term.";
                        break;
                    }
                    case 4:
                    {
                        helpString = onlineLeaderboardString;
                        break;
                    }
                    case 5:
                    {
                        helpString = "These are tiny markers on the edge of the screen that show the direction of other ships, bases, the next race gate and the random pod.";
                        break;
                    }
                    case 6:
                    {
                        helpString = "This sets how much the camera looks ahead of a moving ship, from 0-10. Zero fixes the camera to the ship. High values may be disorienting.";
                        break;
                    }
                    case 7:
                    {
                        helpString = "Set up custom keyboard controls or reset to the defaults.";
                        break;
                    }
                    case 8:
                    {
                        helpString = "Change screen resolution, toggle fullscreen, and compensate for any video overscan.";
                        break;
                    }
                }
            }
            else if (gameData.menuStack[gameData.menuStackDepth] == FrontEndGUI.Menu.GamepadSetupMenu)
            {
                // A single fixed prompt, whatever item is highlighted.
                helpString = "Hold any button on any gamepad to configure button mapping";
            }
            else if (gameData.menuStack[gameData.menuStackDepth] == FrontEndGUI.Menu.KeyboardSetupMenu)
            {
                
                // Items below keyboardSetup.numKeys are individual key bindings, and any item at
                // or past that count is the reset-to-defaults entry.
                if (gameData.menuItemHighlighted[(int)Menu.KeyboardSetupMenu] < keyboardSetup.numKeys)
                {
                    // While a key is being captured, the text switches from the select prompt to
                    // the press-a-key prompt.
                    if (keyboardSetup.editingKey)
                    {
                        helpString = "Press new key for this input function, or Escape to cancel.";
                    }
                    else
                    {
                        helpString = "Select to edit key for this input function.";
                    }
                }
                else
                {
                    helpString = "Reset the keyboard to the default controls shown in the Help Menu.";
                }
            }
            else if (gameData.menuStack[gameData.menuStackDepth] == FrontEndGUI.Menu.VideoOptionsMenu)
            {
                // Only items 0 to 2 have text. The default case leaves helpString null.
                int item = gameData.menuItemHighlighted[(int)Menu.VideoOptionsMenu];
                switch (item)
                {
                    case 0:
                    {
                        helpString = "Change video resolution. Values permitted by the display are shown. Refresh rate is set from system display settings.\n\nThe game's physics updates at 60Hz, so for a smooth gameplay experience set your display refresh rate to 60Hz (or 120Hz).";
                        break;
                    }
                    case 1:
                    {
                        helpString = "Toggles fullscreen mode. For the sharpest, smoothest experience, run at the highest resolution in fullscreen mode @60Hz.";
                        break;
                    }
                    case 2:
                    {
                        helpString = "Allows the camera to scroll past the edge of the map and moves in on-screen info to compensate for displays that overscan.\n\nEnsure you can just about see all four sides of the red box.";
                        break;
                    }
                    default:
                        break;
                }
            }
            else if (gameData.menuStack[gameData.menuStackDepth] == FrontEndGUI.Menu.RecordsLocalOrOnlineMenu)
            {
                // When no player is signed in, every item after the first shows the sign-in prompt
                // in place of its own help. Only item 0, the local records, keeps its normal text.
                if (gameData.menuItemHighlighted[(int)Menu.RecordsLocalOrOnlineMenu] > 0 && !gameData.APlayerIsSignedIn())
                {
                    helpString = "Tap to sign in. You may need to sign in with Google Play if this does not work as expected.";
                }
                else
                {
                    int item = gameData.menuItemHighlighted[(int)Menu.RecordsLocalOrOnlineMenu];
                    switch (item)
                    {
                        case 0:
                        {
                            // The text reflects the current one-entry-per-name setting and points
                            // to Options to change it.
                            if (gameData.oneRecordEntryPerGamerTag)
                            {
                                helpString = "The Local Top 10 Records are currently set to only store one entry for each player name. This can be turned off to allow multiple entries in Options.";
                            }
                            else
                            {
                                helpString = "The Local Top 10 Records currently allows multiple entries for each player name. This can be changed to only have one entry per name in Options.";
                            }
                            break;
                        }
                        case 1:
                        {
                            // The text reflects whether any player or only the signed-in player's
                            // name posts online records.
                            if (gameData.anyPlayerPostsOnlineRecord)
                            {
                                helpString = "Any player is currently set to update the signed-in player's Online Records (Leaderboards). This can be changed to 'Named' in Options.";
                            }
                            else
                            {
                                helpString = "Only the player using the signed-in player's name is set to update the Online Records (Leaderboards). This can be changed to 'Anyone' in Options.";
                            }
                            break;
                        }
                        case 2:
                        {
                            helpString = "Shows the Achievements";
                            break;
                        }
                    }
                }
            }

            // This is a separate if rather than part of the chain above. It is tested after that
            // chain and can overwrite whatever the chain assigned.
            if (gameData.menuStack[gameData.menuStackDepth] == FrontEndGUI.Menu.RecordsGameModeMenu)
            {
                int item = gameData.menuItemHighlighted[(int)Menu.RecordsGameModeMenu];
                switch (item)
                {
                    case 0: // missions
                    {
                        helpString = "Mission Records and Leaderboards";
                        break;
                    }
                    case 1: // race
                    {
                        helpString = "Race Records and Leaderboards";
                        break;
                    }
                    case 2:
                    {
                        helpString = "Clear All Records";
                        break;
                    }
                }
            }
            
            // The else-if chain that continues after this block, starting with GameModeMenu, is
            // attached to this test, not to the first chain.
            if (gameData.menuStack[gameData.menuStackDepth] == FrontEndGUI.Menu.RecordsOverallAndRunningMissionRecordMenu)
            {
                int item = gameData.menuItemHighlighted[(int)Menu.RecordsOverallAndRunningMissionRecordMenu];
                switch (item)
                {
                    case 0:
                    {
                        // Item 0 switches between the leaderboard view and the local records view,
                        // so its text describes whichever one is not showing.
                        if (gameData.showLeaderboard)
                        {
                            helpString = "Show the individual Mission Leaderboards";
                        }
                        else
                        {
                            helpString = "Show the individual local Mission Records";
                        }
                            
                        break;
                    }
                    case 1:
                    {
                        // Item 1 steps through three views: overall leaderboard, then Running
                        // Mission leaderboard, then local records. The text names the next view
                        // based on showLeaderboard and showOverallLeaderboard.
                        if (gameData.showLeaderboard)
                        {
                            if (gameData.showOverallLeaderboard)
                            {
                                helpString = "Show the Running Mission Leaderboard";
                            }
                            else
                            {
                                helpString = "Show only the local Records";
                            }
                        }
                        else
                        {
                            helpString = "Show the Mission Overall Leaderboard";
                        }
                        break;
                    }
                }
            }            
            
#region GameModeMenu
            else if (gameData.menuStack[gameData.menuStackDepth] == FrontEndGUI.Menu.GameModeMenu)
            {
                // In restricted mode the menu has only the mission and race entries. Index 0 is
                // mission, and any other index is treated as race.
                if (showingRestrictedGameModesOnGameModeMenu)
                {
                    if (gameData.menuItemHighlighted[(int)Menu.GameModeMenu] == 0) // mission
                    {
                        helpString = "The main single player and co-op multiplayer game. Earn up to 3 stars on each level for an overall score, or go for a single run running score.\n\nKill all enemies and collect all fixed pods for 2 stars; do so without losing a life for 3 stars.";
                    }
                    else // race
                    {
                        helpString = "Single player time trial and Multiplayer race mode. Don't Thrust before 'GO!' to avoid the start penalty.\n\nNote: Only 3-lap race records are saved to the Leaderboards.";
                    }
                }
                else
                {
                    // The full menu has five modes at indices 0 to 4. Any other index leaves
                    // helpString null.
                    int item = gameData.menuItemHighlighted[(int)Menu.GameModeMenu];
                    switch (item)
                    {
                        case 0:
                        {
                            helpString = "The main single player and co-op multiplayer game. Earn up to 3 stars on each level for an overall score, or go for a single run running score.";
                            break;
                        }
                        case 1:
                        {
                            helpString = "Versus mission mode.\n\nInfinite lives with or without enemies. The highest score when all the crates have been returned to base wins.";
                            break;
                        }
                        case 2:
                        {
                            helpString = "Race mode. Don't Thrust before 'GO!' to avoid the start penalty.\n\nNote: Only 3-lap race records are saved to the Leaderboards.";
                            break;
                        }
                        case 3:
                        {
                            helpString = "Deathmatch mode.\n\nA pure fight to the death to see who can survive the longest.";
                            break;
                        }
                        case 4:
                        {
                            helpString = "A race to collect a set number of random powerup pods as they spawn around the level.";
                            break;
                        }
                    }
                }
            }            
#endregion
            else if (gameData.menuStack[gameData.menuStackDepth] == FrontEndGUI.Menu.GameOptionsMenu)
            {
                // Item 0 has no case here, so it falls through to the breadcrumb fallback.
                int item = gameData.menuItemHighlighted[(int)Menu.GameOptionsMenu];
                switch (item)
                {
                    case 1: // enemies
                    {
                        helpString = "Sets whether enemies are present on the map. Set to 'Off', 'All', or 'Turrets' to only have static turrets.";
                        break;
                    }
                    case 2: // weapons
                    {
                        helpString = "Sets whether weapons are enabled. This setting is ignored in Dogfight mode where weapons are required.";
                        break;
                    }
                    case 3: // pods
                    {
                        helpString = "Sets whether powerup pods are enabled. Some pods are unavailable in certain game modes.";
                        break;
                    }
                    case 4: // ship collisions
                    {
                        helpString = "Sets whether player ships collide with each other. Disabling this and weapons is great for pure racing.";
                        break;
                    }
                    case 5: // handicaps
                    {
                        helpString = "Sets player handicaps such as adding weight or spawn powerups. This is great for skill level balancing.";
                        break;
                    }
                }
            }
            else if (gameData.menuStack[gameData.menuStackDepth] == FrontEndGUI.Menu.PlayerSetupMenu)
            {
                // On views 720 pixels tall or less with more than two players, a shorter text
                // without the paragraph break and the final sentence is used, presumably to save
                // vertical space.
                if (theCamera.pixelHeight <= 720 && gameData.gameSetupFrontEnd.numPlayers > 2)
                {
                    helpString = "Changing ship also changes its Mission Base, swapping with an unowned base if needed. To make the ship easier to control, fixed Airbrake is applied in Novice (50%) & Normal (25%).";
                }
                else
                {
                    helpString = "Changing ship also changes its Mission Base, swapping with an unowned base if needed.\n\nTo make the ship easier to control, fixed Airbrake is applied in Novice (50%) & Normal (25%). Only Expert mode allows full speed.";
                }
            }
            else if (gameData.menuStack[gameData.menuStackDepth] == FrontEndGUI.Menu.PlayerHandicapMenu)
            {
                helpString = "Player Handicaps can help balance out the game for players of differing skill.\n\nNOTE: These auto-reset if a name is changed in Player Setup.";
            }
            else if (gameData.menuStack[gameData.menuStackDepth] == FrontEndGUI.Menu.UnlockFullGameMenu)
            {
                // A shared opening sentence ends mid-phrase. Each case below appends the rest, so
                // a highlighted index outside 0 to 2 leaves the sentence unfinished.
                helpString = "The full game is out now on Steam! It's also out on iOS (iPhone + iPad) and Android!\n\nSelect this to see the ";
                
                switch (gameData.menuItemHighlighted[(int)Menu.UnlockFullGameMenu])
                {
                    case 0: // Steam
                    {
                        // Whether srLogoBottomLeft is set decides whether item 0 points to the
                        // website or to the desktop store page.
                        if (srLogoBottomLeft != null)
                        {
                            helpString += "Super Grav website on www.gamemaker.example to find out more about the game!";
                        }
                        else
                        {
                            helpString += "PC, Mac + Linux/SteamOS (Steam Play) version of Super Grav on Steam.";
                        }
                        break;
                    }
                    case 1: // iOS
                    {
                        helpString += "iOS version of Super Grav on the App Store.";
                        break;
                    }
                    case 2: // Android
                    {
                        helpString += "Android version of Super Grav on Google Play.";
                        break;
                    }
                }
            }
        }

        // The fallback applies only when no menu-specific help was set, including while loading.
        if (helpString == null)
        {
            // The breadcrumb is shown only when the player-count menu sits at stack level 1 and a
            // deeper menu has been opened from it.
            if (gameData.menuStackDepth > 1 &&
                gameData.menuStack[1] == Menu.NumPlayersMenu)
            {
                // Each deeper stack level adds detail. Example: depth 6 with 2 players and
                // levelIndex 0 gives "2 Player <mode> | <prefix> 1". At depth 2 or 3 only "2
                // Player " is shown.
                helpString = gameData.gameSetupFrontEnd.numPlayers + " Player ";

                if (gameData.menuStackDepth > 3)
                {
                    if (gameData.gameSetupFrontEnd.numPlayers == 1)
                    {
                        // Game mode names come from separate single-player and multiplayer tables,
                        // both indexed by the gameMode value.
                        helpString += GameData.gameModeStringSinglePlayer[(int)gameData.gameSetupFrontEnd.gameMode];
                    }
                    else
                    {
                        helpString += GameData.gameModeStringMultiPlayer[(int)gameData.gameSetupFrontEnd.gameMode];
                    }

                    // This test and the inner test together add the level only when depth is
                    // greater than 5. Depths 4 and 5 stop after the mode name.
                    if (gameData.menuStackDepth > 4)
                    {
                        if (gameData.menuStackDepth > 5)
                        {
                            helpString += " | " + GameData.levelSetLevelPrefix[(int)gameData.gameSetupFrontEnd.levelSet];
                            helpString += " " + (1 + gameData.gameSetupFrontEnd.levelIndex);
                        }
                    }
                }
            }
        }

        // Any non-null string, including one built by the fallback, is laid out and positioned.
        // Otherwise the line is cleared.
        if (helpString != null)
        {
            Vector3 pos = helpText.transform.position;
            
            // Visible width is 2 × orthographicSize × aspect. The safe-area and overscan margins
            // are taken off each side, and then a further 50 pixels. Example: orthographicSize 360
            // at 16:9 gives a half-width of 640; with no margins the line width is 2 × 640 - 50 =
            // 1230.
            float lineWidth = 2 * (theCamera.orthographicSize * theCamera.aspect - gameData.safeAreaSize - gameData.overscanCompensation) - 50;
            // The wrap width must be set before SetText so that the new text is laid out and
            // measured against it.
            helpText.pixelLineWidth = (int)lineWidth;
            helpText.SetText(helpString);

            // numPixelsWide is measured by SetText above. Text more than 50 pixels narrower than
            // the line (under 1180 in the example) is placed at x 0, and wider text is shifted to
            // x 25.
            if (helpText.numPixelsWide < lineWidth - 50)
            {
                pos.x = 0;
            }
            else
            {
                pos.x = 25;
            }

            // The y position is the bottom of the view, taken in by the safe-area and overscan
            // margins and then raised by the text's depth below its origin, so descenders and
            // wrapped lines stay on screen. Example: orthographicSize 360 with no margins and 10
            // pixels below origin gives y = -370.
            pos.y = -(theCamera.orthographicSize - gameData.safeAreaSize - gameData.overscanCompensation) - helpText.numPixelsBelowOrigin;
            
            helpText.transform.position = pos;
        }
        else
        {
            // Passing null clears any earlier help when nothing applies.
            helpText.SetText(null);
        }
    }
}
