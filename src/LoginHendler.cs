/*
 * Runs the login screen. At start it restores the saved username and password when both are
 * stored, and clears them otherwise. LOGIN saves or removes them according to the remember toggle,
 * copies them into GS user data, then shows the loader and sends the launch request.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoginHendler : MonoBehaviour
{
    public static LoginHendler Inst;
    
    [SerializeField] private InputField Input_UserName;
    [SerializeField] private InputField Input_Password;
    [SerializeField] private Toggle Rem_Pass_Toggle;

    private void Start()
    {
        Inst = this;

        // Both keys are needed; if only one exists, the else branch deletes both.
        if (PlayerPrefs.HasKey("username") && PlayerPrefs.HasKey("userpass"))
        {
            Rem_Pass_Toggle.isOn = true;
            Input_UserName.text = PlayerPrefs.GetString("username");
            Input_Password.text = PlayerPrefs.GetString("userpass");
        }
        else
        {
            Rem_Pass_Toggle.isOn = false;
            Input_UserName.text = "";
            Input_Password.text = "";
            PlayerPrefs.DeleteKey("username");
            PlayerPrefs.DeleteKey("userpass");

        }
    }

    public void LOGIN()
    {

        if (Rem_Pass_Toggle.isOn)
        {
            PlayerPrefs.SetString("username", Input_UserName.text);
            PlayerPrefs.SetString("userpass", Input_Password.text);

            GS.Inst._userData.UID = Input_UserName.text;
            GS.Inst._userData.UPASS= Input_Password.text;
        }
        else
        {
            PlayerPrefs.DeleteKey("username");
            PlayerPrefs.DeleteKey("userpass");

            GS.Inst._userData.UID = "";
            GS.Inst._userData.UPASS = "";
        }

        PreeLoader.Inst.Show();
        // The request always uses the typed fields, even when the toggle is off and UID and UPASS
        // were blanked.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.AppLunchDetails(Input_UserName.text, Input_Password.text));
    }
    public void BTNCLOSE()
    {
        Application.Quit();
    }
}
