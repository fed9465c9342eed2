/*
 * A popup that shows a won amount: OPEN_CONGRATS sets the text, opens the popup through
 * GS.Inst.iTween_Open, and schedules CLOSE_CONGRATS after two seconds. That method clears the text
 * and closes the popup over 0.3 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System;


public class Luky12_Congratulation : MonoBehaviour
{
    public static Luky12_Congratulation Inst;

    [SerializeField] Text TXT_WON_AMOUNT;

    private void Start()
    {
        Inst = this;
    }

    public void OPEN_CONGRATS(String amount)
    {
        TXT_WON_AMOUNT.text = amount;
        GS.Inst.iTween_Open(this.gameObject);
        // Invoke finds the method by its name string, so renaming CLOSE_CONGRATS stops the
        // automatic close.
        Invoke("CLOSE_CONGRATS", 2);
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
