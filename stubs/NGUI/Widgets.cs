// Stand-in for NGUI's widgets: UIWidget, UISprite, UILabel, UISlider and the atlas sprite a UISprite shows.
using UnityEngine;

public class UIWidget : MonoBehaviour {
	// White at first and not clamped.
	public Color color = new Color(1f, 1f, 1f, 1f);

	public float alpha {
		get { return color.a; }
		set { color.a = value; }
	}
}

public class UISprite : UIWidget {
	public string spriteName;

	// Blank placeholder art: one fixed size for every sprite name.
	public UIAtlas.Sprite sprite { get { return UIAtlas.blank; } }
}

public class UILabel : UIWidget {
	public string text;
}

public class UISlider : MonoBehaviour {
	float val = 1f;

	public float sliderValue {
		get { return val; }
		set { val = System.Math.Clamp(value, 0f, 1f); }
	}
}

public class UIAtlas {
	public class Sprite {
		public Rect inner;
	}

	internal static readonly Sprite blank = new Sprite { inner = new Rect(0f, 0f, 64f, 64f) };
}
