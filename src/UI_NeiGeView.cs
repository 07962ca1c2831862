/*
 * Shows one cabinet event: a draggable background, the chairman, a description and a grid of 30
 * seat cells cloned from a hidden template. LoadSelf loads the prefab once, stores the event id
 * and calls RefreshUI. RefreshUI reads the event's config and the shared cabinetGetEvent, then
 * builds the cells. Each SendItem cell reads eventID and cabinetGetEvent back through the static
 * _instance, so both must be set before CreatSendTableView runs. Dragging any background or cell
 * moves textureObj vertically within a clamped range.
 */
using System;
using UnityEngine;

public class UI_NeiGeView : UIWindow
{
    /// <summary>
    /// Config row for the current event, replaced in RefreshUI; OnRewardBtn reads its RewardId.
    /// </summary>
    private CabinetConfig cabinetConf = new CabinetConfig ();
 
    /// <summary>
    /// Snapshot of PropStatic.propStage.cabinetGetEvent taken in RefreshUI; SendItem cells read its
    /// Participant list through _instance.
    /// </summary>
    public CabinetGetEventData cabinetGetEvent=new CabinetGetEventData();

    /// <summary>
    /// Event id from the last LoadSelf; SendItem uses it to look up CabinetEventDic and to open the
    /// send alert for that event.
    /// </summary>
    public ushort eventID;

	#region MemberVariables
	/// <summary>
	/// Single open instance; LoadSelf reuses it, and Cleanup or OnDestroy clear it, so the next
	/// LoadSelf loads the prefab again.
	/// </summary>
	private static UI_NeiGeView _instance;
	private UILabel naviLab;
	private UnityEngine.GameObject textureObj;
	private UnityEngine.GameObject sendItemObj;
	private UITexture BgTexture;
	private UITexture BgTexture1;
	private UIGrid mGrid;
	private ShowNetImage UserPic;
	private ShowNetImage UserHead;
	private UILabel talkLab;
	private UILabel teamLab;
	private UILabel tnameLab;
	private UILabel rewardbtnLab;
	#endregion
	
	public UI_NeiGeView()
	{
		WindowLayer = UIManager.LayerID.main;
	}
	
	public static void Cleanup()
	{
		if (_instance != null) {
			_instance.Destroy (true, true);
            _instance = null;
		}
	}
	
	public static UI_NeiGeView GetInstance()
	{
		return _instance;
	}
	
