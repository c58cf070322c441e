// Stand-in for the NGUI widgets, a renderer: a label holds its text and draws nothing.
using UnityEngine;

public class UIWidget : MonoBehaviour {}

public class UILabel : UIWidget { public string text; }
