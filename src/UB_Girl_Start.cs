/*
 * Deals a round of cards onto the table with animation, placing each card on one of two target
 * positions in turn, and also lays out a fixed pair of cards without animation. Both paths
 * instantiate the same card prefab under the grandparent of StartCardPos and record every card in
 * ThrowCardList, so Destroyee_Old_ThrowCards can remove them before the next round. The animated
 * path reads its card names from UB_Manager.Inst.ThrowCardJsonList. Both paths finish by returning
 * the dealer to her idle animation and hiding UB_Manager.Inst.Girl_Active.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class UB_Girl_Start : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so other scripts can reach it from Start onward.
    /// </summary>
    public static UB_Girl_Start Inst;
    [SerializeField] private Animator Girl_Anim;
    [SerializeField] private GameObject UnderCardPos, BaharCardPos, StartCardPos;
    public List<GameObject> ThrowCardList;
    void Awake()
    {
        Inst = this;
    }
    /// <summary>
    /// Starts the dealer animation and then runs the dealing coroutine, which lasts about 0.4
    /// seconds per card plus the final tweens.
    /// </summary>
    public void Card_Throw_Anim_Start()
    {
        Girl_Anim.Play("GirlAnimation");
        StartCoroutine(dealingCardAnimation());
    }
    IEnumerator dealingCardAnimation()
    {
        // Toggle that picks the target: 0 sends the card to UnderCardPos and 1 sends it to
        // BaharCardPos, so cards 0, 2, 4 go Under and cards 1, 3, 5 go Bahar.
        int under = 0;
        GameObject lastCard = null;
        for (int i = 0; i < UB_Manager.Inst.ThrowCardJsonList.Count; i++)
        {
            lastCard = null;
            // Strips the characters in Casino_Config's trim array from the JSON value so the text
            // can serve as the sprite resource name.
            string tcard = UB_Manager.Inst.ThrowCardJsonList[i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            GameObject cardRect = Instantiate(Resources.Load("PFB_DBC/PFB_UnderBahar/CardThrow")) as GameObject;
            cardRect.name = "dealCardPrefab";
            cardRect.transform.SetParent(StartCardPos.transform.parent.transform.parent.transform, false);
            Vector3 v;
            if (under.Equals(0))
            {
                under = 1;
                v = UnderCardPos.transform.position;
            }
            else
            {
                under = 0;
                v = BaharCardPos.transform.position;
            }
            cardRect.transform.position = StartCardPos.transform.position;
            iTween.MoveTo(cardRect.gameObject, iTween.Hash(
              "position", v,
              "time", 1f,
              "easetype", iTween.EaseType.easeOutExpo
              ));
            iTween.ScaleTo(cardRect.gameObject, iTween.Hash(
             "scale", Vector3.one,
              "time", 1f
              ));
            // The short waits keep this loop's cards apart in time: each card starts moving and
            // scaling, then turns by half a rotation, and only after that turn gets its face
            // sprite.
            yield return new WaitForSeconds(0.1f);
            iTween.RotateBy(cardRect.gameObject, iTween.Hash(
            "y", 0.5f,
            "time", 0.2f,
            "easetype", iTween.EaseType.linear
            ));
            yield return new WaitForSeconds(0.2f);
            Sprite faceCard = Resources.Load("UnderBahar/card2/" + tcard, typeof(Sprite)) as Sprite;
            cardRect.GetComponent<Image>().sprite = faceCard;
            yield return new WaitForSeconds(0.1f);
            lastCard = cardRect;
            if (cardRect.gameObject != null)
            {
                ThrowCardList.Add(cardRect);
            }
        }
        // After the loop, only the last dealt card has its Animator switched on.
        lastCard.GetComponent<Animator>().enabled = true;
        Girl_Anim.Play("GirlIdel");
        UB_Manager.Inst.Girl_Active.SetActive(false);
    }
    /// <summary>
    /// Shows aCard at the Under position and bCard at the Bahar position at once, face up,
    /// unrotated and at full scale, with no tweening.
    /// </summary>
    public void AndarBaharCard_SET(string aCard, string bCard)
    {
        GameObject cardRect = Instantiate(Resources.Load("PFB_DBC/PFB_UnderBahar/CardThrow")) as GameObject;
        cardRect.name = "dealCardPrefab";
        cardRect.transform.SetParent(StartCardPos.transform.parent.transform.parent.transform, false);
        cardRect.transform.position = UnderCardPos.transform.position;
        cardRect.transform.rotation = Quaternion.Euler(0, 0, 0);
        Sprite AnderCard = Resources.Load("UnderBahar/card2/" + aCard, typeof(Sprite)) as Sprite;
        cardRect.GetComponent<Image>().sprite = AnderCard;
        cardRect.transform.localScale = Vector3.one;

        GameObject cardRect1 = Instantiate(Resources.Load("PFB_DBC/PFB_UnderBahar/CardThrow")) as GameObject;
        cardRect1.name = "dealCardPrefab";
        cardRect1.transform.SetParent(StartCardPos.transform.parent.transform.parent.transform, false);
        cardRect1.transform.position = BaharCardPos.transform.position;
        cardRect1.transform.rotation = Quaternion.Euler(0, 0, 0);
        Sprite Bcard = Resources.Load("UnderBahar/card2/" + bCard, typeof(Sprite)) as Sprite;
        cardRect1.GetComponent<Image>().sprite = Bcard;
        cardRect1.transform.localScale = Vector3.one;

        // Added to the list so the next Destroyee_Old_ThrowCards call removes them as well.
        ThrowCardList.Add(cardRect);
        ThrowCardList.Add(cardRect1);
        Girl_Anim.Play("GirlIdel");
        UB_Manager.Inst.Girl_Active.SetActive(false);
    }
    /// <summary>
    /// Destroys every recorded card and then empties the list, so the list never keeps references
    /// to destroyed objects.
    /// </summary>
    public void Destroyee_Old_ThrowCards()
    {
        if (ThrowCardList.Count > 0)
        {
            for (int i = 0; i < ThrowCardList.Count; i++)
            {
                Destroy(ThrowCardList[i]);
            }
            ThrowCardList.Clear();
        }
    }
}
