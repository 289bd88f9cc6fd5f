using System;
using System.IO;
using System.Linq;

/// <summary>
/// Starts the game as the player would, then reads one player action a line from standard input
/// and prints what the screen shows after each. Actions: tap COLUMN [ROW], press BUTTON,
/// wait SECONDS, background, foreground, restart (close and reopen the app), quit; and for the
/// ad stand-in: ads fail / ads ok (ad loads fail or succeed from now on). Env: GAME_COUNTRY,
/// GAME_ONLINE_ONLY=1, GAME_PING_HOST, GAME_LOG=debug (print debug log lines, e.g. DebugTracker's),
/// GAME_SAFE_AREA=x,y,w,h (the safe area the screen reports, in pixels of its 1080x1920).
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        var prefsPath = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "game-prefs.json");
        var country = Environment.GetEnvironmentVariable("GAME_COUNTRY") ?? "US";
        var onlineOnly = Environment.GetEnvironmentVariable("GAME_ONLINE_ONLY") == "1";
        var pingHost = Environment.GetEnvironmentVariable("GAME_PING_HOST");
        var area = Environment.GetEnvironmentVariable("GAME_SAFE_AREA")?.Split(',').Select(v => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        UnityEngine.Rect? safeArea = area == null ? null : new UnityEngine.Rect(area[0], area[1], area[2], area[3]);
        if (Environment.GetEnvironmentVariable("GAME_LOG") == "debug") DesperateDevs.Logging.fabl.level = DesperateDevs.Logging.LogLevel.Debug;
        var host = new GameHost();
        host.Start(prefsPath, country, onlineOnly, pingHost, safeArea);
        Console.WriteLine(host.Screen());

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#")) continue;
            Console.WriteLine("> " + line.Trim());
            switch (words[0])
            {
                case "tap":
                    host.Tap(int.Parse(words[1]), words.Length > 2 ? int.Parse(words[2]) : -1);
                    break;
                case "press":
                    if (!host.Press(words[1])) Console.WriteLine("(no button " + words[1] + " showing)");
                    break;
                case "wait":
                    host.Wait(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture));
                    break;
                case "background":
                    host.Background();
                    break;
                case "foreground":
                    host.Foreground();
                    break;
                case "restart":
                    host.Start(prefsPath, country, onlineOnly, pingHost, safeArea);
                    break;
                case "ads":
                    GoogleMobileAds.Api.MobileAds.failLoads = words[1] == "fail";
                    break;
                case "quit":
                    return;
                default:
                    Console.WriteLine("(unknown action)");
                    continue;
            }
            Console.WriteLine(host.Screen());
        }
    }
}
