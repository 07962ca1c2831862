/*
 * Holds an inspector-set integer, float and flag on a GameObject.
 */
using UnityEngine;

public class ParamData : MonoBehaviour
{
    public int m_initParam;
    public float m_floatParam;
    public bool m_isHaveOpenAndCloseWinSound;
}
