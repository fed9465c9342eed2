/*
 * Shows a win amount in a popup and closes it two seconds later, clearing the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class UB_Congratulation : MonoBehaviour
{
    public static UB_Congratulation Inst;
    [SerializeField] Text TXT_WON_AMOUNT;
    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
    }
    public void OPEN_CONGRATS(string amount)
    {
        TXT_WON_AMOUNT.text = amount;
        GS.Inst.iTween_Open(gameObject);
        // Each call schedules its own close, so a repeat call within two seconds is closed by the
        // earlier call's timer.
        Invoke(nameof(CLOSE_CONGRATS), 2);
    }
    void OPEN_CONGO()
    {
        GS.Inst.iTween_Open(gameObject);
    }
    public void CLOSE_CONGRATS()
    {
        TXT_WON_AMOUNT.text = "";
        GS.Inst.iTween_Close(gameObject, 0.3f);
    }

}