	public override void OnDestroy ()
	{
		base.OnDestroy ();
		_instance = null;
	}
    /// <summary>
    /// A call made while the window is open keeps the same instance but rebuilds all content for
    /// the new eventId. eventID is set before RefreshUI because the cells built there read it.
    /// </summary>
    public static UI_NeiGeView LoadSelf(ushort eventId)
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_NeiGeView> ("Prefabs/UI/NeiGeHanLin/UI_NeiGeView.prefab", true, false);
        }
        _instance.eventID = eventId;
        _instance.RefreshUI(eventId);
        return _instance;
    }
    public override void OnInit()
    {
        naviLab = this.FindChildComponent<UILabel>("naviLab");
        mGrid = this.FindChildComponent<UIGrid>("mGrid");
        sendItemObj = this.FindChild("sendItemObj");
        // The template row stays hidden; each clone is activated in SendItem.InitSendItem.
        sendItemObj.SetActive(false);
        UserPic = this.FindChildComponent<ShowNetImage>("UserPic");
        UserHead = this.FindChildComponent<ShowNetImage>("UserHead");
        talkLab = this.FindChildComponent<UILabel>("talkLab");
        teamLab = this.FindChildComponent<UILabel>("teamLab");
        tnameLab = this.FindChildComponent<UILabel>("tnameLab");
        rewardbtnLab = this.FindChildComponent<UILabel>("rewardbtnLab");
        textureObj = this.FindChild("textureObj");
        BgTexture = this.FindChildComponent<UITexture>("BgTexture");
        BgTexture1 = this.FindChildComponent<UITexture>("BgTexture1");
        // The drag clamp in OnChangJing uses this height, so with 4800 the upper bound for
        // textureObj's y is 4745.
        BgTexture1.height = 4800;
        BgTexture1.gameObject.transform.localPosition = new Vector3(0,-2962,0);
    }
    public void RefreshUI(ushort eventId)
    {
        naviLab.text = TableManager.LangTable.GetLang (660);
        rewardbtnLab.text = TableManager.LangTable.GetLang (670);
        // eventId must be a key of cabinetDic.
        cabinetConf = TableManager.CabinetTable.cabinetDic [eventId];
        // Assigned before CreatSendTableView because every cell reads its participants from this
        // field.
        cabinetGetEvent = PropStatic.propStage.cabinetGetEvent;
        CreatSendTableView ();

        talkLab.text = TableManager.LangTable.GetLang (cabinetConf.CabinetDes);
        // A ServerID of 0 takes the fallback branch: lang text 75018 and an empty name.
        if (cabinetGetEvent.Chairman.ServerID != 0) {
            teamLab.text = cabinetGetEvent.Chairman.ServerName;
            tnameLab.text = cabinetGetEvent.Chairman.Nickname;
        } else {
            teamLab.text = TableManager.LangTable.GetLang (75018);
            tnameLab.text = string.Empty;
        }
        // The portrait skin always comes from title entry 20001 and the head image from a fixed
        // path, whatever the event.
        TitleConfig tc = TableManager.titleTable.dic [20001];
        UserPic.StartCorTexture (tc.Skin);
        UserHead.StartCorTexture ("HeadIcon/11.png");
    }
    
	public override void AttachEvent ()
	{
		AddChildMouseClickEvent ("backBtn", OnBackBtn);
        AddChildMouseClickEvent("rewardBtn", OnRewardBtn);
        // Drag handlers are attached both by object and by child name, and AddSendCell adds more
        // for every cell, so a drag that starts on the grid scrolls the same textureObj.
        AddMouseDragEvent(this.BgTexture.gameObject, OnChangJing);
        AddMouseDragEvent(this.BgTexture1.gameObject, OnChangJing);
        AddChildMouseDragEvent("BgTexture", OnChangJing);
        AddChildMouseDragEvent("BgTexture1", OnChangJing);
    }
    /// <summary>
    /// Adds the drag's vertical delta to textureObj's y and clamps the result to [-55,
    /// BgTexture1.height - 55]; x and z are kept. Example: y 100 with delta -200 gives -100, which
    /// is clamped to -55.
    /// </summary>
    public void OnChangJing(object sender,EventArgs e,Vector2 delta)
    {
        Vector3 pos = textureObj.gameObject.transform.localPosition;
        var newYVal = pos.y + delta.y;
        if (newYVal < -55) {
            newYVal = -55;
        }
        if (newYVal > BgTexture1.height - 55) {
            newYVal = BgTexture1.height - 55;
        }

        textureObj.transform.localPosition = new Vector3 (pos.x, newYVal, pos.z);

    }
    public void OnBackBtn(object sender,EventArgs e)
    {
        // Cleanup destroys the window and clears _instance.
        Cleanup ();
    }
    public void OnRewardBtn(object sender, EventArgs e)
    {
        int rewardId = cabinetConf.RewardId;
        UI_NGRewardListAlert.LoadSelf (rewardId).ShowWindow();
    }
    /// <summary>
    /// Old cells are destroyed first so that repeated RefreshUI calls do not stack rows. Exactly 30
    /// cells are built every time, whatever the participant count, and then the grid lays them out.
    /// </summary>
    public void CreatSendTableView()
    {
        NGUITools.DestroyChildren(mGrid.gameObject.transform);
        for (int i = 0; i < 30; i++) {
            AddSendCell (i);
        }

        mGrid.Reposition();
    }
    
    public void AddSendCell(int index)
    {
        
        // Clones the hidden template and parents it to the grid; InitSendItem then activates it
        // and resets its local position and scale.
        GameObject sendObj = UnityEngine.Object.Instantiate(sendItemObj) as GameObject;
        
        sendObj.transform.SetParent(mGrid.gameObject.transform);
        SendItem sendItem = new SendItem ();
        sendItem.InitSendItem (sendObj, index);
        // The cell and its floor and arrow sprites also get drag handlers, so scrolling works when
        // the drag starts on a cell.
        AddMouseDragEvent (sendObj, OnChangJing);
        UISprite floor = UnityUtil.FindChild (sendObj.transform, "floor").GetComponent<UISprite> ();
        UISprite arrow = UnityUtil.FindChild (sendObj.transform, "arrow").GetComponent<UISprite> ();
        AddMouseDragEvent (floor.gameObject, OnChangJing);
        AddMouseDragEvent (arrow.gameObject, OnChangJing);
    }

    /// <summary>
    /// Wires one grid cell. It reaches the window only through the static _instance, so it must be
    /// built while that instance is set.
    /// </summary>
    public class SendItem
    {
        UISprite floor;
        UISprite playerImage;
        UISprite arrow;
        UILabel nameLab;
        public void InitSendItem(GameObject sendObj,int index)
        {
            sendObj.SetActive (true);
            sendObj.transform.localPosition = Vector3.zero;
            sendObj.transform.localScale = Vector3.one;
            floor = UnityUtil.FindChild (sendObj.transform, "floor").GetComponent<UISprite> ();
            playerImage = UnityUtil.FindChild (sendObj.transform, "playerImage").GetComponent<UISprite> ();
            arrow = UnityUtil.FindChild (sendObj.transform, "arrow").GetComponent<UISprite> ();
            nameLab = UnityUtil.FindChild (sendObj.transform, "nameLab").GetComponent<UILabel> ();
            // personNum and cabinetEvent are read once here and captured by the click handlers
            // below.
            int personNum = UI_NeiGeView._instance.cabinetGetEvent.Participant.Count;
            CabinetEventData cabinetEvent = PropStatic.propStage.cabinetInfoData.CabinetEventDic[UI_NeiGeView._instance.eventID];

            arrow.enabled = false;

            // Cells are filled by position. With 3 participants, cells 0 to 2 show names and the
            // player image, cell 3 is the first free seat and shows the arrow, and cells 4 to 29
            // are blank.
            if (index < personNum) {
                nameLab.text = UI_NeiGeView._instance.cabinetGetEvent.Participant [index];
                playerImage.gameObject.SetActive (true);
            } else if (index == personNum) {
                playerImage.gameObject.SetActive (false);
                nameLab.text = string.Empty;
                arrow.enabled = true;
            } else {
                playerImage.gameObject.SetActive (false);
                nameLab.text = string.Empty;
            }    

            // When the event's Sended flag is 1, no cell shows the arrow.
            if (cabinetEvent.Sended==1) {
                arrow.enabled = false;
            }

            // Floor click: with Sended 1 it shows lang text 671 for 1.5 seconds; otherwise only
            // the first free cell opens the send alert for the current eventID.
            UIWindow.AddMouseClickEvent(floor.gameObject, (sender, e) =>
            {
                if (cabinetEvent.Sended == 1) {
                    UI_ProgressHUD.ShowHud (TableManager.LangTable.GetLang (671),1.5f,true);
                }else if (index == personNum) {
                    UI_NGSendAlert.LoadSelf (UI_NeiGeView._instance.eventID).ShowWindow ();
                }
            });

            // Arrow click: with Sended 1 it shows the same notice and stops; otherwise any cell at
            // or past personNum opens the send alert.
            UIWindow.AddMouseClickEvent(arrow.gameObject, (sender, e) =>
                {
                    if (cabinetEvent.Sended == 1) {
                        UI_ProgressHUD.ShowHud (TableManager.LangTable.GetLang (671),1.5f,true);
                        return;
                    }
                    if (index >= personNum) {
                        UI_NGSendAlert.LoadSelf (UI_NeiGeView._instance.eventID).ShowWindow ();
                    }
                });
        }
    }
}
