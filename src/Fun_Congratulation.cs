/*
 * Shows a win amount on a panel through GS's open tween and schedules its close tween two seconds
 * later.
 */
using UnityEngine.UI;
using UnityEngine;

public class Fun_Congratulation : MonoBehaviour
{
    public static Fun_Congratulation Inst;

    [SerializeField] Text TXT_WON_AMOUNT;

    void Start()
    {
        Inst = this;
    }

    public void OPEN_CONGRATS(string amount)
    {
        TXT_WON_AMOUNT.text = amount;
        GS.Inst.iTween_Open(gameObject);
        // Each call schedules its own close, so a second open within two seconds is closed by the
        // earlier timer.
        Invoke("CLOSE_CONGRATS", 2f);
    }

    void OPEN_CONGO()
    {
        GS.Inst.iTween_Open(gameObject);
    }

    public void CLOSE_CONGRATS()
    {
        GS.Inst.iTween_Close(gameObject, 0.3f);
    }

}
