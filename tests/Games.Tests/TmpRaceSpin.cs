using System.Linq;
using Player;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;
namespace Games.Tests
{
    [Collection("server")]
    public class TmpRaceSpin : PlayerTest
    {
        readonly ITestOutputHelper o;
        public TmpRaceSpin(ServerFixture server, ITestOutputHelper o) : base(server) { this.o = o; }
        [Fact]
        public void Race()
        {
            Boot(); Login("spintowin", "spin123");
            Commands.Click("HomeHendler.BTN_SpinToWin", "");
            Until(() => Scene == "SpinToWin" && Spintowin_Manager.Inst != null && Spintowin_Manager.Inst.TxtGameID.text != "");
            int info = 0, acc = 0, early = 0;
            for (int i = 0; i < 60; i++)
            {
                SpinToWin_Account.Inst.TotalPlay = -1; var sc = (UnityEngine.UI.ScrollRect)typeof(Spintowin_GameInfo).GetField("Scroll_HistAndReport", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.NonPublic).GetValue(Spintowin_GameInfo.Inst); sc.enabled = true;
                Commands.Click("Spintowin_GameInfo.OPEN_INFO_SCREEN", "");
                var t = System.Diagnostics.Stopwatch.StartNew();
                while (t.ElapsedMilliseconds < 40) { }   // a slow frame: the reply is already in when the frame starts
                StandIn.Frame();
                if (SpinToWin_Account.Inst.TotalPlay != -1) early++; if (i < 3) o.WriteLine("scale after frame 1: " + Spintowin_GameInfo.Inst.transform.localScale.x + " loader " + PreeLoader.Inst.name + " dispatched-to-info " + !sc.enabled + " t=" + t.ElapsedMilliseconds);
                StandIn.RunFor(0.5f);
                Until(() => true);
                System.Threading.Thread.Sleep(5); StandIn.Frame();
                if (SpinToWin_Account.Inst.TotalPlay != -1) acc++; else info++;
                Commands.Click("Spintowin_GameInfo.CLOSE_INFO_SCREEN", "");
                StandIn.RunFor(0.5f);
            }
            o.WriteLine("info " + info + " account " + acc + " early " + early);
        }
    }
}
