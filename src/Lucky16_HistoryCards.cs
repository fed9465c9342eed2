/*
 * Shows or hides an overlay sprite on a card by scaling its third child to one or zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lucky16_HistoryCards : MonoBehaviour
{
    public static Lucky16_HistoryCards Inst;

    public string MyCardName;

    [SerializeField] private Image MyXImage;

    void Start()
    {
        // Every instance overwrites Inst; the last one started wins.
        Inst = this;
        MyXImage = transform.GetChild(2).GetChild(0).GetComponent<Image>();
    }

    public void OPEN_X_IMAGE(Sprite sprite_IMG)
    {
        transform.GetChild(2).transform.localScale = Vector3.one;
        MyXImage.sprite = sprite_IMG;
    }

    public void HIDE_X_IMAGE()
    {
        transform.GetChild(2).transform.localScale = Vector3.zero;
    }
}
