using UnityEngine;

/// <summary>
/// On the road objects Rectangle001 and Rectangle003: moves the texture offset by scrollSpeed a
/// second, so the road seems to pass. A drill site sets scrollSpeed to 0 to stand it still.
/// </summary>
public class repeattex : MonoBehaviour
{
	public float scrollSpeed;

	void Update(){
		Renderer r = GetComponent<Renderer>();
		Vector2 offset = r.material.mainTextureOffset;
		offset.y += scrollSpeed * Time.deltaTime;
		r.material.mainTextureOffset = offset;
	}
}
