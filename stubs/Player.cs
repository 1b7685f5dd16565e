// Stand-in of the Unity player: starts the title scene; each input line is a click.
using System;
using UnityEngine;

if (args.Length == 3) {
    Application.platform = Enum.Parse<RuntimePlatform>(args[0]);
    Screen.width = int.Parse(args[1]);
    Screen.height = int.Parse(args[2]);
}
SystemInit systemInit = TitleScene.Load();
systemInit.gameObject.SendMessage("Start");
string line;
while ((line = Console.ReadLine()) != null) {
    string[] words = line.Split(' ', 2);
    if (words[0] == "type") {
        systemInit.nameInput.text = words.Length > 1 ? words[1] : "";
    }
    else {
        systemInit.gameObject.SendMessage(words[0], words.Length > 1 ? int.Parse(words[1]) : null);
    }
}
