/*
 * A chip-value button that chooses how much each table click bets. Clicking raises a shared event
 * carrying the button's name, and every enabled chip compares that name with its own. Only the
 * clicked chip becomes selected and writes its value into the manager, while the others shrink
 * back.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Roullate00_Bet_Selection : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public static Roullate00_Bet_Selection Inst;
    public string MyBetSelected;
    public bool Selected;

    [SerializeField]
    private int MyValue;

    void Start()
    {
        Inst = this;
        GetComponent<Button>().onClick.AddListener(ON_Box_Click);
        // IM_SELECTED matches on this GameObject name, so chips need distinct names.
        MyBetSelected = name;
        // The chip worth 1 starts out selected.
        if (MyValue.Equals(1))
        {
            Selected = true;
            Roullate00_Manager.Inst.Selected_Bet_Amount = MyValue;
            transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        }
    }

    public void ON_Box_Click()
    {
        Roullate00_EventSetup.SelectedBET_Roullate00(MyBetSelected);
    }

    void OnEnable()
    {
        // Only enabled chips are subscribed, so a disabled chip keeps its scale and selection when
        // another chip is picked.
        Roullate00_EventSetup.BetSelect_Roullate00 += IM_SELECTED;
    }

    void OnDisable()
    {
        Roullate00_EventSetup.BetSelect_Roullate00 -= IM_SELECTED;
    }

    public void IM_SELECTED(string name)
    {
        if (name.Equals(MyBetSelected))
        {
            Roullate00_SoundManager.Inst.PlaySFX(0);
            Selected = true;
            Roullate00_Manager.Inst.Selected_Bet_Amount = MyValue;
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
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "z", 1, "time", 0.2f, "easetype", iTween.EaseType.easeOutExpo));
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (!Selected)
        {
            // A selected chip stays enlarged after the pointer leaves.
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 1f, "easetype", iTween.EaseType.easeOutExpo));
        }
    }
}
