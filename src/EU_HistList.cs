/*
 * Shows one number in the history strip and toggles a marker image over it. The marker container
 * is child 0, its Image is that child's first child, and it is shown or hidden by scale.
 */
using UnityEngine;
using UnityEngine.UI ;
public class EU_HistList : MonoBehaviour
{
    public static EU_HistList Inst;
    public Text TxtMyNumber;
    [SerializeField] Image MyXImage;
    private void Awake()
    {
        Inst = this;
        TxtMyNumber = GetComponent<Text>();
        MyXImage = transform.GetChild(0).GetChild(0).GetComponent<Image>();
    }
    public void OPEN_X_IMAGE(Sprite sprite_IMG)
    {
        transform.GetChild(0).localScale = Vector3.one;
        MyXImage.sprite = sprite_IMG;
    }
    public void HIDE_X_IMAGE()
    {
        transform.GetChild(0).localScale = Vector3.zero;
    }
}
