using System;

public class GameData
{
    public enum GameMode
    {
        Mission,
        VersusMission,
        Race,
        Deathmatch,
        PodCollection
    }

    public enum LevelSet
    {
        Mission,
        Race
    }

    public class GameSetup
    {
        public int numPlayers = 1;
        public GameMode gameMode;
        public LevelSet levelSet;
        public int levelIndex;
    }

    public class Player
    {
        public InputManager.InputType inputType;
    }

    // One for each player the player-count menu offers, 1 to 4.
    public static Player[] players = { new Player(), new Player(), new Player(), new Player() };

    // These are indexed by LevelSet and GameMode. Single player racing is a time trial.
    public static String[] levelSetLevelPrefix = { "Mission", "Race" };
    public static String[] gameModeStringSinglePlayer = { "Mission", "Versus Mission", "Time Trial", "Deathmatch", "Pod Collection" };
    public static String[] gameModeStringMultiPlayer = { "Co-op Mission", "Versus Mission", "Race", "Deathmatch", "Pod Collection" };

    // A slot for each menu number, so a menu's highlight is menuItemHighlighted[(int)menu]. A menu is on
    // the stack at most once, so the stack needs no more slots than that.
    public FrontEndGUI.Menu[] menuStack = new FrontEndGUI.Menu[(int)FrontEndGUI.Menu.UnlockFullGameMenu + 1];
    public int menuStackDepth;
    public int[] menuItemHighlighted = new int[(int)FrontEndGUI.Menu.UnlockFullGameMenu + 1];
    public GameSetup gameSetupFrontEnd = new GameSetup();

    // This is the demo build, which has no online leaderboards or achievements.
    public readonly bool achievementsAndLeaderboardsAreSupported = false;
    public bool oneRecordEntryPerGamerTag;
    public bool anyPlayerPostsOnlineRecord;
    public bool showLeaderboard;
    public bool showOverallLeaderboard;
    public float safeAreaSize = 20;
    public float overscanCompensation;

    public bool APlayerIsSignedIn()
    {
        return SignInService.playerSignedIn;
    }
}
