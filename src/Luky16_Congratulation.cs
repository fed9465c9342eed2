/*
 * Shows a won-amount popup with a GS pop-in tween and closes it two seconds later, clearing the
 * text and popping it out over 0.3 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class Luky16_Congratulation : MonoBehaviour
{
    public static Luky16_Congratulation Inst;
    [SerializeField] private Text TXT_WON_AMOUNT;
    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
    }


    public void OPEN_CONGRATS(string amount)
    {
        TXT_WON_AMOUNT.text = amount;
        GS.Inst.iTween_PopOpen(this.gameObject);
        // Invoke finds the method by its name string, so renaming CLOSE_CONGRATS would stop the
        // automatic close without a compile error.
        Invoke("CLOSE_CONGRATS", 2f);
    }

    void OPEN_CONGO()
    {
        GS.Inst.iTween_PopOpen(this.gameObject);
    }

    public void CLOSE_CONGRATS()
    {
        TXT_WON_AMOUNT.text = "";
        GS.Inst.iTween_PopClose(this.gameObject, 0.3f);
    }
    

       
    

}
