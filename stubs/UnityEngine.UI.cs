// Stand-in for Unity's UI components (namespace UnityEngine.UI): what the scripts read and set on them,
// drawn nowhere.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
	}

	public class InputField : Behaviour
	{
		/// <summary>What the player typed.</summary>
		public string text = "";
	}
}
