/*
 * Manages the reprint ticket screen. Opening plays a sound, sends the ticket-list request built by
 * SocketEventManager and animates the panel in. TICKET_HISTORY_DATA_SET rebuilds the list: it
 * disables scrolling, destroys the old rows, stops the loader, instantiates one prefab for each
 * game_lists entry with a 1-based index, then rewinds the content and re-enables scrolling.
 * JunkList records every row created so that closing or rebuilding can destroy them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SprinToWin_Reprint : MonoBehaviour
{
    public static SprinToWin_Reprint Inst;
    [SerializeField] GameObject PFB_CancelTicket;
    List<GameObject> JunkList = new List<GameObject>();
    [SerializeField] ScrollRect Scroll_Hist;
    [SerializeField] RectTransform Scroll_Content;
    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
    }


    #region *** Screen open/close ***
    public void CLOSE_REPRINT_SCREEN()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        Destroyee_junk();
        GS.Inst.iTween_Close(gameObject, 0.3f);
    }
    public void OPEN_REPRINT_SCREEN()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_GAME_TICKET_LISTS());
        GS.Inst.iTween_Open(gameObject);
    }
    #endregion

    public void TICKET_HISTORY_DATA_SET(JSONObject data)
    {
        // Scrolling is turned back on only when game_lists has entries, so an empty list leaves it
        // disabled.
        Scroll_Hist.enabled = false;
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        if (data.GetField("game_lists").Count > 0)
        {
            for (int i = 0; i < data.GetField("game_lists").Count; i++)
            {
                GameObject temp = Instantiate(PFB_CancelTicket, Scroll_Content.transform);
                JunkList.Add(temp);
                // The index passed starts at 1, so the first row gets 1.
                temp.GetComponent<SpintToWin_PFB_Reprint>().SET_DATA(data.GetField("game_lists")[i], i+1);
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
        // The event system is cleared before the rows are destroyed. Destroy takes effect at the
        // end of the frame, while the list is emptied at once.
        Spintowin_EventSystem.Inst.EVENT_SYSTEM_CLEAR();
        for (int i = 0; i < JunkList.Count; i++)
            Destroy(JunkList[i]);
        JunkList.Clear();
    }
}
