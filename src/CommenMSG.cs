/*
 * A single message box. Awake stores the instance in Inst and hides the panel, MSG fills in the
 * title and message, shows the panel and logs it, and BTN_OK hides the panel again.
 */
using UnityEngine;
using UnityEngine.UI;

public class CommenMSG : MonoBehaviour
{
    public static CommenMSG Inst;
    [SerializeField] private GameObject MSG_Panel;
    [SerializeField] private Text Txt_Title;
    [SerializeField] private Text Txt_Message;

    private void Awake()
    {
        Inst = this;
        MSG_Panel.SetActive(false);
    }

    internal void MSG(string title, string message)
    {
        Txt_Title.text = title;
        Txt_Message.text = message;
        MSG_Panel.SetActive(true);
        Debug.Log("MSG " + title + " : " + message);
    }

    public void BTN_OK()
    {
        MSG_Panel.SetActive(false);
    }
}
