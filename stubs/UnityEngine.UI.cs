// Stand-in for Unity's UI library (UnityEngine.UI), which can't be had here: a Text only keeps its
// string.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}
}
