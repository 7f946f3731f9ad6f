// Stand-in for the Unity Ads service (UnityEngine.Advertisements): shows no video; whether one is ready and how it ends are settings.
namespace UnityEngine.Advertisements;

public enum ShowResult { Failed, Skipped, Finished }

public class ShowOptions {
    public bool pause;
    public Action<ShowResult> resultCallback;
}

public static class Advertisement {
    public static bool ready = true;
    public static ShowResult result = ShowResult.Finished;
    public static bool isReady() => ready;
    public static void Show(string zoneId, ShowOptions options) {
        Console.WriteLine("Ad " + zoneId + " plays, paused: " + options.pause);
        options.resultCallback(result);
    }
}
