// The host's part of the game, what Unity does and no more: start the server stand-in on 127.0.0.1, point the
// Unity stand-in at 002_App/Resources and a data folder, create the scene-0 object and run the player loop
// until Application.Quit or Ctrl-C.
//   dotnet run --project example                      the game, from AppEntry
//   dotnet run --project example -- ui-test <UI_Tag>  the UI test harness (UI_TestControl) on that screen
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

static class Program
{
    static int Main(string[] args)
    {
        // A mistyped screen name is told before anything starts.
        object tag = null;
        if (args.Length > 1 && args[0] == "ui-test" && !(Enum.TryParse(typeof(Fish2.UI.Common.Elements.Tags.UI_Tag), args[1], out tag)
            && Enum.IsDefined(typeof(Fish2.UI.Common.Elements.Tags.UI_Tag), tag)))
        {
            Console.Error.WriteLine("example: no UI_Tag named " + args[1]);
            Console.Error.WriteLine("usage: dotnet run --project example [-- ui-test <UI_Tag>]");
            return 2;
        }
        string root = AppContext.BaseDirectory;
        while (root != null && !Directory.Exists(Path.Combine(root, "002_App")))
            root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
        if (root == null) { Console.Error.WriteLine("002_App not found above " + AppContext.BaseDirectory); return 1; }

        var server = GameServerStandIn.GameServerStandIn.Start(new GameServerStandIn.ServerOptions());
        try
        {
            PlayerLoopHost.Configure(Path.Combine(root, "002_App", "Resources"), Path.Combine(Path.GetTempPath(), "game-example-data"));
            var scene = new GameObject(args.Length > 0 && args[0] == "ui-test" ? "UI_TestControl" : "AppEntry");
            if (args.Length > 0 && args[0] == "ui-test")
            {
                // Serialized fields as a scene holds them: the initial data built from the server's configs, the screen.
                scene.SetActive(false);
                // The Unity project's folder is the editor's working folder: UI_TestFakeServer reads its recordings
                // (Assets/UI/UI_Tests/changes/...) relative to it.
                Directory.SetCurrentDirectory(Path.Combine(root, "002_App"));
                var control = scene.AddComponent<UI.Tests.UI_TestControl>();
                var configs = GameServerStandIn.GameData.LoadConfigs(new GameServerStandIn.ServerOptions().ConfigDir);
                SetField(control, "initialData", GameServerStandIn.GameData.ConfigInitialData(configs));
                // The recorded player data: each section of the server's starting player, at time 0.
                var pdata = PData.PData.Parser.ParseFrom(configs[(uint)ConfigInitialData.InitialDataID.Pdata]);
                foreach (var field in PData.PData.Descriptor.Fields.InDeclarationOrder())
                    if (field.Accessor.GetValue(pdata) is Google.Protobuf.IMessage section)
                        control.UpdatePdataChanges(field.PropertyName, 0, Google.Protobuf.MessageExtensions.ToByteArray(section));
                if (args.Length > 1)
                    SetField(control, "startScreen", tag);
                scene.SetActive(true);
            }
            else
            {
                scene.AddComponent<App.AppEntry>();
                AppStateSwitcher.Instance.onLoaded += state => Console.WriteLine("[example] state loaded: " + state.GetType().Name);
            }
            PlayerLoopHost.Run();
        }
        finally { server.Stop(); }
        return 0;
    }

    static void SetField(object target, string name, object value)
    {
        target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
    }
}
