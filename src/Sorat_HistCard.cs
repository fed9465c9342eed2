/*
 * Represents one history tile. Its first child holds an X image that OPEN_X_IMAGE shows with a
 * given sprite and HIDE_X_IMAGE hides by scaling it to zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sorat_HistCard : MonoBehaviour
{
    public static Sorat_HistCard Inst;

    public string MyCardName;
    public Image MyCard_Image;
    [SerializeField]
    private Image MyXImage;
    public Image MyBG;

    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
        // MyBG and MyCard_Image both refer to the same Image on this object.
        MyBG = transform.GetComponent<Image>();
        MyCard_Image = transform.GetComponent<Image>();
        MyXImage = transform.GetChild(0).GetComponent<Image>();    //First child must be the X img
    }

    public void OPEN_X_IMAGE(Sprite sprite_IMG)
    {
        transform.GetChild(0).transform.localScale = Vector3.one;
        MyXImage.sprite = sprite_IMG;
    }
    public void HIDE_X_IMAGE()
    {
        transform.GetChild(0).transform.localScale = Vector3.zero;
    }
}
