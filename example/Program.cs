// Plays the engine's part for one frame: makes the front end, the camera of a 1920x1080 screen and the
// help text that a scene would hold, opens the menu named on the command line with the named item
// highlighted, calls Update once, and prints the help text and its position.
using System;
using UnityEngine;

if (args.Length < 2)
{
    Console.WriteLine("Usage: dotnet run --project example -- <menu> <item> [game controllers connected]");
    return 1;
}

FrontEndGUI frontEnd = new FrontEndGUI();
frontEnd.theCamera = new Camera { orthographicSize = 540, aspect = 16f / 9, pixelHeight = 1080 };
frontEnd.helpText = new BitmapFontText();

FrontEndGUI.Menu menu = Enum.Parse<FrontEndGUI.Menu>(args[0]);
frontEnd.gameData.menuStackDepth = 1;
frontEnd.gameData.menuStack[1] = menu;
frontEnd.gameData.menuItemHighlighted[(int)menu] = int.Parse(args[1]);

if (args.Length > 2)
{
    frontEnd.inputManager.numGamepadsConnected = int.Parse(args[2]);
}

frontEnd.Update();

if (frontEnd.helpText.text == null)
{
    Console.WriteLine("No help to show for this item.");
}
else
{
    Console.WriteLine(frontEnd.helpText.text);
    Console.WriteLine("Position: x " + frontEnd.helpText.transform.position.x + ", y " + frontEnd.helpText.transform.position.y);
}

return 0;
