// Stand-in for NGUI, the asset-store UI kit that the screens are built with: the widgets and
// members the game's scripts call. Nothing is drawn or laid out here.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
	public int width;
	public int height;
	public float fillAmount = 1f;
	public Vector4 color = Vector4.one;

	// Sizes the widget to its sprite in the atlas; there is no atlas here.
	public void MakePixelPerfect() { }
}

public class UIPanel : MonoBehaviour
{
	public float width;
}

public class UIScrollView : MonoBehaviour
{
	// Moves the scrolled content back to its start; nothing is scrolled here.
	public void ResetPosition() { }
}

public class UIGrid : MonoBehaviour
{
	// Lays the children out in cells; nothing is laid out here.
	public void Reposition() { }
}

public class UICenterOnChild : MonoBehaviour
{
	public delegate void OnCenterCallback(GameObject centeredObject);

	public OnCenterCallback onCenter;

	/// <summary>Centres on the nearest child when it starts; nothing is laid out, so the first active one.</summary>
	void Start()
	{
		foreach (Transform child in transform) {
			if (child.gameObject.activeSelf) {
				CenterOn(child);
				return;
			}
		}
	}

	/// <summary>Centres the child, as the player's swipe does, and tells onCenter.</summary>
	public void CenterOn(Transform target)
	{
		if (onCenter != null) onCenter(target.gameObject);
	}
}

public class UITweener : MonoBehaviour
{
	public enum Style { Once, Loop, PingPong }

	public float duration = 1f;
	public Style style;

	public void PlayForward() { enabled = true; }
}

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;
}
