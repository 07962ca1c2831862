/*
 * Runs a coroutine on the given object, adding this empty helper component if it is missing, so
 * the routine stops when that object is destroyed or deactivated. If adding the component fails,
 * MainGame.Singleton runs the routine instead.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class DelegateCoroutine : MonoBehaviour
{

    public static Coroutine CallStartCoroutine(GameObject obj, IEnumerator routine)
    {

        DelegateCoroutine delegateCoroutine = obj.GetComponent<DelegateCoroutine>();
        if (delegateCoroutine == null)
        {
            delegateCoroutine = obj.AddComponent<DelegateCoroutine>();
        }

        if (delegateCoroutine == null)
            return MainGame.Singleton.StartCoroutine(routine);

        return delegateCoroutine.StartCoroutine(routine);
    }
}
