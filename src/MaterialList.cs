using UnityEngine;

/// A list of materials.
/// Store a collection of materials on a prop so you can make it more different from other props.
internal class MaterialList : MonoBehaviour
{
    public Material[] list;
    /// <summary>
    /// -1 means nothing has been chosen yet.
    /// </summary>
    private int m_currentIndex = -1;
    public int CurrentIndex{
        get{ return m_currentIndex; }
        set{
            // Invalid indexes or a null list are silently ignored, and the previous choice stays.
            if(list != null && value < list.Length && value >= 0){
                m_currentIndex = value;
                MeshRenderer r = GetComponent<MeshRenderer>();
                if(r != null){
                    r.material = list[value];
                }
            }
        }
    }
}
