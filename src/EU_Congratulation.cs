/*
 * Shows the winnings popup: the amount is written at once and the panel opens one second later,
 * and closing clears the text.
 */
using UnityEngine;
using UnityEngine.UI ;
public class EU_Congratulation : MonoBehaviour
{
    public static EU_Congratulation Inst;

    [SerializeField] Text TXT_WON_AMOUNT;

    private void Start()
    {
        Inst = this;
    }

    public void OPEN_CONGRATS(string amount)
    {
        TXT_WON_AMOUNT.text = amount;
        // Invoke finds the method by its name string, so renaming OPEN_CONGO stops the popup from
        // opening.
        Invoke("OPEN_CONGO", 1f);
    }
    private void OPEN_CONGO()
    {
        GS.Inst.iTween_Open(gameObject);
    }
    public void CLOSE_CONGRATS()
    {
        TXT_WON_AMOUNT.text = "";
        GS.Inst.iTween_Close(this.gameObject, 0.3f);
    }
}
