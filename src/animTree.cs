/*
 * Fades in three materials of the tree's first MeshRenderer one after another. Each frame while
 * Enable is true, the alpha of materials 1, 2 and 3 rises by 0.005 in turn, taking roughly 200
 * frames each. Switching Enable from false to true resets all three to transparent.
 */
using UnityEngine;

public class animTree : MonoBehaviour {
	public GameObject tree;
	public bool Enable=false;
	private bool _prevEnable;
	private MeshRenderer[] render;
	private Color c1,c2,c3;
    // Use this for initialization
    void Start () {
	
	}

    private void Awake()
    {
    }

    private void OnEnable()
    {
        // Begin indexes materials 1 to 3 of the first renderer, so the tree needs a MeshRenderer
        // with at least four materials.
        render = tree.GetComponents<MeshRenderer>();
        Begin();
        _prevEnable = Enable;
    }

    void Begin()
	{
        c1 = render[0].materials[1].color;
        c2 = render[0].materials[2].color;
        c3 = render[0].materials[3].color;
        c1.a = 0;
        c2.a = 0;
        c3.a = 0;
        setColor();
	}
	
	// Update is called once per frame
	void Update () {
        if (_prevEnable != Enable)
        {
            _prevEnable = Enable;
            if (Enable)
            {
                Begin();
            }
        }
		if(Enable){
            setColor();
            if(c1.a<1.0f)
                c1.a += 0.005f;
            else if (c2.a < 1.0f)
                c2.a += 0.005f;
            else if (c3.a<1.0f)
                c3.a += 0.005f;
		}
	}
	void setColor()
	{
        render[0].materials[1].color = c1;
        render[0].materials[2].color = c2;
        render[0].materials[3].color = c3;
	}
}
