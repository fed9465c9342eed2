/*
 * Represents one win-history card. Start caches its background image, its number text (child 0)
 * and its multiplier image (child 1), so the children must stay in that order. The multiplier
 * image is shown or hidden by scaling child 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fun_HistCard : MonoBehaviour
{

    public static Fun_HistCard Inst;
    public string MyCardName;
    public Text TxtCard_No;
    [SerializeField] private Image MyXImage;
    public Image MyBG;

    void Start()
    {
        Inst = this;
        MyBG = transform.GetComponent<Image>();
        TxtCard_No = transform.GetChild(0).GetComponent<Text>(); //Text Of Card
        MyXImage = transform.GetChild(1).GetComponent<Image>(); // X_IMG

    }
    public void OPEN_X_IMAGE(Sprite sprite_IMG)
    {
        // Scale is used instead of deactivation, so the child stays active while hidden.
        transform.GetChild(1).transform.localScale = new Vector3(1f, 1f, 1f);
        MyXImage.sprite = sprite_IMG;

    }
    public void HIDE_X_IMAGE()
    {
        transform.GetChild(1).transform.localScale = new Vector3(0f, 0f, 0f);

    }


}
