/*
 * On wake, tints the background of any attached camera with the global board color.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class BackCamera : MonoBehaviour
{
	private void Awake()
	{
		Camera cam = GetComponent<Camera>();
		if (cam != null) {
			cam.backgroundColor = Global.Instance.GetBoardColor();
		}
	}
}
