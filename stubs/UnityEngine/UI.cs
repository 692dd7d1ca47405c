// Stand-in for the Unity engine: Money_ADDS, SEASON_OPEN and moneys import UnityEngine.UI and call
// nothing of it.
namespace UnityEngine.UI { }
