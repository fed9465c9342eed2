/*
 * Represents one history slot that binds its parts by child order in Start: child 0 is the number
 * text, child 1 the icon, child 2 the time text, and child 3 a container whose first child shows
 * the X sprite. That container is shown or hidden by scale.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lucky12_Coupen_HistoryCards : MonoBehaviour
{
    public static Lucky12_Coupen_HistoryCards Inst;
    public string MyCardName;
    public Text TxtCard_No, Txt_Time;
    [SerializeField] Image MyXImage;
    public Image MyICON;
    void Start()
    {
        Inst = this;
        // These lines overwrite any inspector values, so reordering the children breaks the
        // bindings.
        MyXImage = transform.GetChild(3).GetChild(0).GetComponent<Image>();
        TxtCard_No = transform.GetChild(0).GetComponent<Text>();
        MyICON = transform.GetChild(1).GetComponent<Image>();
        Txt_Time = transform.GetChild(2).GetComponent<Text>();
    }
    public void OPEN_X_IMAGE(Sprite sprite_IMG)
    {
        // Scale one shows the container, and HIDE_X_IMAGE reverses it with scale zero.
        transform.GetChild(3).transform.localScale = Vector3.one;
        MyXImage.sprite = sprite_IMG;
    }
    public void HIDE_X_IMAGE()
    {
        transform.GetChild(3).transform.localScale = Vector3.zero;
    }
}
