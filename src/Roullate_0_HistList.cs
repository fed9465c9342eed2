/*
 * Lets one history-number entry show or hide a marker image: Awake caches its Text and the Image
 * two levels under the first child, and the methods toggle that child's scale.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Roullate_0_HistList : MonoBehaviour
{
    public static Roullate_0_HistList Inst;
    public Text TxtMyNumber;
    [SerializeField] private Image MyXImage;

    void Awake()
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
