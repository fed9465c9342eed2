/*
 * Runs the withdrawal panel. SET_DATA clears old rows, shows chips plus game_winning as the
 * balance, and asks the server for transactions. SET_TRANSECTION_LIST then builds one row per
 * entry and turns scrolling back on. Inspector buttons open the panel, send the typed amount as a
 * withdrawal request, and close it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Withdraw_Hendler : MonoBehaviour
{

    public static Withdraw_Hendler Inst;
    public Text Txt_Withdraw_Balanch;
    public InputField Input_Withdraw_Amount;

    public PFB_Transection PFB_TR;
    public RectTransform PFBParent;
    /// <summary>
    /// Rows spawned from PFB_TR. DE_cells destroys and empties this list before each refresh and on
    /// close, so rows never pile up.
    /// </summary>
    internal List<PFB_Transection> CellList;

    public ScrollRect Scroll;
    void Awake()
    {
        Inst = this;
        CellList = new List<PFB_Transection>();
    }

    public void SET_DATA(JSONObject data) {
        DE_cells(); 
        Input_Withdraw_Amount.text = "";
        // Chips and game_winning are each read as text, trimmed of Casino_Config's characters and
        // parsed before being added. For example, chips "100" and game_winning "25.5" show
        // "Balance : ₹ 125.5". A value that doesn't parse throws here, before the transactions
        // request goes out.
        Txt_Withdraw_Balanch.text = "Balance : ₹ " +  (double.Parse(data.GetField("userInfos").GetField("chips").ToString().Trim(Casino_Config.Inst.trim_char_arry)) + double.Parse(data.GetField("userInfos").GetField("game_winning").ToString().Trim(Casino_Config.Inst.trim_char_arry)));
        SocketHandler.Inst.SendData(SocketEventManager.Inst.TRANSACTIONS());      
        transform.localScale = Vector3.one;
    }

    // CALL FROM INSPECTOR
    public void Open_WDT_SCREEN() {
        // Scrolling stays off until SET_TRANSECTION_LIST calls Enable_Scroll.
        Scroll.enabled = false;
        SocketHandler.Inst.SendData(SocketEventManager.Inst.WITHDRAW_DETAILS());   
    }

    public void SET_TRANSECTION_LIST(JSONObject data) {

        for (int i = 0; i < data.GetField("lists").Count; i++) {
            PFB_Transection T = Instantiate(PFB_TR);
            T.transform.SetParent(PFBParent,false);
            T.SET_TRANSECTION_DATA(data.GetField("lists")[i]);
            CellList.Add(T);
        }
        Enable_Scroll();
    }

    public void DE_cells() {
        for (int i = 0; i < CellList.Count; i++) {
         
            if (CellList[i].gameObject != null) {
                Destroy(CellList[i].gameObject);
            }
       }
       CellList.Clear();
    }

    //CLAL FROM INSPECTR
    public void Btn_Withdraw() {
        // Only empty text and the literal "0" are filtered out. Any other text is sent exactly as
        // typed.
        if (Input_Withdraw_Amount.text != "" && Input_Withdraw_Amount.text != "0")
        {
            SocketHandler.Inst.SendData(SocketEventManager.Inst.PLACE_WITHDRAW_REQUEST(Input_Withdraw_Amount.text));
        }
    }

    // CALL FROM INSPECTOR
    public void Close_WDT_SCREEN() {
        Scroll.enabled = false;
        DE_cells();
        GS.Inst.iTween_Close(this.gameObject,0.3f);
    }

    void Enable_Scroll() {
        Scroll.enabled = true;
        // Sets the content's local y to 0 and keeps x and z, so every rebuilt list starts from the
        // same offset.
        Scroll.transform.GetComponent<ScrollRect> ().content.transform.localPosition = new Vector3(Scroll.transform.GetComponent<ScrollRect> ().content.transform.localPosition.x,0,Scroll.transform.GetComponent<ScrollRect> ().content.transform.localPosition.z);
    }
}
