/*
 * Shows a win popup: OPEN_CONGRATS writes the amount and opens the panel one second later through
 * Invoke, and CLOSE_CONGRATS clears the text and closes the panel.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Roullate_Mini_Congratulations : MonoBehaviour
{
    public static Roullate_Mini_Congratulations Inst;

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
        Invoke("OPEN_CONGO", 1);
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
