/*
 * Shows the won amount in a popup that is opened through GS and closed again by a timed call two
 * seconds later, which also clears the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Roullate00_Congratulation : MonoBehaviour
{
    public static Roullate00_Congratulation Inst;
    [SerializeField]
    private Text TXT_WON_AMOUNT;

    private void Start()
    {
        Inst = this;
    }

    public void OPEN_CONGRATS(string amount)
    {
        TXT_WON_AMOUNT.text = amount;
        GS.Inst.iTween_Open(gameObject);
        // Invoke looks the method up by name, so renaming CLOSE_CONGRATS stops the popup from
        // closing on its own.
        Invoke("CLOSE_CONGRATS", 2f);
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
