/*
 * Lists tickets for cancelling. OPEN_TICKET_SCREEN flags the screen open, requests the game
 * history and tweens the panel in. The reply reaches TICKET_HISTORY_DATA_SET, which destroys the
 * old rows, builds one row per game_lists entry numbered from 1, selects the first and scrolls to
 * the top. CLICK_CENCEL_BET sends a cancel request behind the loader, and closing clears the rows
 * and tweens the panel out.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SpinToWIn_CancelTicket : MonoBehaviour
{
    public static SpinToWIn_CancelTicket Inst;
    [SerializeField]
    private GameObject PFB_CancelTicket;
    [SerializeField]
    private ScrollRect Scroll_Hist;
    [SerializeField]
    private RectTransform Scroll_Content;
    List<GameObject> JunkList = new List<GameObject>();

    public bool CancelTick_SC;
    void Start()
    {
        Inst = this;
    }
    public void CLOSE_INFO_SCREEN()
    {
        CancelTick_SC = false;
        Lucky12_SoundManager.Inst.PlaySFX(0);
        Destroyee_junk();
        GS.Inst.iTween_Close(this.gameObject, 0.3f);
    }
    public void OPEN_TICKET_SCREEN()
    {
        CancelTick_SC = true;
        Lucky12_SoundManager.Inst.PlaySFX(0);
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_GAME_HISTORY(false, "", ""));
        GS.Inst.iTween_Open(this.gameObject);
    }
    public void TICKET_HISTORY_DATA_SET(JSONObject data)
    {
        // Scrolling stays off while rows are rebuilt and is turned back on only when rows exist,
        // so an empty list leaves it disabled.
        Scroll_Hist.enabled = false;
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        if (data.GetField("game_lists").Count > 0)
        {
            for (int i = 0; i < data.GetField("game_lists").Count; i++)
            {
                GameObject ticket_clone = Instantiate(PFB_CancelTicket, Scroll_Content.transform);
                JunkList.Add(ticket_clone);
                ticket_clone.GetComponent<SpinToWIn_PFB_CancelTicket>().SET_DATA(data.GetField("game_lists")[i], i + 1);
                if (i.Equals(0))
                {
                    // Clicking the first row stores its ids in SpinToWin_Account, so a row is
                    // always selected once the list is filled.
                    ticket_clone.GetComponent<SpinToWIn_PFB_CancelTicket>().ON_ROW_Click();
                }
            }
            Scroll_START();
        }
    }

    private void Scroll_START()
    {
        Scroll_Content.anchoredPosition3D = new Vector3(0, 0, 0);
        Scroll_Hist.enabled = true;
    }
    public void Destroyee_junk()
    {
        Spintowin_EventSystem.Inst.EVENT_SYSTEM_CLEAR();
        for (int i = 0; i < JunkList.Count; i++) { Destroy(JunkList[i]); }
        JunkList.Clear();
    }
    public void CLICK_CENCEL_BET()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_CANCEL_BET());
    }
}
