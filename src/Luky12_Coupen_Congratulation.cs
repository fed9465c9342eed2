/*
 * Shows the win popup with an amount. OPEN_CONGRATS opens it after one second. OPEN_CONGRATS_CLAIM
 * opens it at once and closes it two seconds later. Both open and close go through GS.Inst.
 */
using UnityEngine;
using UnityEngine.UI;

public class Luky12_Coupen_Congratulation : MonoBehaviour
{
    public static Luky12_Coupen_Congratulation Inst;
    [SerializeField] Text TXT_WON_AMOUNT;
    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
    }
    public void OPEN_CONGRATS(string amount)
    {
        TXT_WON_AMOUNT.text = amount;
        Invoke("OPEN_CONGO", 1f);
    }
    public void OPEN_CONGRATS_CLAIM(string amount)
    {
        TXT_WON_AMOUNT.text = amount;
        GS.Inst.iTween_Open(gameObject);
        Invoke("CLOSE_CONGRATS", 2f);
    }
    void OPEN_CONGO()
    {
        GS.Inst.iTween_Open(gameObject);
    }
    public void CLOSE_CONGRATS()
    {
        // Clears the amount before closing, so a later open never shows an old value.
        TXT_WON_AMOUNT.text = "";
        GS.Inst.iTween_Close(gameObject, 0.3f);
    }
}
