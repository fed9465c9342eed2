/*
 * Claims a scanned ticket in whichever game scene is open. The input is focused at start and on
 * any Shift or Control key-down. Once its text is exactly ten characters, the loader is shown, the
 * claim message for the active scene's name is built and sent over the socket, and the field is
 * cleared. Non-empty text is upper-cased every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScaneTicket : MonoBehaviour
{
    public static ScaneTicket Inst;
    public InputField Input_Claim_Ticket;

    // Use this for initialization
    void Start()
    {
        Inst = this;
        // Focused at start so scanner keystrokes land in the field without a click.
        Input_Claim_Ticket.Select();
    }

    // Update is called once per frame
    void Update()
    {
        // A key-down of Shift or Control pulls focus back to the field after it has moved
        // elsewhere.
        if (Input.GetKeyDown(KeyCode.LeftControl) || Input.GetKeyDown(KeyCode.RightControl) || Input.GetKeyDown(KeyCode.LeftShift) || Input.GetKeyDown(KeyCode.RightShift))
        {
            Input_Claim_Ticket.Select();
        }
        if (Input_Claim_Ticket.text.Length == 10)
        {
            // The loader is shown before the scene match, so a scene named in none of the cases
            // still shows it and clears the text without sending anything.
            PreeLoader.Inst.Show();
            // Scene names are matched exactly and case-sensitively, so renaming a scene stops its
            // claims from being sent.
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "16LuckyCards")
            {
                // Each scene has its own SocketEventManager builder, and the ticket text is passed
                // to it as it stands.
                SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_16_CLAIM(Input_Claim_Ticket.text));
            }
            else if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "12LuckyCards")
            {
                SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_ONE_CLAIM_TICKET(Input_Claim_Ticket.text));
            }
            else if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "12LuckyCards_New")
            {
                SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_TWO_CLAIM_TICKET(Input_Claim_Ticket.text));
            }
            else if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "12LuckyCards_Coupen")
            {
                SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_CARD_12_THREE_CLAIM_TICKET(Input_Claim_Ticket.text));
            }
            else if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "DoubleChance")
            {
                SocketHandler.Inst.SendData(SocketEventManager.Inst.TRIPLE_CLAIM_TICKET(Input_Claim_Ticket.text));
            }
            else if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Roulate_00")
            {
                SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_CLAIM_TICKET(Input_Claim_Ticket.text));
            }
            else if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Roulate_0")
            {
                SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE0_CLAIM_TICKET(Input_Claim_Ticket.text));
            }
            else if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Roulate_Mini")
            {
                SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_MINI_CLAIM(Input_Claim_Ticket.text));
            }
            else if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "SpinToWin")
            {
                // This game's scene sends SINGLE_CHANCE_CLAIM, while its coupon scene below uses a
                // separate message.
                SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_CLAIM(Input_Claim_Ticket.text));
            }
            else if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "SpinToWin_Coupen")
            {
                SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_CLAIM_Coupen(Input_Claim_Ticket.text));
            }
            else if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "FunTarget")
            {
                SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CLAIM(Input_Claim_Ticket.text));
            }
            else if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "FunTarget_New")
            {
                SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CLAIM_TWO(Input_Claim_Ticket.text));
            }
            else if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "FunTarget_Three")
            {
                SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CLAIM_THREE(Input_Claim_Ticket.text));
            }
            else if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "UndeBahar")
            {
                SocketHandler.Inst.SendData(SocketEventManager.Inst.ANDAR_BAHAR_CLAIM(Input_Claim_Ticket.text));
            }
            else if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "European_Roullate")
            {
                SocketHandler.Inst.SendData(SocketEventManager.Inst.ROULETTE_EUROPEAN_CLAIM_TICKET(Input_Claim_Ticket.text));
            }
            else if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Sorat")
            {
                SocketHandler.Inst.SendData(SocketEventManager.Inst.LUCKY_SORAT_CLAIM(Input_Claim_Ticket.text));
            }
            // Cleared in the same frame so the next Update does not see ten characters and send
            // the claim again.
            Input_Claim_Ticket.text = "";
        }
        // Runs after the length check, so the upper-casing only reaches text still being entered,
        // not the ten characters just sent.
        if(Input_Claim_Ticket.text != "") { Input_Claim_Ticket.text = Input_Claim_Ticket.text.ToUpper().ToString(); }
    }
}
