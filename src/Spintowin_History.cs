/*
 * Fills the last-win strip in the SpinToWin scene from a server message after saving the message
 * in PlayerPrefs under LastHistSTW_Data. Each last_win_cards entry is a card|multiplier|time
 * string written into the matching slot of WIn_History_List.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Spintowin_History : MonoBehaviour {

	public static Spintowin_History Inst;

	public List<GameObject> WIn_History_List;
	string DataCard, Hist_Number;

	void Start ()
	{
		Inst = this;

	}

	public void SET_HISTO(JSONObject data)
	{
		// Saved before the scene check, so the message is stored even when another scene is
		// active.
		PlayerPrefs.SetString("LastHistSTW_Data", data.ToString());
		if(GS.Inst.GetCurrentScene.Equals("SpinToWin"))
		{
			// Walks entries from last to first, but entry k still fills slot k, so the list needs
			// at least as many slots as there are entries.
			for (int i = data.GetField("last_win_cards").Count; i >0 ; i--)
			{
				// After trimming, "7|2|12:30:45" gives card "7", multiplier "2" and time "12:30".
				DataCard = data.GetField("last_win_cards")[i-1].ToString().Trim(Casino_Config.Inst.trim_char_arry);
				string[] parts = DataCard.Split('|');
				string cardNo = parts[0];
				string multiplier = parts[1];
				string time = parts[2].Substring(0, 5);
				WIn_History_List[i-1].GetComponent<Spintowin_histCard>().TxtCard_No.text = cardNo;
				WIn_History_List[i-1].GetComponent<Spintowin_histCard>().TxtTime.text = time;
				// Both branches load the XValues sprite named after the multiplier; only a
				// non-zero multiplier starts the animation.
				if(int.Parse(multiplier) != 0)
				{
					WIn_History_List[i-1].GetComponent<Spintowin_histCard>().OPEN_X_IMAGE(Resources.Load<Sprite>("XValues/" + multiplier));
					WIn_History_List[i-1].GetComponent<Spintowin_histCard>().START_ANIM();
				}
				else
				{
					WIn_History_List[i-1].GetComponent<Spintowin_histCard>().OPEN_X_IMAGE(Resources.Load<Sprite>("XValues/" + multiplier));
					WIn_History_List[i-1].GetComponent<Spintowin_histCard>().stop_Anim();
				}

				// Cards 1, 5 and 9, then 2, 6 and 10, then 3, 7 and 11 each share a colour; every
				// other card number gets the last one.
				if(cardNo =="1" || cardNo=="5" || cardNo=="9")
				{
					WIn_History_List[i-1].GetComponent<Spintowin_histCard>().MyBG.color = new Color32(119,175,116,255);
				}
				else if(cardNo =="2" || cardNo =="6" || cardNo == "10")
				{
					WIn_History_List[i-1].GetComponent<Spintowin_histCard>().MyBG.color = new Color32(202,33,131,255);
				}
				else if(cardNo =="3" || cardNo =="7" || cardNo =="11")
				{
					WIn_History_List[i-1].GetComponent<Spintowin_histCard>().MyBG.color = new Color32(189,146,50,255);
				}
				else
				{
					WIn_History_List[i-1].GetComponent<Spintowin_histCard>().MyBG.color = new Color32(140,119,255,255);
				}
			}
		}

	}
}
