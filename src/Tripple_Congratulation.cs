/*
 * Shows a won amount in a popup. OPEN_CONGRATS sets the text and opens the popup one second later;
 * five seconds after opening, the popup closes and clears the text.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Tripple_Congratulation : MonoBehaviour
{
    public static Tripple_Congratulation Inst;
    [SerializeField] Text TXT_WON_AMOUNT;

    private void Start()
    {
        Inst = this;
    }


    public void OPEN_CONGRATS(string amount)
    {
        TXT_WON_AMOUNT.text = amount;
        Invoke("OPEN_CONGO", 1);
    }
    void OPEN_CONGO()
    {
        GS.Inst.iTween_Open(this.gameObject);
        Invoke("CLOSE_CONGRATS", 5);
    }


    public void CLOSE_CONGRATS()
    {
        TXT_WON_AMOUNT.text = "";
        GS.Inst.iTween_Close(gameObject, 0.3f);
    }
}
