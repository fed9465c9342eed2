/*
 * Shows one history card. Start reads the number text, X image and time text from children 0, 1
 * and 2, so the prefab must keep that order. The X image shows with a given sprite at scale one
 * and hides at scale zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class Spintowin_histCard_Grand : MonoBehaviour
{
    public static Spintowin_histCard_Grand Inst;
    public string MyCardName;
    public Text TxtCard_No, Txt_Hist_Time;
    [SerializeField] private Image MyXImage;
    public Image MyBG;
    public void Start()
    {
        Inst = this;
        MyBG = transform.GetComponent<Image>();
        TxtCard_No = transform.GetChild(0).GetComponent<Text>();
        MyXImage = transform.GetChild(1).GetComponent<Image>();
        Txt_Hist_Time = transform.GetChild(2).GetComponent<Text>();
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
