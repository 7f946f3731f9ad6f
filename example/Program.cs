// Plays the engine: builds the scene, then runs a frame per input line.
using UnityEngine;

new GameObject().AddComponent<TouchController>();
new GameObject().AddComponent<SIS.DBManager>();
Ads ads = new GameObject().AddComponent<Ads>();
MonoBehaviour.RunFrame();
string line;
while ((line = Console.ReadLine()) != null) {
    if (line == "ad") {
        ads.ShowRewardedAd();
    } else if (line.StartsWith("kills ")) {
        SIS.DBManager.SetPlayerData("level", int.Parse(line[6..]));
    } else if (line == "RateUs" || line == "Backslash") {
        Input.pressed.Add(line);
    } else {
        ads.LoadScene(line);
    }
    MonoBehaviour.RunFrame();
}
