using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Roullate_Mini_EventSystem : MonoBehaviour
{
    public static Roullate_Mini_EventSystem Inst;

    public static event System.Action<string> BetSelect_Roullate0; // event declared for Game 

    public static event System.Action<string> Game_History_Row_Selected; // event declared for Game info history

    public static event System.Action<string> Game_Report_Row_Selected; // event declared for Game info report



    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
    }

    public static void SELECTED_HISTORY_ROW(string nameselected)
    {
        if (Game_History_Row_Selected != null)
        {
            Game_History_Row_Selected(nameselected);
        }
    }

    public static void SelectedBET_Roullate0(string nameselected)
    {
        if (BetSelect_Roullate0 != null)
        {
            BetSelect_Roullate0(nameselected);
        }
    }

    public void EVENT_SYSTEM_CLEAR()
    {
        Game_History_Row_Selected = null;
        Game_Report_Row_Selected = null;
    }

    public void BET_SYSTEM_CLEAR()
    {
        BetSelect_Roullate0 = null;

    }


    

}
