/*
 * Builds the outgoing socket messages for account actions and for each game variant, one builder
 * per event. Each builder returns a new JSONObject whose "en" field holds a fixed event name and
 * whose "data" field holds that event's arguments, either as a nested object or as an empty
 * string. Nothing here sends or receives anything: a caller takes the returned object and passes
 * it to whatever does the sending. Most values come from parameters, but some builders read a user
 * id, a selected row id or a current game id from other singletons at the moment they run, so
 * those objects must be populated first. Awake publishes the component through the static Inst
 * field, which is how callers reach these builders.
 */
using UnityEngine;

public class SocketEventManager : MonoBehaviour
{
    /// <summary>
    /// Set by Awake to the component that woke most recently. If a second instance ever wakes, it
    /// replaces the first. Before any Awake has run, the field has its default value of null.
    /// </summary>
    public static SocketEventManager Inst;
    /// <summary>
    /// Unity calls this when the component loads. Another script that reads Inst in its own Awake
    /// may run first and see null, because Awake order across different objects is not fixed unless
    /// a script execution order is configured.
    /// </summary>
    private void Awake()
    {
        Inst = this;
    }
    #region SEND
    /// <summary>
    /// Builds the login request. The event is AppLunchDetails, and user_name and password are
    /// copied straight from the arguments with no trimming, hashing or empty check. For example,
    /// ("u1","x") gives {"en":"AppLunchDetails","data":{"user_name":"u1","password":"x"}}.
    /// </summary>
    internal JSONObject AppLunchDetails(string userName, string Password)
    {
        // O is the outer envelope and Data holds the event's arguments. Data is filled in first
        // and then attached under "data", a two-level shape that every builder in this class
        // repeats.
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        // The event name is a literal, and the exact spelling is what goes out, so a typo here
        // changes which event the other end sees.
        O.AddField("en", "AppLunchDetails");
        Data.AddField("user_name", userName);
        Data.AddField("password", Password);
        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Sends ResetPassword with the keys Old_password and New_password. These keys start with a
    /// capital letter, unlike the lower-case keys used at login. Both values pass through
    /// unchanged, and nothing here checks that they differ or are non-empty.
    /// </summary>
    internal JSONObject ResetPassword(string OldPassword, string Password)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ResetPassword");
        Data.AddField("Old_password", OldPassword);
        Data.AddField("New_password", Password);

        O.AddField("data", Data);
        return O;
    }
    #region OTHERS
    /// <summary>
    /// Unlike the per-game history builders, this one sends the user id under _id and the range
    /// under from and to, not from_date/to_date or start_date/end_date. Both dates are strings and
    /// are sent in whatever format the caller gives.
    /// </summary>
    internal JSONObject GAME_HISTORY(string FromDate, string EndDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "GAME_HISTORY");
        // The id is read from GS.Inst._userData when this runs, not when the class loads. That
        // data must already be populated, or this access fails before any message is returned.
        Data.AddField("_id", GS.Inst._userData.Id);
        Data.AddField("from", FromDate);
        Data.AddField("to", EndDate);
        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Takes no parameters and sends only the current user id, read from the same place as in
    /// GAME_HISTORY, so the request always concerns whoever is stored there at call time.
    /// </summary>
    internal JSONObject WITHDRAW_DETAILS()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "WITHDRAW_DETAILS");
        Data.AddField("_id", GS.Inst._userData.Id);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// The amount arrives as a string and is added with the string overload, so it is sent as a
    /// JSON string and not a number. No parsing or range check happens here, so a value such as
    /// "abc" goes out as given. No user id is added, unlike WITHDRAW_DETAILS.
    /// </summary>
    internal JSONObject PLACE_WITHDRAW_REQUEST(string amount)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "PLACE_WITHDRAW_REQUEST");
        Data.AddField("amount", amount);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// The caller's wid is sent unchanged under the wid key to name the withdraw request to cancel.
    /// Like PLACE_WITHDRAW_REQUEST, it carries no user id.
    /// </summary>
    internal JSONObject CANCEL_WITHDRAW_REQUEST(string wid)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "CANCEL_WITHDRAW_REQUEST");
        Data.AddField("wid", wid);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// The type is always the literal All. There is no parameter to narrow it, so every call
    /// produces the same message.
    /// </summary>
    internal JSONObject TRANSACTIONS()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "TRANSACTIONS");
        // Hard-coded filter value. Changing it changes every TRANSACTIONS request, because no
        // caller can override it.
        Data.AddField("type", "All");

        O.AddField("data", Data);
        return O;
    }

    #endregion
    #region Lucky_Card_Game
    #region 16_Game

    /// <summary>
    /// Place-bet builders in every game share this shape. bet_value is added through the int
    /// overload, so it is sent as a JSON number, and card carries the caller's string untouched.
    /// For example, (10, "c1") gives data {"bet_value":10,"card":"c1"}. If several cards are bet at
    /// once, the caller must already have combined them into this one string.
    /// </summary>
    internal JSONObject LUCKY_CARD_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_PLACE_BET");
        // Because betValue is an int, fractional stakes cannot be expressed here, and a negative
        // value is not rejected.
        Data.AddField("bet_value", betValue);
        Data.AddField("card", PlacedAllCardName);
        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Repeat-bet takes no arguments. data is set to an empty string instead of an empty object, so
    /// the receiving side gets "data":"" and not a map of fields.
    /// </summary>
    internal JSONObject LUCKY_CARD_REPEAT_BET()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "LUCKY_CARD_REPEAT_BET");
        // The string overload of AddField is used here, which is why data becomes a string value
        // rather than a nested JSONObject.
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// The method is named CLAIM_TICKET, but the event it sends is LUCKY_CARD_CLAIM. The id goes
    /// under ticketID with a capital ID, unlike the ticket_id key used by
    /// SINGLE_CHANCE_GAME_SPECIFIC_INFO.
    /// </summary>
    internal JSONObject LUCKY_CARD_CLAIM_TICKET(string ticketID)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_CLAIM");
        Data.AddField("ticketID", ticketID);

        O.AddField("data", Data);
        return O;
    }

    /// <summary>
    /// Requests the current game state for this card game with an empty-string data field, the same
    /// shape as the other argument-free requests.
    /// </summary>
    internal JSONObject LUCKY_CARD_GAME_INFO(bool gametype)
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "LUCKY_CARD_GAME_INFO");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Builds the close-game event for this card game with no arguments. It only builds the message
    /// and does no client-side teardown of its own.
    /// </summary>
    internal JSONObject LUCKY_CARD_CLOSE_GAME()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "LUCKY_CARD_CLOSE_GAME");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Sends from_date and to_date as plain strings. LUCKY_CARD_16_GAME_HISTORY below uses a
    /// different event and the keys is_filter, start_date and end_date, so the two history builders
    /// are not interchangeable.
    /// </summary>
    internal JSONObject LUCKY_CARD_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_GAME_HISTORY");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Uses the same from_date/to_date keys as LUCKY_CARD_GAME_HISTORY, and only the event name
    /// differs. Swapping the two builders therefore still produces a well-formed message, but a
    /// different request.
    /// </summary>
    internal JSONObject LUCKY_CARD_GAME_REPORT(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_GAME_REPORT");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }

    /// <summary>
    /// is_filter goes through the bool overload, so it is sent as JSON true or false. Both date
    /// strings are always added even when filter is false, so a caller passing false still has to
    /// supply two strings.
    /// </summary>
    internal JSONObject LUCKY_CARD_16_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_16_GAME_HISTORY");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Mirrors LUCKY_CARD_16_GAME_HISTORY key for key. For example, (true, s, e) gives data
    /// {"is_filter":true,"start_date":s,"end_date":e} under the event LUCKY_CARD_16_REPORT.
    /// </summary>
    internal JSONObject LUCKY_CARD_16_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_16_REPORT");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }


    /// <summary>
    /// Claims one ticket by id under ticketID, using the event LUCKY_CARD_16_CLAIM. This is a
    /// different event from the LUCKY_CARD_CLAIM sent by LUCKY_CARD_CLAIM_TICKET.
    /// </summary>
    internal JSONObject LUCKY_CARD_16_CLAIM(string ticketID)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_16_CLAIM");
        Data.AddField("ticketID", ticketID);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Claims without naming a ticket. data is just the empty string, so the message carries no ids
    /// at all.
    /// </summary>
    internal JSONObject LUCKY_CARD_16_ALL_CLAIM()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "LUCKY_CARD_16_ALL_CLAIM");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Takes no argument and instead reads the game id to cancel from
    /// Lucky16_GameInfo_Manager.Inst.SelectedRow_DATA_ID. The row therefore has to be selected in
    /// that manager before this is called; otherwise, whatever id it currently holds is sent under
    /// g_id.
    /// </summary>
    internal JSONObject LUCKY_CARD_16_CANCEL_BET()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_16_CANCEL_BET");
        // Read when the builder runs. If Lucky16_GameInfo_Manager.Inst is not yet set, this line
        // fails and nothing is returned.
        Data.AddField("g_id", Lucky16_GameInfo_Manager.Inst.SelectedRow_DATA_ID);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// ac is sent as a JSON boolean under auto_claim, so passing true gives data
    /// {"auto_claim":true}. Every AUTO_ON_OFF builder in this class uses this same one-key shape.
    /// </summary>
    internal JSONObject LUCKY_CARD_16_AUTO_ON_OFF(bool ac)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_16_AUTO_ON_OFF");
        Data.AddField("auto_claim", ac);

        O.AddField("data", Data);
        return O;
    }



    /// <summary>
    /// The TRIPLE builders sit in the 16_Game region but use their own TRIPLE_ event prefix and
    /// their own manager for cancellation. This one sends TRIPLE_GAME_INFO with an empty-string
    /// data field.
    /// </summary>
    internal JSONObject TRIPLE_GAME_INFO(bool gametype)
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "TRIPLE_GAME_INFO");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Same auto_claim boolean shape as the card games, sent as the TRIPLE_AUTO_ON_OFF event.
    /// </summary>
    internal JSONObject TRIPLE_AUTO_ON_OFF(bool ac)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "TRIPLE_AUTO_ON_OFF");
        Data.AddField("auto_claim", ac);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Argument-free close event for the TRIPLE game.
    /// </summary>
    internal JSONObject TRIPLE_CLOSE_GAME()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "TRIPLE_CLOSE_GAME");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Only the filtered three-argument history form exists for TRIPLE. There is no
    /// from_date/to_date overload in this group.
    /// </summary>
    internal JSONObject TRIPLE_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "TRIPLE_GAME_HISTORY");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered report for TRIPLE. The keys match TRIPLE_GAME_HISTORY, and only the event name
    /// differs.
    /// </summary>
    internal JSONObject TRIPLE_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "TRIPLE_REPORT");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Claims everything for TRIPLE without any ids, with data sent as an empty string.
    /// </summary>
    internal JSONObject TRIPLE_ALL_CLAIM()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "TRIPLE_ALL_CLAIM");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// The id comes from Tripple_GameInfoManager.Inst.SelectedRow_DATA_ID, a different manager from
    /// the card games, so selecting a row in another game's screen has no effect on this value.
    /// </summary>
    internal JSONObject TRIPLE_CANCEL_BET()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "TRIPLE_CANCEL_BET");
        Data.AddField("g_id", Tripple_GameInfoManager.Inst.SelectedRow_DATA_ID);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Sends TRIPLE_CLAIM with a g_id key set to an empty string and no ticketID key. It shares its
    /// event name with TRIPLE_CLAIM_TICKET but not its key.
    /// </summary>
    internal JSONObject TRIPLE_CLAIM()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "TRIPLE_CLAIM");
        Data.AddField("g_id", "");

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Named CLAIM_TICKET but sends the same TRIPLE_CLAIM event as TRIPLE_CLAIM, this time with the
    /// caller's id under ticketID.
    /// </summary>
    internal JSONObject TRIPLE_CLAIM_TICKET(string ticketID)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "TRIPLE_CLAIM");
        Data.AddField("ticketID", ticketID);

        O.AddField("data", Data);
        return O;
    }

    #endregion
    #region 12_One_Game
    /// <summary>
    /// Place-bet for the 12_ONE card game. bet_value is sent as an int and card as the caller's
    /// string, giving event LUCKY_CARD_12_ONE_PLACE_BET.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_ONE_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_ONE_PLACE_BET");
        Data.AddField("bet_value", betValue);
        Data.AddField("card", PlacedAllCardName);
        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Repeat-bet for 12_ONE with no arguments. data is an empty string.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_ONE_REPEAT_BET()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_ONE_REPEAT_BET");
        O.AddField("data", "");

        return O;
    }

    /// <summary>
    /// The method name ends in CLAIM_TICKET, while the event is LUCKY_CARD_12_ONE_CLAIM. The id
    /// goes under ticketID.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_ONE_CLAIM_TICKET(string ticketID)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_ONE_CLAIM");
        Data.AddField("ticketID", ticketID);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Game-info request for 12_ONE with an empty-string data field.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_ONE_GAME_INFO(bool gametype)
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_ONE_GAME_INFO");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Close event for 12_ONE, with no arguments.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_ONE_CLOSE_GAME()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_ONE_CLOSE_GAME");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// This overload and the (bool, string, string) overload below both send
    /// LUCKY_CARD_12_ONE_GAME_HISTORY but with different keys. The argument list chosen by the
    /// caller decides which key set goes out: two strings select this from_date/to_date form.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_ONE_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_ONE_GAME_HISTORY");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }

    /// <summary>
    /// The event here is LUCKY_CARD_12_ONE_GAME_REPORT, while the filtered report below sends
    /// LUCKY_CARD_12_ONE_REPORT. The two report builders differ in event name as well as in keys.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_ONE_GAME_REPORT(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_ONE_GAME_REPORT");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered overload of the 12_ONE history request. It sends the same event as the two-string
    /// form but with is_filter, start_date and end_date.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_ONE_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_ONE_GAME_HISTORY");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered report for 12_ONE using the shorter event name LUCKY_CARD_12_ONE_REPORT.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_ONE_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_ONE_REPORT");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Claim-all for 12_ONE, with no ids in the message.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_ONE_ALL_CLAIM()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_ONE_ALL_CLAIM");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Reads the game id from Lucky12_GameInfo_Manager.Inst.SelectedRow_DATA_ID.
    /// LUCKY_CARD_12_TWO_CANCEL_BET reads the same property, so one selection in that manager feeds
    /// both cancel builders.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_ONE_CANCEL_BET()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_ONE_CANCEL_BET");
        Data.AddField("g_id", Lucky12_GameInfo_Manager.Inst.SelectedRow_DATA_ID);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Auto-claim switch for 12_ONE, sent as a boolean under auto_claim.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_ONE_AUTO_ON_OFF(bool ac)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_ONE_AUTO_ON_OFF");
        Data.AddField("auto_claim", ac);

        O.AddField("data", Data);

        return O;
    }
    #endregion
    #region Roulette
    /// <summary>
    /// Place-bet for the ROULETTE group, using the shared bet_value/card shape. For example, (5,
    /// "c1") gives data {"bet_value":5,"card":"c1"}.
    /// </summary>
    internal JSONObject ROULETTE_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_PLACE_BET");
        Data.AddField("bet_value", betValue);
        Data.AddField("card", PlacedAllCardName);
        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Repeat-bet for ROULETTE with an empty-string data field.
    /// </summary>
    internal JSONObject ROULETTE_REPEAT_BET()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "ROULETTE_REPEAT_BET");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Named CLAIM_TICKET but sends ROULETTE_CLAIM, with the id under ticketID.
    /// </summary>
    internal JSONObject ROULETTE_CLAIM_TICKET(string ticketID)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_CLAIM");
        Data.AddField("ticketID", ticketID);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Game-info request for ROULETTE with no arguments in the message.
    /// </summary>
    internal JSONObject ROULETTE_GAME_INFO(bool gametype)
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "ROULETTE_GAME_INFO");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Close event for ROULETTE.
    /// </summary>
    internal JSONObject ROULETTE_CLOSE_GAME()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "ROULETTE_CLOSE_GAME");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Two-string overload of ROULETTE_GAME_HISTORY, sending from_date and to_date.
    /// </summary>
    internal JSONObject ROULETTE_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_GAME_HISTORY");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Sends ROULETTE_GAME_REPORT, while the filtered report below sends ROULETTE_REPORT, so the
    /// two reports use different event names.
    /// </summary>
    internal JSONObject ROULETTE_GAME_REPORT(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_GAME_REPORT");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered overload sending the same ROULETTE_GAME_HISTORY event with is_filter, start_date
    /// and end_date.
    /// </summary>
    internal JSONObject ROULETTE_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_GAME_HISTORY");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered report for ROULETTE under the event ROULETTE_REPORT.
    /// </summary>
    internal JSONObject ROULETTE_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_REPORT");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Claim-all for ROULETTE, with data as an empty string.
    /// </summary>
    internal JSONObject ROULETTE_ALL_CLAIM()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "ROULETTE_ALL_CLAIM");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// The id comes from Roullate00_GameInfo_Manager. This is a separate type from the
    /// Roullate_0_GameInfo_Manager used by ROULETTE0_CANCEL_BET, so each roulette variant cancels
    /// from its own selection.
    /// </summary>
    internal JSONObject ROULETTE_CANCEL_BET()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_CANCEL_BET");
        Data.AddField("g_id", Roullate00_GameInfo_Manager.Inst.SelectedRow_DATA_ID);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Auto-claim switch for ROULETTE as a boolean under auto_claim.
    /// </summary>
    internal JSONObject ROULETTE_AUTO_ON_OFF(bool ac)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_AUTO_ON_OFF");
        Data.AddField("auto_claim", ac);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Methods in this group are named ROULETTE0, but every event they send begins ROULETTE_ZERO_,
    /// so searching by event name needs that prefix.
    /// </summary>
    internal JSONObject ROULETTE0_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_PLACE_BET");
        Data.AddField("bet_value", betValue);
        Data.AddField("card", PlacedAllCardName);
        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Despite the extra L at the start of the method name, the event is ROULETTE_ZERO_REPEAT_BET,
    /// the same prefix as the rest of the group.
    /// </summary>
    internal JSONObject LROULETTE0_REPEAT_BET()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_REPEAT_BET");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Sends ROULETTE_ZERO_CLAIM with the caller's id under ticketID.
    /// </summary>
    internal JSONObject ROULETTE0_CLAIM_TICKET(string ticketID)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_CLAIM");
        Data.AddField("ticketID", ticketID);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Game-info request for ROULETTE_ZERO with an empty-string data field.
    /// </summary>
    internal JSONObject ROULETTE0_GAME_INFO(bool gametype)
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_GAME_INFO");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Close event for ROULETTE_ZERO.
    /// </summary>
    internal JSONObject ROULETTE0_CLOSE_GAME()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_CLOSE_GAME");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Two-string history for ROULETTE_ZERO using from_date and to_date.
    /// </summary>
    internal JSONObject ROULETTE0_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_GAME_HISTORY");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Date-range report sent as ROULETTE_ZERO_GAME_REPORT, which differs from the event name of
    /// the filtered ROULETTE_ZERO_REPORT.
    /// </summary>
    internal JSONObject ROULETTE0_GAME_REPORT(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_GAME_REPORT");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered overload of the ROULETTE_ZERO history request, with the same event but
    /// is_filter/start_date/end_date keys.
    /// </summary>
    internal JSONObject ROULETTE0_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_GAME_HISTORY");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered report for ROULETTE_ZERO.
    /// </summary>
    internal JSONObject ROULETTE0_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_REPORT");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Claim-all for ROULETTE_ZERO with no ids.
    /// </summary>
    internal JSONObject ROULETTE0_ALL_CLAIM()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_ALL_CLAIM");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Reads Roullate_0_GameInfo_Manager.Inst.SelectedRow_DATA_ID when it runs, so the row must
    /// already be chosen in that manager.
    /// </summary>
    internal JSONObject ROULETTE0_CANCEL_BET()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_CANCEL_BET");
        Data.AddField("g_id", Roullate_0_GameInfo_Manager.Inst.SelectedRow_DATA_ID);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Auto-claim switch for ROULETTE_ZERO.
    /// </summary>
    internal JSONObject ROULETTE0_AUTO_ON_OFF(bool ac)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_AUTO_ON_OFF");
        Data.AddField("auto_claim", ac);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// The MINI builders send events prefixed ROULETTE_ZERO_3D_, not ROULETTE_MINI_. This one
    /// places a bet using the shared bet_value/card shape.
    /// </summary>
    internal JSONObject ROULETTE_MINI_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_3D_PLACE_BET");
        Data.AddField("bet_value", betValue);
        Data.AddField("card", PlacedAllCardName);
        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Repeat-bet for the ROULETTE_ZERO_3D event set, with no arguments.
    /// </summary>
    internal JSONObject ROULETTE_MINI_REPEAT_BET()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_3D_REPEAT_BET");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// One-argument overload of ROULETTE_MINI_CLAIM that sends ROULETTE_ZERO_3D_CLAIM with the id
    /// under ticketID. Compare it with the zero-argument overload further down.
    /// </summary>
    internal JSONObject ROULETTE_MINI_CLAIM(string ticketID)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_3D_CLAIM");
        Data.AddField("ticketID", ticketID);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Game-info request for ROULETTE_ZERO_3D with an empty-string data field.
    /// </summary>
    internal JSONObject ROULETTE_MINI_GAME_INFO(bool gametype)
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_3D_GAME_INFO");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Close event for ROULETTE_ZERO_3D.
    /// </summary>
    internal JSONObject ROULETTE_MINI_CLOSE_GAME()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_3D_CLOSE_GAME");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Two-string history for ROULETTE_ZERO_3D using from_date and to_date.
    /// </summary>
    internal JSONObject ROULETTE_MINI_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_3D_GAME_HISTORY");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Unlike several other groups, this date-range report and the filtered report below both send
    /// ROULETTE_ZERO_3D_REPORT, so the two messages differ only in their keys.
    /// </summary>
    internal JSONObject ROULETTE_MINI_REPORT(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_3D_REPORT");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered overload of the ROULETTE_ZERO_3D history request.
    /// </summary>
    internal JSONObject ROULETTE_MINI_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_3D_GAME_HISTORY");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered overload of ROULETTE_MINI_REPORT, picked when the first argument is a bool.
    /// </summary>
    internal JSONObject ROULETTE_MINI_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_3D_REPORT");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Zero-argument overload of ROULETTE_MINI_CLAIM. It uses the same event but adds g_id set to
    /// an empty string instead of a ticketID, so the two overloads do not send the same keys.
    /// </summary>
    internal JSONObject ROULETTE_MINI_CLAIM()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_3D_CLAIM");
        Data.AddField("g_id", "");

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Claim-all for ROULETTE_ZERO_3D, with data as an empty string.
    /// </summary>
    internal JSONObject ROULETTE_MINI_ALL_CLAIM()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_3D_ALL_CLAIM");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Reads the id from Roullate_Mini_GameInfo_Manager, which is separate from the other roulette
    /// managers.
    /// </summary>
    internal JSONObject ROULETTE_MINI_CANCEL_BET()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_3D_CANCEL_BET");
        Data.AddField("g_id", Roullate_Mini_GameInfo_Manager.Inst.SelectedRow_DATA_ID);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Auto-claim switch for ROULETTE_ZERO_3D.
    /// </summary>
    internal JSONObject ROULETTE_MINI_AUTO_ON_OFF(bool ac)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_ZERO_3D_AUTO_ON_OFF");
        Data.AddField("auto_claim", ac);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Place-bet for the European roulette variant, with the usual int bet_value and string card.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_EUROPEAN_PLACE_BET");
        Data.AddField("bet_value", betValue);
        Data.AddField("card", PlacedAllCardName);
        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Repeat-bet for ROULETTE_EUROPEAN, with no arguments.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_REPEAT_BET()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "ROULETTE_EUROPEAN_REPEAT_BET");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Named CLAIM_TICKET but sends ROULETTE_EUROPEAN_CLAIM with ticketID, which is the same event
    /// as the zero-argument ROULETTE_EUROPEAN_CLAIM below, though with a different key.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_CLAIM_TICKET(string ticketID)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_EUROPEAN_CLAIM");
        Data.AddField("ticketID", ticketID);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Game-info request for ROULETTE_EUROPEAN.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_GAME_INFO(bool gametype)
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "ROULETTE_EUROPEAN_GAME_INFO");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Close event for ROULETTE_EUROPEAN.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_CLOSE_GAME()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "ROULETTE_EUROPEAN_CLOSE_GAME");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Two-string history overload using from_date and to_date.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_EUROPEAN_GAME_HISTORY");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// In this group the date-range and filtered reports share the event ROULETTE_EUROPEAN_REPORT
    /// and are told apart only by their keys.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_REPORT(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_EUROPEAN_REPORT");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered history overload, with the same event as the two-string form.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_EUROPEAN_GAME_HISTORY");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered report overload, selected by the leading bool.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_EUROPEAN_REPORT");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Sends ROULETTE_EUROPEAN_CLAIM with g_id set to an empty string, not a ticketID.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_CLAIM()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_EUROPEAN_CLAIM");
        Data.AddField("g_id", "");

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Claim-all for ROULETTE_EUROPEAN with no ids.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_ALL_CLAIM()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "ROULETTE_EUROPEAN_ALL_CLAIM");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Reads the id from EU_GameInfo.Inst.SelectedRow_DATA_ID at call time.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_CANCEL_BET()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_EUROPEAN_CANCEL_BET");
        // If EU_GameInfo.Inst has not been set, this access fails before the message is built.
        Data.AddField("g_id", EU_GameInfo.Inst.SelectedRow_DATA_ID);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Auto-claim switch for ROULETTE_EUROPEAN.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_AUTO_ON_OFF(bool ac)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ROULETTE_EUROPEAN_AUTO_ON_OFF");
        Data.AddField("auto_claim", ac);

        O.AddField("data", Data);

        return O;
    }
    #endregion
    #endregion
    #region SINGLE_CHANCE_GAME
    /// <summary>
    /// Place-bet for the SINGLE_CHANCE game. The _Coupen and THREE variants further down follow the
    /// same shape under their own SINGLE_CHANCE_TWO_ and SINGLE_CHANCE_THREE_ events.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_PLACE_BET");
        Data.AddField("bet_value", betValue);
        Data.AddField("card", PlacedAllCardName);
        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Repeat-bet for SINGLE_CHANCE, with data as an empty string.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_REPEAT_BET()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_REPEAT_BET");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Claims one ticket, sending the caller's id under ticketID in the SINGLE_CHANCE_CLAIM event.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_CLAIM(string ticketID)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_CLAIM");
        Data.AddField("ticketID", ticketID);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Game-info request for SINGLE_CHANCE.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_GAME_INFO(bool gametype)
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_GAME_INFO");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Close event for SINGLE_CHANCE.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_CLOSE_GAME()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_CLOSE_GAME");
        O.AddField("data", "");

        return O;
    }

    /// <summary>
    /// Two-string history using from_date and to_date.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_GAME_HISTORY");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Date-range report. It shares the event SINGLE_CHANCE_REPORT with the filtered overload
    /// below, which differs only in keys.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_REPORT(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_REPORT");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered history overload with is_filter, start_date and end_date.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_GAME_HISTORY");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Takes one date rather than a range and sends it under date. No other builder here sends a
    /// result-history event.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_GAME_RESULT_HISTORY(string Date)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_GAME_RESULT_HISTORY");
        Data.AddField("date", Date);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered report overload for SINGLE_CHANCE.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_REPORT");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Claim-all for SINGLE_CHANCE with no ids.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_ALL_CLAIM()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_ALL_CLAIM");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// The id comes from SpinToWin_Account.Inst.SelectedRow_DATA_ID, so the row must already be
    /// selected there. SINGLE_CHANCE_CANCEL_BET_INPUT sends the same event without that dependency.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_CANCEL_BET()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_CANCEL_BET");
        Data.AddField("g_id", SpinToWin_Account.Inst.SelectedRow_DATA_ID);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Same event and key as SINGLE_CHANCE_CANCEL_BET, but the id comes from the argument rather
    /// than a selected row. The parameter is named ticketID, yet its value is sent under g_id.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_CANCEL_BET_INPUT(string ticketID)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_CANCEL_BET");
        Data.AddField("g_id", ticketID);

        O.AddField("data", Data);

        return O;
    }

    /// <summary>
    /// Auto-claim switch for SINGLE_CHANCE, sent as a boolean.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_AUTO_ON_OFF(bool ac)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_AUTO_ON_OFF");
        Data.AddField("auto_claim", ac);

        O.AddField("data", Data);
        return O;
    }

    /// <summary>
    /// The key here is ticket_id in snake case, unlike both the ticketID used by the claim builders
    /// and the g_id used by the other two GAME_SPECIFIC_INFO builders.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_GAME_SPECIFIC_INFO(string ticketID)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_GAME_SPECIFIC_INFO");
        Data.AddField("ticket_id", ticketID);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Takes no parameter and sends a data object whose only key, _id, is an empty string, so every
    /// call produces an identical message.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_DRAW_TIME_SLOT()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_DRAW_TIME_SLOT");
        Data.AddField("_id", "");

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Same fixed shape as SINGLE_CHANCE_DRAW_TIME_SLOT, with only the event name differing.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_GAME_TICKET_LISTS()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_GAME_TICKET_LISTS");
        Data.AddField("_id", "");

        O.AddField("data", Data);
        return O;
    }

    #region FUN Game
    // 3D One Game
    internal JSONObject FUN_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        // Builders in the FUN region send events that all begin SINGLE_CHANCE_3D_ONE_, so the
        // method names and event names do not match. This one uses the shared bet_value/card
        // shape.
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_ONE_PLACE_BET");
        Data.AddField("bet_value", betValue);
        Data.AddField("card", PlacedAllCardName);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Repeat-bet for SINGLE_CHANCE_3D_ONE, with no arguments.
    /// </summary>
    internal JSONObject FUN_REPEAT_BET()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_ONE_REPEAT_BET");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Sends SINGLE_CHANCE_3D_ONE_CLAIM with the caller's id under ticketID.
    /// </summary>
    internal JSONObject FUN_CLAIM(string ticketID)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_ONE_CLAIM");
        Data.AddField("ticketID", ticketID);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Game-info request for SINGLE_CHANCE_3D_ONE.
    /// </summary>
    internal JSONObject FUN_GAME_INFO(bool gametype)
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_ONE_GAME_INFO");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Close event for SINGLE_CHANCE_3D_ONE.
    /// </summary>
    internal JSONObject FUN_CLOSE_GAME()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_ONE_CLOSE_GAME");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Two-string history for SINGLE_CHANCE_3D_ONE using from_date and to_date.
    /// </summary>
    internal JSONObject FUN_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_ONE_GAME_HISTORY");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// The date-range and filtered reports here both send SINGLE_CHANCE_3D_ONE_REPORT and differ
    /// only in keys.
    /// </summary>
    internal JSONObject FUN_REPORT(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_ONE_REPORT");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered history overload for SINGLE_CHANCE_3D_ONE.
    /// </summary>
    internal JSONObject FUN_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_ONE_GAME_HISTORY");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered report overload for SINGLE_CHANCE_3D_ONE.
    /// </summary>
    internal JSONObject FUN_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_ONE_REPORT");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }

    /// <summary>
    /// Builds exactly the same message as FUN_CLAIM, with the same event, key and value, so a
    /// change to the claim format has to be made in both builders.
    /// </summary>
    internal JSONObject FUN_CLAIM_ONE(string ticketID)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_ONE_CLAIM");
        Data.AddField("ticketID", ticketID);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Claim-all for SINGLE_CHANCE_3D_ONE with no ids.
    /// </summary>
    internal JSONObject FUN_ALL_CLAIM()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_ONE_ALL_CLAIM");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Reads the id from Fun_GameInfo.Inst.SelectedRow_DATA_ID. The TWO and THREE cancel builders
    /// read the same property, so one selection there feeds all three.
    /// </summary>
    internal JSONObject FUN_CANCEL_BET()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_ONE_CANCEL_BET");
        Data.AddField("g_id", Fun_GameInfo.Inst.SelectedRow_DATA_ID);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Same event as FUN_CANCEL_BET, but it takes the id from Fun_Manager.Inst.GameID instead of a
    /// selected row, so it cancels whichever game id that manager currently holds.
    /// </summary>
    internal JSONObject FUN_CANCEL_BET_BUTTON()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_ONE_CANCEL_BET");
        // GameID is read at call time. If it has not been set for the current round yet, whatever
        // it holds is sent.
        Data.AddField("g_id", Fun_Manager.Inst.GameID);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Auto-claim switch for SINGLE_CHANCE_3D_ONE.
    /// </summary>
    internal JSONObject FUN_AUTO_ON_OFF(bool ac)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_ONE_AUTO_ON_OFF");
        Data.AddField("auto_claim", ac);

        O.AddField("data", Data);
        return O;
    }

    #endregion
    #region ANDAR_BAHAR
    /// <summary>
    /// Place-bet for ANDAR_BAHAR. For example, (20, "c1") gives data {"bet_value":20,"card":"c1"}.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ANDAR_BAHAR_PLACE_BET");
        Data.AddField("bet_value", betValue);
        Data.AddField("card", PlacedAllCardName);
        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Repeat-bet for ANDAR_BAHAR, with data as an empty string.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_REPEAT_BET()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "ANDAR_BAHAR_REPEAT_BET");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Game-info request for ANDAR_BAHAR.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_GAME_INFO(bool gametype)
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "ANDAR_BAHAR_GAME_INFO");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Close event for ANDAR_BAHAR.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_CLOSE_GAME()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "ANDAR_BAHAR_CLOSE_GAME");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Two-string history using from_date and to_date.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ANDAR_BAHAR_GAME_HISTORY");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// The date-range and filtered reports share the event ANDAR_BAHAR_REPORT and are told apart by
    /// their keys.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_REPORT(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ANDAR_BAHAR_REPORT");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered history overload for ANDAR_BAHAR.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ANDAR_BAHAR_GAME_HISTORY");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered report overload for ANDAR_BAHAR.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ANDAR_BAHAR_REPORT");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Zero-argument overload that sends ticketID set to an empty string. The zero-argument claims
    /// in other groups send g_id instead.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_CLAIM()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ANDAR_BAHAR_CLAIM");
        Data.AddField("ticketID", "");

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// One-argument overload sending the caller's id under ticketID in the same ANDAR_BAHAR_CLAIM
    /// event.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_CLAIM(string ticketID)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ANDAR_BAHAR_CLAIM");
        Data.AddField("ticketID", ticketID);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Claim-all for ANDAR_BAHAR with no ids.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_ALL_CLAIM()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "ANDAR_BAHAR_ALL_CLAIM");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Cancels the row selected in UB_GameInfo, reading SelectedRow_DATA_ID when this runs.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_CANCEL_BET()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ANDAR_BAHAR_CANCEL_BET");
        Data.AddField("g_id", UB_GameInfo.Inst.SelectedRow_DATA_ID);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Same event as ANDAR_BAHAR_CANCEL_BET, but the id comes from UB_Manager.Inst.GameID, the game
    /// id that manager currently holds.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_CANCEL_BET_BUTTON()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ANDAR_BAHAR_CANCEL_BET");
        Data.AddField("g_id", UB_Manager.Inst.GameID);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Auto-claim switch for ANDAR_BAHAR.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_AUTO_ON_OFF(bool ac)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "ANDAR_BAHAR_AUTO_ON_OFF");
        Data.AddField("auto_claim", ac);

        O.AddField("data", Data);
        return O;
    }
    #endregion
    #region LUCKY_SORAT
    /// <summary>
    /// Place-bet for LUCKY_SORAT, using the shared bet_value/card shape.
    /// </summary>
    internal JSONObject LUCKY_SORAT_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_SORAT_PLACE_BET");
        Data.AddField("bet_value", betValue);
        Data.AddField("card", PlacedAllCardName);
        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Repeat-bet for LUCKY_SORAT, with no arguments.
    /// </summary>
    internal JSONObject LUCKY_SORAT_REPEAT_BET()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "LUCKY_SORAT_REPEAT_BET");
        O.AddField("data", "");

        return O;
    }

    /// <summary>
    /// Produces the same message as LUCKY_SORAT_CLAIM further down, with the same event and the
    /// same ticketID key, so the two builders need to stay in step.
    /// </summary>
    internal JSONObject LUCKY_SORAT_CLAIM_TIK(string ticketID)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_SORAT_CLAIM");
        Data.AddField("ticketID", ticketID);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Game-info request for LUCKY_SORAT.
    /// </summary>
    internal JSONObject LUCKY_SORAT_GAME_INFO(bool gametype)
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "LUCKY_SORAT_GAME_INFO");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Close event for LUCKY_SORAT.
    /// </summary>
    internal JSONObject LUCKY_SORAT_CLOSE_GAME()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "LUCKY_SORAT_CLOSE_GAME");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Two-string history using from_date and to_date.
    /// </summary>
    internal JSONObject LUCKY_SORAT_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_SORAT_GAME_HISTORY");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// The date-range and filtered reports share the event LUCKY_SORAT_REPORT and differ only in
    /// their keys.
    /// </summary>
    internal JSONObject LUCKY_SORAT_REPORT(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_SORAT_REPORT");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered history overload for LUCKY_SORAT.
    /// </summary>
    internal JSONObject LUCKY_SORAT_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_SORAT_GAME_HISTORY");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered report overload for LUCKY_SORAT.
    /// </summary>
    internal JSONObject LUCKY_SORAT_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_SORAT_REPORT");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }

    /// <summary>
    /// Identical in output to LUCKY_SORAT_CLAIM_TIK: the event LUCKY_SORAT_CLAIM with the id under
    /// ticketID.
    /// </summary>
    internal JSONObject LUCKY_SORAT_CLAIM(string ticketID)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_SORAT_CLAIM");
        Data.AddField("ticketID", ticketID);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Claim-all for LUCKY_SORAT with no ids.
    /// </summary>
    internal JSONObject LUCKY_SORAT_ALL_CLAIM()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "LUCKY_SORAT_ALL_CLAIM");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Reads the id from Sorat_GameInfo.Inst.SelectedRow_DATA_ID, so the row must already be
    /// selected in that object.
    /// </summary>
    internal JSONObject LUCKY_SORAT_CANCEL_BET()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_SORAT_CANCEL_BET");
        Data.AddField("g_id", Sorat_GameInfo.Inst.SelectedRow_DATA_ID);

        O.AddField("data", Data);

        return O;
    }

    /// <summary>
    /// Auto-claim switch for LUCKY_SORAT.
    /// </summary>
    internal JSONObject LUCKY_SORAT_AUTO_ON_OFF(bool ac)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_SORAT_AUTO_ON_OFF");
        Data.AddField("auto_claim", ac);

        O.AddField("data", Data);
        return O;
    }

    #endregion
    #region 12_Two_Game
    /// <summary>
    /// Place-bet for the 12_TWO card game under the event LUCKY_CARD_12_TWO_PLACE_BET.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_TWO_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_TWO_PLACE_BET");
        Data.AddField("bet_value", betValue);
        Data.AddField("card", PlacedAllCardName);
        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Repeat-bet for 12_TWO, with data as an empty string.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_TWO_REPEAT_BET()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_TWO_REPEAT_BET");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Sends LUCKY_CARD_12_TWO_CLAIM with the caller's id under ticketID.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_TWO_CLAIM_TICKET(string ticketID)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_TWO_CLAIM");
        Data.AddField("ticketID", ticketID);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Game-info request for 12_TWO.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_TWO_GAME_INFO(bool gametype)
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_TWO_GAME_INFO");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Close event for 12_TWO.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_TWO_CLOSE_GAME()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_TWO_CLOSE_GAME");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Two-string history overload for 12_TWO.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_TWO_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_TWO_GAME_HISTORY");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Sends LUCKY_CARD_12_TWO_GAME_REPORT, while the filtered report sends
    /// LUCKY_CARD_12_TWO_REPORT, so the event names differ as well as the keys.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_TWO_GAME_REPORT(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_TWO_GAME_REPORT");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered history overload for 12_TWO, with the same event as the two-string form.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_TWO_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_TWO_GAME_HISTORY");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered report for 12_TWO under the shorter event name.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_TWO_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_TWO_REPORT");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Claim-all for 12_TWO with no ids.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_TWO_ALL_CLAIM()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_TWO_ALL_CLAIM");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Reads Lucky12_GameInfo_Manager, the same source as LUCKY_CARD_12_ONE_CANCEL_BET, so the id
    /// sent depends on whichever row is currently selected in that shared manager.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_TWO_CANCEL_BET()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_TWO_CANCEL_BET");
        Data.AddField("g_id", Lucky12_GameInfo_Manager.Inst.SelectedRow_DATA_ID);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Auto-claim switch for 12_TWO.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_TWO_AUTO_ON_OFF(bool ac)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_TWO_AUTO_ON_OFF");
        Data.AddField("auto_claim", ac);

        O.AddField("data", Data);

        return O;
    }
    #endregion
    #region FUN 2
    /// <summary>
    /// The FUN 2 builders send events prefixed SINGLE_CHANCE_3D_TWO_. Apart from that, they mirror
    /// the FUN builders.
    /// </summary>
    internal JSONObject FUN_PLACE_BET_TWO(int betValue, string PlacedAllCardName)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_TWO_PLACE_BET");
        Data.AddField("bet_value", betValue);
        Data.AddField("card", PlacedAllCardName);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Repeat-bet for SINGLE_CHANCE_3D_TWO, with no arguments.
    /// </summary>
    internal JSONObject FUN_REPEAT_BET_TWO()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_TWO_REPEAT_BET");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Sends SINGLE_CHANCE_3D_TWO_CLAIM with ticketID.
    /// </summary>
    internal JSONObject FUN_CLAIM_TWO(string ticketID)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_TWO_CLAIM");
        Data.AddField("ticketID", ticketID);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Game-info request for SINGLE_CHANCE_3D_TWO.
    /// </summary>
    internal JSONObject FUN_GAME_INFO_TWO(bool gametype)
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_TWO_GAME_INFO");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Close event for SINGLE_CHANCE_3D_TWO.
    /// </summary>
    internal JSONObject FUN_CLOSE_GAME_TWO()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_TWO_CLOSE_GAME");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Two-string history overload for SINGLE_CHANCE_3D_TWO.
    /// </summary>
    internal JSONObject FUN_GAME_HISTORY_TWO(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_TWO_GAME_HISTORY");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// The date-range and filtered reports here share the event SINGLE_CHANCE_3D_TWO_REPORT.
    /// </summary>
    internal JSONObject FUN_REPORT_TWO(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_TWO_REPORT");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered history overload for SINGLE_CHANCE_3D_TWO.
    /// </summary>
    internal JSONObject FUN_GAME_HISTORY_TWO(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_TWO_GAME_HISTORY");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered report overload for SINGLE_CHANCE_3D_TWO.
    /// </summary>
    internal JSONObject FUN_REPORT_TWO(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_TWO_REPORT");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }

    /// <summary>
    /// Claim-all for SINGLE_CHANCE_3D_TWO with no ids.
    /// </summary>
    internal JSONObject FUN_ALL_CLAIM_TWO()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_TWO_ALL_CLAIM");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Reads the same Fun_GameInfo.Inst.SelectedRow_DATA_ID as FUN_CANCEL_BET. Only the event name
    /// tells the receiver which variant the cancel belongs to.
    /// </summary>
    internal JSONObject FUN_CANCEL_BET_TWO()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_TWO_CANCEL_BET");
        Data.AddField("g_id", Fun_GameInfo.Inst.SelectedRow_DATA_ID);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Takes the id from the shared Fun_Manager.Inst.GameID, like FUN_CANCEL_BET_BUTTON, but sends
    /// the SINGLE_CHANCE_3D_TWO_ event.
    /// </summary>
    internal JSONObject FUN_CANCEL_BET_BUTTON_TWO()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_TWO_CANCEL_BET");
        Data.AddField("g_id", Fun_Manager.Inst.GameID);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Auto-claim switch for SINGLE_CHANCE_3D_TWO.
    /// </summary>
    internal JSONObject FUN_AUTO_ON_OFF_TWO(bool ac)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_TWO_AUTO_ON_OFF");
        Data.AddField("auto_claim", ac);

        O.AddField("data", Data);

        return O;
    }
    #endregion

    #region FUN 3
    /// <summary>
    /// The FUN 3 builders send events prefixed SINGLE_CHANCE_3D_THREE_, using the same shapes as
    /// FUN and FUN 2.
    /// </summary>
    internal JSONObject FUN_PLACE_BET_THREE(int betValue, string PlacedAllCardName)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_THREE_PLACE_BET");
        Data.AddField("bet_value", betValue);
        Data.AddField("card", PlacedAllCardName);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Repeat-bet for SINGLE_CHANCE_3D_THREE.
    /// </summary>
    internal JSONObject FUN_REPEAT_BET_THREE()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_THREE_REPEAT_BET");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Sends SINGLE_CHANCE_3D_THREE_CLAIM with ticketID.
    /// </summary>
    internal JSONObject FUN_CLAIM_THREE(string ticketID)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_THREE_CLAIM");
        Data.AddField("ticketID", ticketID);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Game-info request for SINGLE_CHANCE_3D_THREE.
    /// </summary>
    internal JSONObject FUN_GAME_INFO_THREE(bool gametype)
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_THREE_GAME_INFO");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Close event for SINGLE_CHANCE_3D_THREE.
    /// </summary>
    internal JSONObject FUN_CLOSE_GAME_THREE()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_THREE_CLOSE_GAME");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Two-string history overload for SINGLE_CHANCE_3D_THREE.
    /// </summary>
    internal JSONObject FUN_GAME_HISTORY_THREE(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_THREE_GAME_HISTORY");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// The date-range and filtered reports here share the event SINGLE_CHANCE_3D_THREE_REPORT.
    /// </summary>
    internal JSONObject FUN_REPORT_THREE(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_THREE_REPORT");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered history overload for SINGLE_CHANCE_3D_THREE.
    /// </summary>
    internal JSONObject FUN_GAME_HISTORY_THREE(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_THREE_GAME_HISTORY");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered report overload for SINGLE_CHANCE_3D_THREE.
    /// </summary>
    internal JSONObject FUN_REPORT_THREE(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_THREE_REPORT");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }

    /// <summary>
    /// Claim-all for SINGLE_CHANCE_3D_THREE with no ids.
    /// </summary>
    internal JSONObject FUN_ALL_CLAIM_THREE()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_THREE_ALL_CLAIM");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Uses the same Fun_GameInfo selection as the FUN and FUN 2 cancel builders, under the THREE
    /// event.
    /// </summary>
    internal JSONObject FUN_CANCEL_BET_THREE()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_THREE_CANCEL_BET");
        Data.AddField("g_id", Fun_GameInfo.Inst.SelectedRow_DATA_ID);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Uses the same Fun_Manager.Inst.GameID as the other button cancels, under the THREE event.
    /// </summary>
    internal JSONObject FUN_CANCEL_BET_BUTTON_THREE()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_THREE_CANCEL_BET");
        Data.AddField("g_id", Fun_Manager.Inst.GameID);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Auto-claim switch for SINGLE_CHANCE_3D_THREE.
    /// </summary>
    internal JSONObject FUN_AUTO_ON_OFF_THREE(bool ac)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_3D_THREE_AUTO_ON_OFF");
        Data.AddField("auto_claim", ac);

        O.AddField("data", Data);

        return O;
    }
    #endregion
    #region 12_Three_Game
    /// <summary>
    /// Place-bet for the 12_THREE card game under the event LUCKY_CARD_12_THREE_PLACE_BET.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_THREE_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_THREE_PLACE_BET");
        Data.AddField("bet_value", betValue);
        Data.AddField("card", PlacedAllCardName);
        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Repeat-bet for 12_THREE, with data as an empty string.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_THREE_REPEAT_BET()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_THREE_REPEAT_BET");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Builds the same message as LUCKY_CARD_12_THREE_CLAIM just below: the event
    /// LUCKY_CARD_12_THREE_CLAIM with ticketID.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_THREE_CLAIM_TICKET(string ticketID)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_THREE_CLAIM");
        Data.AddField("ticketID", ticketID);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Identical in output to LUCKY_CARD_12_THREE_CLAIM_TICKET, so the two builders need to change
    /// together.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_THREE_CLAIM(string ticketID)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_THREE_CLAIM");
        Data.AddField("ticketID", ticketID);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Game-info request for 12_THREE.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_THREE_GAME_INFO(bool gametype)
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_THREE_GAME_INFO");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// The method name omits THREE, but the event it sends is LUCKY_CARD_12_THREE_CLOSE_GAME, so it
    /// closes the 12_THREE game specifically.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_CLOSE_GAME()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_THREE_CLOSE_GAME");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Two-string history overload for 12_THREE.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_THREE_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_THREE_GAME_HISTORY");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Sends LUCKY_CARD_12_THREE_GAME_REPORT, while the filtered form sends
    /// LUCKY_CARD_12_THREE_REPORT.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_THREE_GAME_REPORT(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_THREE_GAME_REPORT");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered history overload for 12_THREE.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_THREE_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_THREE_GAME_HISTORY");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered report for 12_THREE.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_THREE_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_THREE_REPORT");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Asks for one game's details by id, sent under g_id. SINGLE_CHANCE_GAME_SPECIFIC_INFO uses
    /// ticket_id instead.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_THREE_GAME_SPECIFIC_INFO(string id)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_THREE_GAME_SPECIFIC_INFO");
        Data.AddField("g_id", id);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Claim-all for 12_THREE with no ids.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_THREE_ALL_CLAIM()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_THREE_ALL_CLAIM");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Reads the id from Lucky12_Couopen_GameInfo_Manager, not the Lucky12_GameInfo_Manager used by
    /// 12_ONE and 12_TWO, so this game keeps its own selection.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_THREE_CANCEL_BET()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_THREE_CANCEL_BET");
        Data.AddField("g_id", Lucky12_Couopen_GameInfo_Manager.Inst.SelectedRow_DATA_ID);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Auto-claim switch for 12_THREE.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_THREE_AUTO_ON_OFF(bool ac)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "LUCKY_CARD_12_THREE_AUTO_ON_OFF");
        Data.AddField("auto_claim", ac);

        O.AddField("data", Data);

        return O;
    }
    #endregion
    #region SPIN COUPEN
    /// <summary>
    /// The _Coupen builders send SINGLE_CHANCE_TWO_ events. This one places a bet using the shared
    /// bet_value/card shape.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_PLACE_BET_Coupen(int betValue, string PlacedAllCardName)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_TWO_PLACE_BET");
        Data.AddField("bet_value", betValue);
        Data.AddField("card", PlacedAllCardName);
        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Repeat-bet for SINGLE_CHANCE_TWO, with no arguments.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_REPEAT_BET_Coupen()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_TWO_REPEAT_BET");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Sends SINGLE_CHANCE_TWO_CLAIM with ticketID.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_CLAIM_Coupen(string ticketID)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_TWO_CLAIM");
        Data.AddField("ticketID", ticketID);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Game-info request for SINGLE_CHANCE_TWO.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_GAME_INFO_Coupen(bool gametype)
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_TWO_GAME_INFO");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Close event for SINGLE_CHANCE_TWO.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_CLOSE_GAME_Coupen()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_TWO_CLOSE_GAME");
        O.AddField("data", "");

        return O;
    }

    /// <summary>
    /// Two-string history overload for SINGLE_CHANCE_TWO.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_GAME_HISTORY_Coupen(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_TWO_GAME_HISTORY");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// The date-range and filtered reports share the event SINGLE_CHANCE_TWO_REPORT.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_REPORT_Coupen(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_TWO_REPORT");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered history overload for SINGLE_CHANCE_TWO.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_GAME_HISTORY_Coupen(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_TWO_GAME_HISTORY");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered report overload for SINGLE_CHANCE_TWO.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_REPORT_Coupen(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_TWO_REPORT");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Claim-all for SINGLE_CHANCE_TWO with no ids.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_ALL_CLAIM_Coupen()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_TWO_ALL_CLAIM");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Reads the id from Spintowin_GameInfo_Coupen.Inst.SelectedRow_DATA_ID. This is separate from
    /// the SpinToWin_Account selection used by SINGLE_CHANCE_CANCEL_BET.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_CANCEL_BET_Coupen()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_TWO_CANCEL_BET");
        Data.AddField("g_id", Spintowin_GameInfo_Coupen.Inst.SelectedRow_DATA_ID);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Auto-claim switch for SINGLE_CHANCE_TWO.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_AUTO_ON_OFF_Coupen(bool ac)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_TWO_AUTO_ON_OFF");
        Data.AddField("auto_claim", ac);

        O.AddField("data", Data);
        return O;
    }

    /// <summary>
    /// Sends the caller's id under g_id, matching LUCKY_CARD_12_THREE_GAME_SPECIFIC_INFO rather
    /// than the ticket_id key of SINGLE_CHANCE_GAME_SPECIFIC_INFO.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_GAME_SPECIFIC_INFO_Coupen(string id)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_TWO_GAME_SPECIFIC_INFO");
        Data.AddField("g_id", id);

        O.AddField("data", Data);
        return O;
    }
    #endregion
    #region SPIN GRAND
    /// <summary>
    /// The SPIN GRAND builders send SINGLE_CHANCE_THREE_ events, and their method names match the
    /// events. This one places a bet.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_THREE_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_THREE_PLACE_BET");
        Data.AddField("bet_value", betValue);
        Data.AddField("card", PlacedAllCardName);
        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Repeat-bet for SINGLE_CHANCE_THREE, with no arguments.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_THREE_REPEAT_BET()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_THREE_REPEAT_BET");
        O.AddField("data", "");

        return O;
    }

    /// <summary>
    /// Game-info request for SINGLE_CHANCE_THREE.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_THREE_GAME_INFO(bool gametype)
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_THREE_GAME_INFO");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Close event for SINGLE_CHANCE_THREE.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_THREE_CLOSE_GAME()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_THREE_CLOSE_GAME");
        O.AddField("data", "");

        return O;
    }

    /// <summary>
    /// Two-string history overload for SINGLE_CHANCE_THREE.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_THREE_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_THREE_GAME_HISTORY");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// The date-range and filtered reports share the event SINGLE_CHANCE_THREE_REPORT and differ
    /// only in keys.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_THREE_REPORT(string fromDate, string ToDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_THREE_REPORT");
        Data.AddField("from_date", fromDate);
        Data.AddField("to_date", ToDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered history overload for SINGLE_CHANCE_THREE.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_THREE_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_THREE_GAME_HISTORY");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Filtered report overload for SINGLE_CHANCE_THREE.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_THREE_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_THREE_REPORT");
        Data.AddField("is_filter", filter);
        Data.AddField("start_date", startDate);
        Data.AddField("end_date", endDate);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Sends SINGLE_CHANCE_THREE_CLAIM with g_id set to an empty string.
    /// SINGLE_CHANCE_THREE_CLAIM_TICKET sends the same event with ticketID instead.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_THREE_CLAIM()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_THREE_CLAIM");
        Data.AddField("g_id", "");

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Sends the caller's id under ticketID in the SINGLE_CHANCE_THREE_CLAIM event.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_THREE_CLAIM_TICKET(string ticketID)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_THREE_CLAIM");
        Data.AddField("ticketID", ticketID);

        O.AddField("data", Data);
        return O;
    }
    /// <summary>
    /// Claim-all for SINGLE_CHANCE_THREE with no ids.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_THREE_ALL_CLAIM()
    {
        JSONObject O = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_THREE_ALL_CLAIM");
        O.AddField("data", "");

        return O;
    }
    /// <summary>
    /// Reads the id from Spintowin_GameInfo_Grand.Inst.SelectedRow_DATA_ID at call time, so the row
    /// must be selected in that object first.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_THREE_CANCEL_BET()
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_THREE_CANCEL_BET");
        Data.AddField("g_id", Spintowin_GameInfo_Grand.Inst.SelectedRow_DATA_ID);

        O.AddField("data", Data);

        return O;
    }
    /// <summary>
    /// Auto-claim switch for SINGLE_CHANCE_THREE, sent as a boolean under auto_claim.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_THREE_AUTO_ON_OFF(bool ac)
    {
        JSONObject O = new JSONObject();
        JSONObject Data = new JSONObject();

        O.AddField("en", "SINGLE_CHANCE_THREE_AUTO_ON_OFF");
        Data.AddField("auto_claim", ac);

        O.AddField("data", Data);

        return O;
    }
    #endregion
    #endregion

    #endregion
}
