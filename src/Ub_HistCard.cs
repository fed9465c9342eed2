/*
 * Shows one past-result card. The image under the first child is shown or hidden by scaling, and
 * the second child carries a text label.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ub_HistCard : MonoBehaviour
{
    public static Ub_HistCard Inst;
    public string MyCardName;
    [SerializeField] private Image MyXImage;
    public Text TxtAB;

    void Start()
    {
        Inst = this;
        MyXImage = transform.GetChild(0).GetComponent<Image>();
        TxtAB = transform.GetChild(1).GetComponent<Text>();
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
