// Stand-in for the Unity UI package (UnityEngine.UI): src/ADS.cs only names its namespace.
namespace UnityEngine.UI { }
