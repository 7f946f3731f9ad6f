// Stand-in for the in-app purchase system's local store (SIS.DBManager): kept in memory, makes no purchases.
using UnityEngine;

namespace SIS;

public class DBManager : MonoBehaviour {
    Dictionary<string, int> funds = new(), playerData = new();
    public static DBManager GetInstance() => FindObjectOfType<DBManager>();
    public static void IncreaseFunds(string currency, int amount) {
        Dictionary<string, int> funds = GetInstance().funds;
        funds[currency] = funds.GetValueOrDefault(currency) + amount;
        Console.WriteLine(currency + ": " + funds[currency]);
    }
    public static PlayerValue GetPlayerData(string id) => new PlayerValue(GetInstance().playerData.GetValueOrDefault(id));
    public static void SetPlayerData(string id, int value) => GetInstance().playerData[id] = value;
}

public record PlayerValue(int AsInt);
