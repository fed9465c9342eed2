/*
 * Passes scanned tickets to the manager. A Shift or Control key-down refocuses the input, and once
 * its text is exactly ten characters BTN_CLAIM runs and the field is cleared so the same ticket is
 * not claimed twice.
 */
using UnityEngine;
using UnityEngine.UI;

public class Spintowin_ScanTicket_Grand : MonoBehaviour
{
    public static Spintowin_ScanTicket_Grand Inst;
    public InputField Input_Claim_Ticket;
    void Start()
    {
        Inst = this;
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.LeftShift) || Input.GetKeyDown(KeyCode.RightShift)
            || Input.GetKeyDown(KeyCode.LeftControl) || Input.GetKeyDown(KeyCode.RightControl))
        {
            Input_Claim_Ticket.Select();
        }
        if (Input_Claim_Ticket.text.Length == 10)
        {
            Spintowin_Manager_Grand.Inst.BTN_CLAIM();
            Input_Claim_Ticket.text = "";
        }
    }
}
