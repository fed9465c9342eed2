/*
 * Shows the win popup: OPEN_CONGRATS writes the amount at once and opens the panel one second
 * later through GS.Inst.iTween_Open, and CLOSE_CONGRATS clears the amount and closes it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Spintowin_Congratulation_Grand : MonoBehaviour
{
    public static Spintowin_Congratulation_Grand Inst;
    [SerializeField] Text TXT_WON_AMOUNT;
    void Start()
    {
        Inst = this;
    }

    public void OPEN_CONGRATS(string amount)
    {
        TXT_WON_AMOUNT.text = amount;
        // Invoke looks the method up by name, so renaming OPEN_CONGO breaks the delayed open
        // without a compile error.
        Invoke("OPEN_CONGO", 1);
    }
    void OPEN_CONGO()
    {
        GS.Inst.iTween_Open(this.gameObject);
    }

    public void CLOSE_CONGRATS()
    {
        TXT_WON_AMOUNT.text = "";
        GS.Inst.iTween_Close(this.gameObject, 0.3f);
    }
}
