// Stand-in for the PlayMaker add-on: MainMenuScriptNew names its actions namespace in a using and calls
// nothing of it, so the namespace alone is declared here.
namespace HutongGames.PlayMaker.Actions
{
}
