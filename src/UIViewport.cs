using UnityEngine;

/// <summary>
/// Attaching this script to a camera object adjusts its viewport rectangle to be sized and positioned around the specified target object.
/// The camera's viewport will change with the visible area on the screen (the anchor widget), giving it the ability to be used for drawing background images, or combined with UICamera for
/// rendering things like buttons and other controls. The possibilities are endless.
/// </summary>

[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;

	/// <summary>
	/// Object that will be the size and position of the camera.
	/// </summary>

	public Transform topLeft, bottomRight;

	/// <summary>
	/// If fullSize is specified then the camera's viewport will adapt as the screen size changes.
	/// </summary>

	public float fullSize = 1f;

	Camera mCam;

	void Start () {
		mCam = camera;
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Screen y grows upward, so the bottom-right y gives the rect's bottom edge. On an
			// 800x600 screen with tl at (100,500) and br at (300,200), the rect is (0.125, 0.333,
			// 0.25, 0.5).
			Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height, (br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height );

			// Ortho size follows the viewport's height fraction, so with fullSize 1 a half-height
			// rect gets size 0.5.
			float orthographicSize = fullSize * rect.height;

			// The camera is written to only when a value actually changes.
			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != orthographicSize) mCam.orthographicSize = orthographicSize;
		}
	}
}
