// Stand-in for Unity's UI package (UnityEngine.UI): the Image's colour, with nothing drawn.
namespace UnityEngine.UI {

	public class Image : MonoBehaviour {
		public Color color = new Color(1, 1, 1, 1);
	}
}
