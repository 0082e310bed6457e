// Stand-in for Unity's UI Text: a component that holds its text and colour.
namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
		public Color color = new Color (0.196f, 0.196f, 0.196f, 1f);
	}
}
