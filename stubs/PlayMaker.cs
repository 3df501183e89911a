// Stand-in for the PlayMaker plug-in: the scripts only import its namespace.
namespace HutongGames.PlayMaker {
	internal static class NamespaceMarker { }
}
