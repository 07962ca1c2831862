/*
 * Rocks a visible object by adding a sine-shaped step to its X Euler angle each frame. The period
 * and amplitude are randomized once per instance so copies sway out of step, and the visibility
 * callbacks skip the work while the object is offscreen.
 */
using UnityEngine;

public class AniMationtree : MonoBehaviour {

    private float TimeRange = 0;
    private float ZoomRange = 0;
    private bool Show = false;

    void Awake()
    {
        Show = false;
        // TimeRange lands in [2.5, 3.5] and ZoomRange in [1, 3].
        TimeRange = 3 + UnityEngine.Random.Range(-0.5f, 0.5f);
        ZoomRange = 2 + UnityEngine.Random.Range(-1f, 1f);
    }

    void OnBecameInvisible()
    {
        Show = false;
    }

    void OnBecameVisible()
    {
        Show = true;
    }


	// Update is called once per frame
	void Update ()
    {
        if (!Show)
            return;
        float fDis = Mathf.Sin(TimeWrap.time * TimeRange * 0.4f) * ZoomRange * 0.02f;
        this.gameObject.transform.eulerAngles = new Vector3(this.gameObject.transform.eulerAngles.x + fDis * 0.4f, this.gameObject.transform.eulerAngles.y, this.gameObject.transform.eulerAngles.z);
    }
}
