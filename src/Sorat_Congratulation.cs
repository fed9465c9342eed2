/*
 * Shows a won amount in a popup opened through GS.Inst.iTween_Open, and closes it after two
 * seconds by clearing the text and calling iTween_Close.
 */
using UnityEngine;
using UnityEngine.UI;
public class Sorat_Congratulation : MonoBehaviour
{
    public static Sorat_Congratulation Inst;
    [SerializeField]
    private Text TXT_WON_AMOUNT;


    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
    }

    public void OPEN_CONGRATS(string amount)
    {
        TXT_WON_AMOUNT.text = amount;
        GS.Inst.iTween_Open(this.gameObject);
        // Scheduled by name with nameof, so it stays bound if the method is renamed.
        Invoke(nameof(CLOSE_CONGRATS), 2.0f);
    }

    private void OPEN_CONGO()
    {
        GS.Inst.iTween_Open(this.gameObject);
    }

    public void CLOSE_CONGRATS()
    {
        TXT_WON_AMOUNT.text = "";
        GS.Inst.iTween_Close(this.gameObject, 0.3f);
    }
}
