// Stand-in for 2D Toolkit's tk2dTextMesh: a text label component; it keeps its text (nothing is drawn).
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	string _text = "";

	public string text
	{
		get { return _text; }
		set { _text = value; }
	}
}
