/*
 * Drives a game info panel with two modes, game history and report, tracked by OpenedHistory. Tab,
 * view, refresh, claim and cancel buttons send socket requests built by SocketEventManager and
 * show the preloader. Server replies enter through GAME_HISTORY_DATA_SET or GAME_REPORT_DATA_SET,
 * which destroy the previous rows, stop the loader, create one prefab row per game_lists entry and
 * reset the scroll. The selected-row fields and RePrint_ReportData carry state from the listing to
 * the claim, cancel and reprint handlers.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Spintowin_GameInfo : MonoBehaviour {
	/// <summary>
	/// Assigned in Start, so other scripts can reach this panel through it only after Start has
	/// run.
	/// </summary>
	public static Spintowin_GameInfo Inst;
	[SerializeField]
	Text TxtFrom_CAL;
	[SerializeField]
	Text Txt_To_CAL;

	[SerializeField]
	Image BG_GAMEHISTORY, BG_GAMEREPORT;
	[SerializeField]
	Sprite Select_HISTORY_REPORT_IMG, UN_Select_HISTORY_REPORT_IMG;


	[SerializeField]
	GameObject PFB_GAME_HIST, PFB_GAME_REPORT;





	/// <summary>
	/// Read by CLICL_SINGLE_CLAIM and CLICK_CENCEL_BET; this class never assigns them itself.
	/// </summary>
	public string SelectedRow_DATA_ID;
	public string SeletcedRow_TicketID;
	public string SelectedRow_Hist_Status;

	/// <summary>
	/// True in history mode and false in report mode; CLICL_VIEW, CLICK_REFRESH and CLICL_REPRINT
	/// branch on it.
	/// </summary>
	bool OpenedHistory;


	//  DETAILS PAGE
	[SerializeField]
	Text Txt_TicketID_Details, Txt_GameID_Details, Txt_PlaayedAmount_Details,
		 Txt_Won_Details, Txt_Result_Details;

	//  BUTTONS
	[SerializeField]
	GameObject BTN_ALLCLAIM, BTN_DETAILS, BTN_CLAIM, BTN_CENCEL;

	/// <summary>
	/// RePrint_ReportData holds the first row of the latest report reply and is what CLICL_REPRINT
	/// prints; RePrintData receives the JSON passed to SET_DetailsPAGE.
	/// </summary>
	JSONObject RePrintData, RePrint_ReportData;

	[SerializeField]
	ScrollRect Scroll_HistAndReport;
	[SerializeField]
	RectTransform Scroll_Content;
	void Start()
	{
		Inst = this;

		System.DateTime GetTime = System.DateTime.Now;

        // Both date fields start at today as d/M/yyyy, with no leading zeros on day or month;
        // CLICL_VIEW later sends these texts as the filter range.
        TxtFrom_CAL.text = 
		Txt_To_CAL.text = GetTime.ToString(@"d/M/yyyy");
	}

	/// <summary>
	/// Passing true shrinks the details, claim and cancel buttons to scale zero and false restores
	/// them; BTN_ALLCLAIM is never touched.
	/// </summary>
	void BUTON_HIDE(bool action)
	{

		if (action == false) {
			BTN_DETAILS.transform.localScale = BTN_CLAIM.transform.localScale = BTN_CENCEL.transform.localScale = Vector3.one;
		} else {
			BTN_DETAILS.transform.localScale = BTN_CLAIM.transform.localScale = BTN_CENCEL.transform.localScale = Vector3.zero;
		}

	}




	/// <summary>
	/// Rows created for the current listing, kept so Destroyee_junk can remove them before a new
	/// listing or on close.
	/// </summary>
	List<GameObject> JunkList = new List<GameObject>();
	public void GAME_HISTORY_DATA_SET(JSONObject data)
	{
		
		// Scrolling stays off while rows are rebuilt; Scroll_START turns it back on only when at
		// least one row arrived, so an empty list leaves it disabled.
		Scroll_HistAndReport.enabled = false;
		Destroyee_junk();
		PreeLoader.Inst.Stop_Loader();
		if (data.GetField("game_lists").Count > 0) {
			for (int i = 0; i < data.GetField("game_lists").Count; i++) {
				GameObject go = Instantiate(PFB_GAME_HIST, GameObject.Find("Game_InfoContent").transform);
				JunkList.Add(go);
				go.GetComponent<Spintowin_PFB_Hist>().SET_DATA(data.GetField("game_lists")[i]);
				// Only the first row has ON_ROW_Click invoked, as if the user had clicked it.
				if (i.Equals(0)) {
					go.GetComponent<Spintowin_PFB_Hist>().ON_ROW_Click();
				}
			}

			Scroll_START();
		}
	}

	//  report history here
	public void GAME_REPORT_DATA_SET(JSONObject data)
	{
		
		Scroll_HistAndReport.enabled = false;
		Destroyee_junk();
		PreeLoader.Inst.Stop_Loader();
		// Cleared first so an empty report leaves nothing to reprint; otherwise it ends up holding
		// the first entry.
		RePrint_ReportData = null;
		if (data.GetField("game_lists").Count > 0) {
			for (int i = 0; i < data.GetField("game_lists").Count; i++) {
				GameObject go = Instantiate(PFB_GAME_REPORT, GameObject.Find("Game_InfoContent").transform);
				JunkList.Add(go);
				go.GetComponent<Spintowin_PFB_Report>().SET_DATA(data.GetField("game_lists")[i]);
				if (i.Equals(0)) {
					RePrint_ReportData = data.GetField("game_lists")[i];
				}
			}

			Scroll_START();
		}
	}

	public void Destroyee_junk()
	{
		Spintowin_EventSystem.Inst.EVENT_SYSTEM_CLEAR();
		for (int i = 0; i < JunkList.Count; i++) {
			Destroy(JunkList[i]);
		}
		JunkList.Clear();
	}

	void Scroll_START()
	{
		// Puts the content back at the top before scrolling is re-enabled.
		Scroll_Content.anchoredPosition3D = new Vector3(0f,0f,0f);
		Scroll_HistAndReport.enabled = true;
	}

	public void CLOSE_INFO_SCREEN()
	{

		Lucky12_SoundManager.Inst.PlaySFX(0);

		Destroyee_junk();
		// The calendar panel is hidden too, so it is not left open after the info screen closes.
		CalendarController.Inst._calendarPanel.SetActive(false);
		GS.Inst.iTween_Close(gameObject, .3f);
	}

	public void OPEN_INFO_SCREEN()
	{

		Lucky12_SoundManager.Inst.PlaySFX(0);

		OpenedHistory = true;

		// Requests the unfiltered history (false with empty dates); unlike CLICK_GAME_HISTORY, no
		// loader is shown here.
		SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_GAME_HISTORY(false, "", ""));

		GS.Inst.iTween_Open(gameObject);
		
		SEE_GAME_HISTORY();
	}
	//  histoy here
	void SEE_GAME_HISTORY()
	{
		OpenedHistory = true;
		BG_GAMEHISTORY.sprite = Select_HISTORY_REPORT_IMG;
		BG_GAMEREPORT.sprite = UN_Select_HISTORY_REPORT_IMG;

		// The headers are toggled by scale; GameObject.Find only returns active objects, so both
		// headers must be active in the scene.
		GameObject.Find("DetailsHeader_History").transform.localScale = Vector3.one;
		GameObject.Find("DetailsHeader_Report").transform.localScale = Vector3.zero;
		BUTON_HIDE(false);
	}
	void SEE_GAME_REPORT()
	{
		
		OpenedHistory = false;
		BG_GAMEREPORT.sprite = Select_HISTORY_REPORT_IMG;
		BG_GAMEHISTORY.sprite = UN_Select_HISTORY_REPORT_IMG;

		GameObject.Find("DetailsHeader_Report").transform.localScale = Vector3.one;
		GameObject.Find("DetailsHeader_History").transform.localScale = Vector3.zero;
		// Report mode hides the per-row action buttons.
		BUTON_HIDE(true);
	}


	//  -------------    BUTTON CLICKED ----------

	public void CLICK_GAME_HISTORY()
	{
		
		Lucky12_SoundManager.Inst.PlaySFX(0);

		PreeLoader.Inst.Show();
		SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_GAME_HISTORY(false, "", ""));
		SEE_GAME_HISTORY();
	}

	public void CLICK_GAME_REPORT()
	{
		Lucky12_SoundManager.Inst.PlaySFX(0);
		PreeLoader.Inst.Show();
		SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_REPORT(false, "", ""));
		SEE_GAME_REPORT();
	}

	public void CLICK_FROM_CALANDR()
	{
		Lucky12_SoundManager.Inst.PlaySFX(0);
		// Places the calendar at x -150 for the From field, keeping its y; the To field uses x
		// 116.
		GameObject.Find("CalendarController").transform.localPosition = new Vector3(-150f, GameObject.Find("CalendarController").transform.localPosition.y, 0f);
		CalendarController.Inst.ShowCalendar(TxtFrom_CAL);
	}

	public void CLICK_TO_CALANDER()
	{
		Lucky12_SoundManager.Inst.PlaySFX(0);
		GameObject.Find("CalendarController").transform.localPosition = new Vector3(116f, GameObject.Find("CalendarController").transform.localPosition.y, 0f);
		CalendarController.Inst.ShowCalendar(Txt_To_CAL);
	}

	public void CLICL_VIEW()
	{
		Lucky12_SoundManager.Inst.PlaySFX(0);
		PreeLoader.Inst.Show();
		if (!OpenedHistory) {
			// Filtered request: true plus the two date texts as shown in d/M/yyyy.
			SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_REPORT(true, TxtFrom_CAL.text, Txt_To_CAL.text));
		} else {
			SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_GAME_HISTORY(true, TxtFrom_CAL.text, Txt_To_CAL.text));
		}
	}

	public void CLICL_SINGLE_CLAIM()
	{
		
		Lucky12_SoundManager.Inst.PlaySFX(0);
		// Statuses are matched with exact, case-sensitive Equals; only "Not claim" sends a claim
		// with the ticket id, and every other value only shows a message.
		if (SelectedRow_Hist_Status.Equals("Not claim")) {
			PreeLoader.Inst.Show();
			SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_CLAIM(SeletcedRow_TicketID));
		} else if (SelectedRow_Hist_Status.Equals("Loss")) {
			CommenMSG.Inst.MSG("TICKET CLAIM", "You loss or not played the game!");
		} else if (SelectedRow_Hist_Status.Equals("Claim")) {
			CommenMSG.Inst.MSG("TICKET CLAIM", "You already claimed!");
		} else if (SelectedRow_Hist_Status.Equals("Canceled")) {
			CommenMSG.Inst.MSG("TICKET CLAIM", "You already canceled!");
		} else {
			CommenMSG.Inst.MSG("TICKET CLAIM", "Ticket not available!");
		}
	}

	public void CLICL_REPRINT()
	{
		Lucky12_SoundManager.Inst.PlaySFX(0);
		PreeLoader.Inst.Show();
		// Printing happens only in report mode and uses the first row of the latest report.
		if (!OpenedHistory) {
			//PRINT REPORT
			PrintingManager.Instance.GenerateFileForPrint_REPORT(RePrint_ReportData);
		}
	}

	public void CLICK_ALL_CLAIM()
	{
		Lucky12_SoundManager.Inst.PlaySFX(0);
		PreeLoader.Inst.Show();
		SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_ALL_CLAIM());
	}

	public void CLICK_REFRESH()
	{
		Lucky12_SoundManager.Inst.PlaySFX(0);
		PreeLoader.Inst.Show();
		if (OpenedHistory) {
			SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_GAME_HISTORY(false, "", ""));
		} else {
			SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_REPORT(false, "", ""));
		}
	}

	public void CLICK_CENCEL_BET()
	{
		Lucky12_SoundManager.Inst.PlaySFX(0);
		PreeLoader.Inst.Show();
		// Cancelling sends the row's data id, while claiming sends its ticket id.
		SocketHandler.Inst.SendData(SocketEventManager.Inst.SINGLE_CHANCE_CANCEL_BET_INPUT(SelectedRow_DATA_ID));
	}

	public void OPEN_FULL_DETAILS()
	{
		
		Lucky12_SoundManager.Inst.PlaySFX(0);
		GS.Inst.iTween_Open(GameObject.Find("FullDetailsBox").gameObject);
	}

	public void SET_DetailsPAGE(string ticketid, string gameid, string totplayed, string result, string mainWon, JSONObject Data)
	{

		RePrintData = Data;

		Txt_TicketID_Details.text = ticketid;
		Txt_GameID_Details.text = gameid;
		// The amounts are shown exactly as received, with a rupee sign added in front.
		Txt_PlaayedAmount_Details.text = "₹" + totplayed;
		Txt_Result_Details.text = result;
		Txt_Won_Details.text = "₹" + mainWon;
	}


	public void CLOSE_DETAILS_POP()
	{
		Lucky12_SoundManager.Inst.PlaySFX(0);
		GS.Inst.iTween_Close(GameObject.Find("FullDetailsBox").gameObject,.3f);
	}

}
