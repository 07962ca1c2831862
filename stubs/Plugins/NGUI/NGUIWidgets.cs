// Stand-in for NGUI's widgets: UIRect, UIWidget, UILabel, UISprite, UITexture, UIAtlas, UIPanel, UIRoot.
// Nothing is drawn. A widget keeps what the code gives it: a label its text, a sprite its sprite name
// and atlas, colour/alpha, depth, size and anchors. The Player's text screen reads these values.
// The state NGUI serializes (a label's text...) is kept in [SerializeField] fields, so clones keep it.
using System.Collections.Generic;
using UnityEngine;

/// <summary>Base of widgets and panels: alpha and the four anchors.</summary>
public abstract class UIRect : MonoBehaviour
{
    public class AnchorPoint
    {
        public Transform target;
        public float relative;
        public int absolute;
    }

    public AnchorPoint leftAnchor = new AnchorPoint();
    public AnchorPoint rightAnchor = new AnchorPoint();
    public AnchorPoint bottomAnchor = new AnchorPoint();
    public AnchorPoint topAnchor = new AnchorPoint();

    public abstract float alpha { get; set; }

    public void SetAnchor(GameObject go) { SetAnchor(go != null ? go.transform : null); }

    public void SetAnchor(Transform t)
    {
        leftAnchor.target = t; rightAnchor.target = t; bottomAnchor.target = t; topAnchor.target = t;
    }

    /// <summary>Anchors are not laid out (nothing is drawn); the values stay as set.</summary>
    public void ResetAndUpdateAnchors() { }
}

public class UIWidget : UIRect
{
    public Color color = Color.white;
    public int depth;
    public int width = 100;
    public int height = 100;

    public override float alpha
    {
        get { return color.a; }
        set { Color c = color; c.a = value; color = c; }
    }

    public virtual void MakePixelPerfect() { }
}

public class UILabel : UIWidget
{
    [SerializeField] string mText = "";
    public int fontSize = 16;
    public Color effectColor = Color.black;

    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; }
    }
}

public class UISprite : UIWidget
{
    public string spriteName;
    public UIAtlas atlas;
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
}

/// <summary>An atlas keeps the names of its sprites (empty for the placeholder art).</summary>
public class UIAtlas : MonoBehaviour
{
    public List<string> spriteNames = new List<string>();
}

public class UIPanel : UIRect
{
    [SerializeField] float mAlpha = 1f;
    public int depth;
    public Vector2 clipOffset;

    public override float alpha
    {
        get { return mAlpha; }
        set { mAlpha = value; }
    }
}

/// <summary>The root keeps the design size that UIManager reads.</summary>
public class UIRoot : MonoBehaviour
{
    public int manualWidth = 1280;
    public int manualHeight = 720;
}
