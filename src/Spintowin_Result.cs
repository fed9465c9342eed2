/*
 * Runs the results screen for one chosen date. Viewing or opening the screen sends a result
 * request for that date. GAME_RESULT_DATA_SET rebuilds the list by destroying the old rows,
 * creating one SpinToWIn_PFB_Result per record under the object named "ResultContent", and
 * resetting the scroll to the top. The screen is shown and hidden by scale rather than by
 * activation.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
public class SpinToWin_Result: MonoBehaviour
{
    public static SpinToWin_Result Inst;
    [SerializeField] private ScrollRect Scroll_Result;
    [SerializeField] private RectTransform Scroll_Content;
    [SerializeField] private GameObject PFB_Result;
    [SerializeField] private Text Txt_Result_Date1;
    [SerializeField] private Text Txt_Result_Date2;
    [SerializeField] CalendarController Calander;
    List<GameObject> JunkList = new List<GameObject>();
    void Start()
    {
        Inst = this;
        DateTime _datetime = DateTime.Now;
        String Y = _datetime.Year.ToString();
        String M = _datetime.Month.ToString();
        String D = _datetime.Day.ToString();
        // Both labels start as today's date in unpadded day/month/year form. Date1 is the picked
        // value, and Date2 shows the date last requested.
        Txt_Result_Date1.text = Txt_Result_Date2.text = D + "/" + M + "/" + Y;
    }
    /// <summary>
    /// With no records the old rows are still removed, and scrolling stays disabled because
    /// Scroll_START runs only when rows exist.
    /// </summary>
    public void GAME_RESULT_DATA_SET(JSONObject data)
    {
        Scroll_Result.enabled = false;
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        if (data.GetField("game_lists").Count > 0)
        {
            for (int i = 0; i < data.GetField("game_lists").Count; i++)
            {
                GameObject g = Instantiate(PFB_Result, GameObject.Find("ResultContent").transform);
                JunkList.Add(g);
                g.GetComponent<SpinToWIn_PFB_Result>().SET_RESULT_DATA(data.GetField("game_lists")[i]);
            }
            Scroll_START();
        }
    }
    void Scroll_START()
    {
        Scroll_Content.anchoredPosition3D = new Vector3(0, 0, 0);
        Scroll_Result.enabled = true;
    }
    public void CLICK_CALANDR()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        Calander.ShowCalendar(Txt_Result_Date1);
    }
    public void CLICK_VIEW_RESULT()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // Date2 is copied when the request is sent, so it names the requested date before any
        // reply arrives.
        Txt_Result_Date2.text = Txt_Result_Date1.text;
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_GAME_RESULT_HISTORY(Txt_Result_Date1.text));
    }
    public void OPEN_RESULT_SC()
    {
        // Opening sends the request without showing the preloader, although GAME_RESULT_DATA_SET
        // still calls Stop_Loader.
        transform.localScale = Vector3.one;
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_GAME_RESULT_HISTORY(Txt_Result_Date1.text));
    }
    public void CLOSE_RESULT_SC()
    {
        Lucky12_SoundManager.Inst.PlaySFX(0);
        CalendarController.Inst._calendarPanel.SetActive(false);
        transform.localScale = Vector3.zero;
        Destroyee_junk();
    }
    /// <summary>
    /// Unlike the account screen's version, this one leaves the event-system subscribers untouched.
    /// </summary>
    public void Destroyee_junk()
    {
        for (int i = 0; i < JunkList.Count; i++)
        {
            Destroy(JunkList[i]);
        }
        JunkList.Clear();
    }

}
