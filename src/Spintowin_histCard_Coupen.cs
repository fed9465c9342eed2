/*
 * Holds one past-result card whose parts are its first four children, found by index in Start, so
 * the child order must stay text, X image, icon, time. The X image is shown or hidden by scaling
 * child 1 rather than deactivating it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Spintowin_histCard_Coupen : MonoBehaviour
{
    public static Spintowin_histCard_Coupen Inst;
    public string MyCardName;
    public Text TxtCard_No, Txt_Time;

    [SerializeField]Image MyXImage;
    public Image MyICON;
    void Start()
    {
        Inst = this;
        TxtCard_No = transform.GetChild(0).GetComponent<Text>();
        MyXImage = transform.GetChild(1).GetComponent<Image>();
        MyICON = transform.GetChild(2).GetComponent<Image>();
        Txt_Time = transform.GetChild(3).GetComponent<Text>();
    }

    public void OPEN_X_IMAGE(Sprite sprite_IMG)
    {
        transform.GetChild(1).transform.localScale = Vector3.one;
        MyXImage.sprite = sprite_IMG;
    }
    public void HIDE_X_IMAGE()
    {
        transform.GetChild(1).transform.localScale = Vector3.zero;
    }

}
