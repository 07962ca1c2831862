/*
 * Checks window lifecycles through UIManager. A loaded UISettingKeFu sits under the main layer
 * root and is registered, and its close button clears the instance, its root and the registration.
 * A second UI_Rule shown on the same layer destroys the first. Handlers that a window added stop
 * firing after Cleanup. Each test first calls MakeScene, so the tests share one scene.
 */
using UnityEngine;
using Xunit;

public class UIWindowTests
{
    /// <summary>
    /// The first scene's objects that UIManager and the click sound look up.
    /// </summary>
    static void MakeScene()
    {
        // The scene is built only while no MainGame exists, so later tests reuse it rather than
        // building it again.
        if (MainGame.Singleton == null)
            GameRun.NewScene();
    }

    [Fact]
    public void ClickOnCloseButtonClosesTheWindow()
    {
        MakeScene();
        UISettingKeFu win = UISettingKeFu.LoadSelf();
        GameObject root = win.WindowRoot;
        Assert.Same(UIManager.Singleton.GetLayerRoot(UIManager.LayerID.main), root.transform.parent);
        Assert.Same(win, UIManager.Singleton.GetUIWithoutLoad<UISettingKeFu>());

        // DontRequireReceiver keeps SendMessage quiet when nothing handles OnClick, so a missing
        // handler shows up in the asserts below instead.
        win.FindChild("closeBtn").SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);

        Assert.Null(UISettingKeFu.GetInstance());
        Assert.Null(win.WindowRoot);
        Assert.Null(UIManager.Singleton.GetUIWithoutLoad<UISettingKeFu>());
    }

    [Fact]
    public void ShownLevel2WindowDestroysTheOtherOnTheSameLayer()
    {
        MakeScene();
        UI_Rule first = UIManager.Singleton.LoadUI<UI_Rule>("Prefabs/UI/UI_Rule.prefab");
        first.ShowWindow();
        UI_Rule second = UIManager.Singleton.LoadUI<UI_Rule>("Prefabs/UI/UI_Rule.prefab");
        second.ShowWindow();

        Assert.Null(first.WindowRoot);
        Assert.True(second.IsVisiable());
        second.Destroy();
    }

    [Fact]
    public void DestroyedWindowNoLongerReceivesReplies()
    {
        MakeScene();
        int calls = 0;
        UISettingKeFu win = UISettingKeFu.LoadSelf();
        PropertyNotifyManager.OnPropertyChanged handler = delegate { calls++; };
        win.AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, handler);
        // Added twice on purpose: the final count of 1 expects one call for the first notification
        // despite the duplicate, and none after Cleanup.
        win.AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, handler);
        PropertyNotifyManager.Singleton.NotifyChange((int)PropertyNotifyManager.RecevierType.UI, 0, null, null);
        UISettingKeFu.Cleanup();
        PropertyNotifyManager.Singleton.NotifyChange((int)PropertyNotifyManager.RecevierType.UI, 0, null, null);

        Assert.Equal(1, calls);
    }
}
