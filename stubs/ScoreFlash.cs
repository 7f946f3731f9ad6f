// Stand-in for the ScoreFlash on-screen message plug-in: writes the message out instead of drawing it.
public static class ScoreFlash {
    public static void Push(string message) => Console.WriteLine("Flash: " + message);
}
