/*
 * Holds one history entry's number text. Shows or hides an overlay image on its first child by
 * scale; Inst is whichever instance ran Start last.
 */
using UnityEngine;
using UnityEngine.UI;

public class Roullate00_HistoryList : MonoBehaviour
{
    public static Roullate00_HistoryList Inst;
    public Text TxtMyNumber;
    [SerializeField] Image MyXImage;

    private void Start()
    {
        Inst = this;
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
