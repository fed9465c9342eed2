/*
 * A chip button that chooses the bet amount. A click sends the GameObject's name through
 * Fun_EventSystem.SelectedBET_Card to every enabled chip. The chip with that name plays a sound,
 * writes MyValue into Fun_Manager.Selected_Bet_Amount and grows to 1.2; all others shrink to 1.
 * The chip named "1" selects itself at start as the default. Hovering enlarges a chip, and leaving
 * shrinks it back only if it is not selected.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Fun_Bet_Selection : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public static Fun_Bet_Selection Inst;
    /// <summary>
    /// The GameObject name is the chip's identity, so chip names must be unique.
    /// </summary>
    public string MyBetSelected;
    public bool Selected;

    [SerializeField] int MyValue;

    /// <summary>
    /// Start is called on the frame when a script is enabled just before
    /// any of the Update methods is called the first time.
    /// </summary>
    void Start()
    {

        Inst = this;
        GetComponent<Button>().onClick.AddListener(ON_Box_Click);
        MyBetSelected = gameObject.name;

        // No sound or event here, so the default choice is set silently before any click.
        if (MyBetSelected.Equals("1"))
        {
            Selected = true;
            Fun_Manager.Inst.Selected_Bet_Amount = MyValue;
            transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        }

    }

    public void ON_Box_Click()
    {
        Fun_EventSystem.SelectedBET_Card(MyBetSelected);
    }


    void OnEnable()
    {
        // Subscribed only while enabled, so a disabled chip neither highlights nor overwrites the
        // bet amount.
        Fun_EventSystem.BetSelect_Card += IM_SELECTED;
    }

    void OnDisable()
    {
        Fun_EventSystem.BetSelect_Card -= IM_SELECTED;
    }


    public void IM_SELECTED(string name)
    {
        if (name.Equals(MyBetSelected))
        {
            Lucky12_SoundManager.Inst.PlaySFX(0);
            Selected = true;
            Fun_Manager.Inst.Selected_Bet_Amount = MyValue;
            transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        }
        else
        {
            Selected = false;
            transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }

    public void IM_NOT_SELECTED(string action)
    {
        Selected = false;
        transform.localScale = new Vector3(1f, 1f, 1f);

    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        // Hover uses the same 1.2 size as selection, so a selected chip shows no change on hover.
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "z", 1, "time", 0.2f, "easetype", iTween.EaseType.easeOutExpo));

    }
    public void OnPointerExit(PointerEventData eventData)
    {
        if (!Selected)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 1f, "easetype", iTween.EaseType.easeOutExpo));

        }
    }


}
