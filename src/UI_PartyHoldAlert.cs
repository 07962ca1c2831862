/*
 * Offers two ways to hold a party, each as a row copied from a hidden template. The first row is
 * labelled 100 and uses items 310 and 311, with an optional public toggle. The second is labelled
 * 500 and uses items 312 and 313. Each row shows the player's count of both items against 5, and
 * its hold button sends a create-room request to the server. LoadSelf makes one static instance
 * and OnInit builds the rows once. RefreshUI clears and rebuilds them, attaching click handlers to
 * the new copies. The header shows the player's diamond total.
 */
using GameServer_Player_Messages;
using UnityEngine;

public class UI_PartyHoldAlert : UIWindow
{
    private static UI_PartyHoldAlert _instance;
    private UILabel titleLabel;
    private UILabel CoinVal;

    private UIGrid mGrid;
    private GameObject YanObj;

    public UI_PartyHoldAlert()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy(true, true);
            _instance = null;
        }
    }

    public static UI_PartyHoldAlert GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_PartyHoldAlert LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_PartyHoldAlert>("Prefabs/UI/Party/UI_PartyHoldAlert.prefab", true, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        CoinVal = FindChildComponent<UILabel>("CoinVal");

        mGrid = FindChildComponent<UIGrid>("mGrid");
        YanObj = FindChild("YanObj");
        // The template is hidden; only its activated copies appear in the grid.
        YanObj.SetActive(false);

        RefreshUI();
    }

    public void RefreshUI()
    {
        titleLabel.text = TableManager.LangTable.GetLang(818);
        CoinVal.text = PropStatic.userInfo.GetDiamond();

        // Earlier rows are destroyed before rebuilding, so a second refresh does not double the
        // list.
        NGUITools.DestroyChildren(mGrid.transform);
        // Iteration 0 builds the 100 row and iteration 1 builds the 500 row.
        for (int i = 0; i < 2; i++)
        {
            GameObject cell = UnityEngine.Object.Instantiate(YanObj);
            cell.transform.SetParent(mGrid.gameObject.transform);
            cell.SetActive(true);
            // After SetParent the copy keeps its world transform, so its local scale and position
            // are reset before the grid repositions it.
            cell.transform.localScale = Vector3.one;
            cell.transform.localPosition = Vector3.zero;
            ShowNetImage icon = cell.GetComponent<ShowNetImage>();
            UILabel zuanLab = UnityUtil.FindChild(cell.transform, "zuanLab").GetComponent<UILabel>();
            UILabel ConditionsLab = UnityUtil.FindChild(cell.transform, "ConditionsLab").GetComponent<UILabel>();
            ShowNetImage itemIcon1 = UnityUtil.FindChild(cell.transform, "itemIcon1").GetComponent<ShowNetImage>();
            UILabel itemNumLab1 = UnityUtil.FindChild(cell.transform, "itemNumLab1").GetComponent<UILabel>();
            ShowNetImage itemIcon2 = UnityUtil.FindChild(cell.transform, "itemIcon2").GetComponent<ShowNetImage>();
            UILabel itemNumLab2 = UnityUtil.FindChild(cell.transform, "itemNumLab2").GetComponent<UILabel>();
            UISprite holdBtn = UnityUtil.FindChild(cell.transform, "holdBtn").GetComponent<UISprite>();
            UILabel holdLab = UnityUtil.FindChild(cell.transform, "holdLab").GetComponent<UILabel>();
            GameObject publicBanquet = UnityUtil.FindChild(cell.transform, "publicBanquet").gameObject;
            UISprite publicBqGou = UnityUtil.FindChild(cell.transform, "publicBqGou").GetComponent<UISprite>();
            UILabel qublicBqLab = UnityUtil.FindChild(cell.transform, "qublicBqLab").GetComponent<UILabel>();

            ConditionsLab.text = TableManager.LangTable.GetLang(819);
            holdLab.text = TableManager.LangTable.GetLang(820);

            // This local is captured by both of the first row's handlers, so the toggle and the
            // hold button share one value. Each rebuild starts it at true.
            bool Gou = true;

            if (i == 0)
            {
                zuanLab.text = "100";

                // The public toggle is shown only when GuildID is non-zero. Without a guild it
                // stays hidden, Gou stays true, and holding sends (0, 1).
                if (PropStatic.userInfo.GuildID == 0)
                {
                    publicBanquet.SetActive(false);
                }
                else
                {
                    publicBanquet.SetActive(true);
                }
                publicBqGou.enabled = Gou;

                ItemConfig itemInfo1 = TableManager.ItemTable.ItemDic[310];
                ItemConfig itemInfo2 = TableManager.ItemTable.ItemDic[311];

                // Item 310's icon goes to slot 1 and item 311's to slot 2, matching count 1 from
                // 310 and count 2 from 311, so each icon sits beside its own item's count.
                itemIcon1.StartCorTexture(itemInfo1.Icon);
                itemIcon2.StartCorTexture(itemInfo2.Icon);

                icon.StartCorTexture("Scene/Party/jiayan.png");

                int num1 = PropStatic.propItem.MyItemCountForId(itemInfo1.ID);
                int num2 = PropStatic.propItem.MyItemCountForId(itemInfo2.ID);

                qublicBqLab.text = TableManager.LangTable.GetLang(821);
                // A count of 5 or more uses the first color tag and anything less the second. For
                // example, 3 gives "[CE473AFF](3/5)" and 7 gives "[8ac52f](7/5)".
                itemNumLab1.text = (num1 >= 5) ? string.Format("[8ac52f]({0}/5)", num1) : string.Format("[CE473AFF]({0}/5)", num1);
                itemNumLab2.text = (num2 >= 5) ? string.Format("[8ac52f]({0}/5)", num2) : string.Format("[CE473AFF]({0}/5)", num2);

                AddMouseClickEvent(publicBanquet, delegate (object sender, System.EventArgs e)
                {
                    Gou = !Gou;
                    publicBqGou.enabled = Gou;
                });
                AddMouseClickEvent(holdBtn.gameObject, delegate (object sender, System.EventArgs e)
                {
                    if (Gou)
                    {
                        // A ticked toggle sends a first argument of 0 and an unticked one sends 1.
                        // The second argument 1 identifies this row's request.
                        AG_TcpManager.Singleton.SendPartyCreateRoom(0, 1);
                    }
                    else
                    {
                        AG_TcpManager.Singleton.SendPartyCreateRoom(1, 1);
                    }
                });
            }
            else
            {
                zuanLab.text = "500";
                // The second row never shows the public toggle.
                publicBanquet.SetActive(false);

                ItemConfig itemInfo1 = TableManager.ItemTable.ItemDic[312];
                ItemConfig itemInfo2 = TableManager.ItemTable.ItemDic[313];

                itemIcon1.StartCorTexture(itemInfo1.Icon);
                itemIcon2.StartCorTexture(itemInfo2.Icon);

                icon.StartCorTexture("Scene/Party/guanyan.png");

                int num1 = PropStatic.propItem.MyItemCountForId(itemInfo1.ID);
                int num2 = PropStatic.propItem.MyItemCountForId(itemInfo2.ID);

                itemNumLab1.text = num1 >= 5 ? string.Format("[8ac52f]({0}/5)", num1) : string.Format("[CE473AFF]({0}/5)", num1);
                itemNumLab2.text = num2 >= 5 ? string.Format("[8ac52f]({0}/5)", num2) : string.Format("[CE473AFF]({0}/5)", num2);

                AddMouseClickEvent(holdBtn.gameObject, delegate (object sender, System.EventArgs e)
                {
                    // The second row always sends (0, 2).
                    AG_TcpManager.Singleton.SendPartyCreateRoom(0, 2);
                });
            }
        }
        // Reposition runs once, after both rows exist.
        mGrid.Reposition(); 
    }



    public override void AttachEvent()
    {
        AddChildMouseClickEvent("closeBtn", OnBackBtn);
    }

    public void OnBackBtn(object sender, System.EventArgs e)
    {
        Cleanup();
    }
}
