/*
 * Drives the advance-draw panel, where the player ticks upcoming time slots to bet on.
 * CLICK_ADVANCE_DRAW_TIME shows the loader and sends the time-slot request over the socket.
 * Open_AdvanceDraw_SC then builds one PFB_AdvanceDraw row per entry under TimeSloteParent and
 * records each row in JunkList. Rows are ticked through the count field, the select-all toggle or
 * their own toggles, which keep Seletced_Draw up to date. SEND_BET_AND_PRINT_ADVANC_DRAW gathers
 * the times of ticked open rows into a JSON array, hands it to Spintowin_Manager and then destroys
 * the rows.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AdvanceDraw_Hendler : MonoBehaviour
{
    public static AdvanceDraw_Hendler Inst;

    [SerializeField] private PFB_AdvanceDraw _AdvanceDraw;
    [SerializeField] private RectTransform TimeSloteParent;
    [SerializeField] private InputField Input_NoOfTicks;
    private string lastAmountCalc;
    private bool PrintORnot;
    /// <summary>
    /// Rows built by Open_AdvanceDraw_SC; Reset destroys every entry and check_TickOrNot scans them
    /// for a ticked toggle.
    /// </summary>
    public List<GameObject> JunkList = new List<GameObject>();

    /// <summary>
    /// Number of ticked rows, raised and lowered by each row's toggle listener and set back to 0 by
    /// Reset and Open_AdvanceDraw_SC.
    /// </summary>
    public int Seletced_Draw;
    public RectTransform DataParent;    
    void Start()
    {        
        Inst = this;
        lastAmountCalc = "";
    }

    /// <summary>
    /// Ticks the first N rows that are not completed, in child order, and unticks the rest.
    /// Example: input 3 over rows completed, open, open, open, open gives off, on, on, on, off. A
    /// negative number ticks nothing because value2 &lt; value never holds.
    /// </summary>
    public void Btn_Select_Count_Tick()
    {
        int value;
        if (Input_NoOfTicks.text != "" && Input_NoOfTicks.text != " " && int.TryParse(Input_NoOfTicks.text, out value))
        {
            int value2 = 0;
            if (value != 0)
            {
                for (int i = 0; i < TimeSloteParent.transform.childCount; i++)
                {
                    var slot = TimeSloteParent.transform.GetChild(i).transform.GetComponent<PFB_AdvanceDraw>();
                    if (slot.status != "completed" && value2 < value)
                    {
                        value2 += 1;
                        slot.Time_Toggle.isOn = true;
                    }
                    else
                    {
                        slot.Time_Toggle.isOn = false;
                    }
                }
            }
            else
            {
                // Input 0 unticks open rows only; completed rows are left as they are.
                for (int i = 0; i < TimeSloteParent.transform.childCount; i++)
                {
                    var slot = TimeSloteParent.transform.GetChild(i).transform.GetComponent<PFB_AdvanceDraw>();
                    if (slot.status != "completed")
                    {
                        slot.Time_Toggle.isOn = false;
                    }                 
                }
            }
        }
        else
        {

            // Text that is empty, a single space or not an integer is wiped, and every open row is
            // unticked.
            Input_NoOfTicks.text = "";
            for (int i = 0; i < TimeSloteParent.transform.childCount; i++)
            {
                var slot = TimeSloteParent.transform.GetChild(i).transform.GetComponent<PFB_AdvanceDraw>();
                if (slot.status != "completed")
                {
                    slot.Time_Toggle.isOn = false;
                }                 
            }
        }
    }
    /// <summary>
    /// When tg is on, every open row is ticked and every completed row is unticked; when it is off,
    /// all rows are unticked.
    /// </summary>
    public void SELECT_ALL(Toggle tg)
    {
        if (tg.isOn == true)
        {
            for (int i = 0; i < TimeSloteParent.transform.childCount; i++)
            {
                var slot = TimeSloteParent.transform.GetChild(i).transform.GetComponent<PFB_AdvanceDraw>();
                if (slot.status != "completed")
                {
                    slot.Time_Toggle.isOn = true;
                }
                else
                {
                    slot.Time_Toggle.isOn = false;
                }
            }
        }
        else
        {

            for (int i = 0; i < TimeSloteParent.transform.childCount; i++)
            {
                var slot = TimeSloteParent.transform.GetChild(i).transform.GetComponent<PFB_AdvanceDraw>();
                if (slot.status != "completed")
                {
                    slot.Time_Toggle.isOn = false;
                }
                else
                {
                    slot.Time_Toggle.isOn = false;
                }                
            }
        }


        
    }
    public void Clear()
    {
        CLICK_ADVANCE_DRAW_TIME();
        Input_NoOfTicks.text = "";
    }

    public void CLICK_ADVANCE_DRAW_TIME()
    {     
        // The loader shown here is stopped at the end of Open_AdvanceDraw_SC.
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_DRAW_TIME_SLOT());       
    }
    public void Open_AdvanceDraw_SC(JSONObject data)
    {
        // Scrolling is disabled while old rows are dropped and new ones added, then the list is
        // moved back to the top and scrolling is re-enabled.
        DataParent.transform.parent.parent.GetComponent<ScrollRect>().enabled = false;        
        Seletced_Draw = 0;
        PrintORnot = false;

         Reset();       
        JunkList.Clear();
        JunkList = new List<GameObject>();

        GS.Inst.iTween_Open(this.gameObject);

        for (int i = 0; i < data.GetField("time_slot").Count; i++)
        {
            PFB_AdvanceDraw drawRow = Instantiate(_AdvanceDraw);
            drawRow.transform.SetParent(TimeSloteParent, false);
            drawRow.SET_Draw_Data(data.GetField("time_slot")[i]);
            JunkList.Add(drawRow.gameObject);
        }
        DataParent.anchoredPosition = new Vector2(DataParent.GetComponent<RectTransform>().anchoredPosition.x, 0);
        DataParent.transform.parent.parent.GetComponent<ScrollRect>().enabled = true;
        PreeLoader.Inst.Stop_Loader();


    }
    public void Close_SC()
    {
        this.transform.localScale = Vector3.zero;
    }
    public void SEND_BET_AND_PRINT_ADVANC_DRAW()
    {
        PrintORnot = true;
        // Slot times are read before Reset, which destroys the rows and clears the count field.
        Spintowin_Manager.Inst.SEND_ADVANCE_BET(Time_SLOTE_JSON_READY());
        Reset();
        
    }  
    /// <summary>
    /// Collects the TxtTime text of each ticked row that is not completed, in child order; the
    /// JSONObject stays empty when none is ticked.
    /// </summary>
    JSONObject Time_SLOTE_JSON_READY()
    {
        JSONObject tempData = new JSONObject();
        tempData.Clear();
        for (int i = 0; i < TimeSloteParent.transform.childCount; i++)
        {
            var slot = TimeSloteParent.transform.GetChild(i).transform.GetComponent<PFB_AdvanceDraw>();
            if (slot.status != "completed")
            {
                if (slot.Time_Toggle.isOn == true)
                {
                    tempData.Add(slot.TxtTime.text);
                }
            }
        }
        return tempData;
    }
    /// <summary>
    /// Destroy takes effect at the end of the frame, so the old rows still count as children of
    /// TimeSloteParent until then.
    /// </summary>
    public void Reset()
    {
        if (JunkList.Count > 0)
        {
            for (int i = 0; i < JunkList.Count; i++)
            {
                Destroy(JunkList[i]);
            }
            JunkList.Clear();
        }
        Seletced_Draw = 0;
        Input_NoOfTicks.text = "";
    }
    public bool check_TickOrNot()
    {

        bool flag = false;
        if (JunkList.Count > 0)
        {
            for (int i = 0; i < JunkList.Count; i++)
            {
                if (JunkList[i].transform.GetComponent<PFB_AdvanceDraw>().Time_Toggle.isOn)
                {
                    flag = true;
                }
            }
        }
        return flag;
    }
}
