// Stand-in for 2D Toolkit's button (tk2dButton), which can't be had here. Press stands for the
// player's tap: it sends the message named by the scene to the scene's target object.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject target;
	public string message;

	/// <summary>Does nothing while the button is disabled.</summary>
	public void Press()
	{
		if (enabled) target.SendMessage(message);
	}
}
