/*
 * Holds test routines for a MonoBehaviour; Start runs RandomTest, which fills a list with 0 to 9,
 * shuffles it in place and logs each value. Other routines load a sprite from a streaming-assets
 * AssetBundle into a child Image, call a static Java method through AndroidJavaClass, and look up
 * a static member by reflection.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.IO;

public class TestLoad : MonoBehaviour {
    private Debugger debugger = new Debugger("test",Color.yellow,Color.green);

    
    void MoveNextTest()
    {
        

    }


    public void RandomShuffle(List<int> list)
    {
        // Fisher–Yates: Random.Range's int max is exclusive, so j lies in 0..i-1 and slot i-1
        // swaps with itself or an earlier slot; with Count 3, i=3 picks j from 0..2 for index 2,
        // then i=2 picks from 0..1.
        for (int i = list.Count; i > 0; --i)
        {
            int j = Random.Range(0, i);
            int temp = list[i - 1];
            list[i - 1] = list[j];
            list[j] = temp;
        }
    }

    public void RandomTest()
    {
        List<int> list = new List<int>(10);
        for (int i = 0; i < 10;++i)
        {
            list.Add(i);
        }
        RandomShuffle(list);
        foreach(var p in list)
        {
            Debug.Log(p);
        }
    }

    void DebugerrTest()
    {
    
    }
    
    void LoadImageTest()
    {
        string ab_path = Application.streamingAssetsPath + "/childboy/0.ab";
        AssetBundle bundle = AssetBundle.LoadFromFile(ab_path);
        string[] names = bundle.GetAllAssetNames();
        foreach (var name in names)
        {
            Debug.Log("this assetbundle " + bundle.name + "contain asset with name: " + name);
        }

        // Loads by full asset path, the same form as the names logged above.
        Sprite sprite = bundle.LoadAsset<Sprite>("assets/extend/childboy/0.png");
        Image image = transform.Find("first").GetComponent<Image>();
        image.sprite = sprite;
    }

    void AssginObject(string o)
    {
        File.OpenRead(null);
        MemoryStream ms = new MemoryStream();
        
    }
    
    void SDKTest()
    {
        AndroidJavaClass androidjavaClass = new AndroidJavaClass("com.melrarex.login");
        int o = androidjavaClass.CallStatic<int>("function", "1", "2");
    }

    void HookTest()
    {
        System.Type type = System.Type.GetType("ReplaceClass");
        System.Reflection.FieldInfo f = type.GetField("Damn", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.GetField);
        Debug.Log(f);

    }


    void Start ()
    {
        RandomTest();
    }
    
	void Update ()
    {

    }
}

public class ReplaceClass
{
    public static void Damn()
    {
        Debug.Log("damn");
    }
}
