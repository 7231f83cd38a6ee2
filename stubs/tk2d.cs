// Stand-in for 2D Toolkit (tk2d): the sprite, text mesh and button components that src/ uses,
// holding their values with nothing drawn.
using UnityEngine;

public class tk2dSprite : MonoBehaviour {
	public int spriteId;
	public Color color = new Color(1, 1, 1, 1);
}

public class tk2dTextMesh : MonoBehaviour {
	public string text = "";
}

public class tk2dButton : MonoBehaviour { }
