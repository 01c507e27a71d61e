/*
 * Three UI flows, each from a fresh city entry through GameHarness: the hero expedition offered
 * tasks, the information tab of the state window and the third tab of the country war window.
 * Server packets go in with Deliver and client requests are read with Sent, so the order of
 * Deliver, Click and Sent calls carries the flow.
 */
using System.Collections.Generic;
using System.Linq;
using st.net.NetBase;
using UnityEngine;
using Xunit;

/// <summary>
/// The expedition's offered tasks, the player's own information tab, the country tasks tab.
/// </summary>
public class ExtraPageTests
{
	[Fact]
	public void ExpeditionOfferedTasksSendOneWithThePickedHero()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_entourage_list_d010 { entourage_list = new List<pt_entourage_info_d011> {
			new pt_entourage_info_d011 { eType = 1, eLev = 10, eState = 1 }, new pt_entourage_info_d011 { eType = 2, eLev = 5, eState = 1 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.HEROEXPEDITION);
		HeroExpeditionMainWnd wnd = GameCenter.uIMng.GetGui<HeroExpeditionMainWnd>();
		// Drains what opening the window sent, so the Sent below reads the request the toggle
		// click causes.
		GameHarness.AllSent();
		GameHarness.Click(wnd.toggles[0].gameObject);
		pt_action_int_d003 ask = GameHarness.Sent<pt_action_int_d003>();
		Assert.Equal((65u, 1ul), (ask.action, ask.data));
		// The offered tasks arrive only as the answer to that request; ids 1201 and 1202 become
		// the two rows, in that order.
		GameHarness.Deliver(new pt_exped_task_d24f { count = 8, datas = { new id_list { id = 1201 }, new id_list { id = 1202 } } });
		HeroTaskWnd page = wnd.GetComponentInChildren<HeroTaskWnd>();
		HeroSingleTask[] tasks = page.taskfather.GetComponentsInChildren<HeroSingleTask>();
		Assert.Equal(new[] { "[b]驱逐山贼(2)", "[b]护送商队(3)" }, tasks.Select(t => t.nameLab.text));
		GameHarness.Click(tasks[0].thisObjBtn.gameObject);
		HeroNeedItem[] heads = page.headGrid.GetComponentsInChildren<HeroNeedItem>();
		// Picks the second hero head; the slot grid then shows that hero in the first slot and
		// leaves the second slot unselected.
		GameHarness.Click(heads[1].gameObject);
		HeroNeedItem[] slots = page.slotGrid.GetComponentsInChildren<HeroNeedItem>();
		Assert.Equal(2, slots.Length);
		Assert.Equal("[b]紫霞仙子", slots[0].nameLab.text);
		Assert.False(slots[1].selectObj.activeSelf);
		GameHarness.Click(page.sendBtn.gameObject);
		pt_expedition_request_d251 send = GameHarness.Sent<pt_expedition_request_d251>();
		Assert.Equal(1201, send.action);
		// The request carries the task id 1201 as action and only the picked hero, id 2, in datas.
		Assert.Equal(new[] { 2u }, send.datas.Select(h => h.id));
	}

	[Fact]
	public void StateWndInformationTabShowsTheMainPlayer()
	{
		// Level 35 rather than the default 30, so the label shows a value the default entry would
		// not give.
		GameHarness.EnterCity(35);
		GameCenter.uIMng.SwitchToUI(GUIType.INFORMATION, SubGUIType.INFORMATION);
		OpcInfoSub page = GameCenter.uIMng.GetGui<StateWnd>().GetComponentInChildren<OpcInfoSub>();
		Assert.Equal("35", page.lvLable.text);
		// EnterCity delivers cur_hp and limit_hp both 500, hence 500/500.
		Assert.Equal("500/500", page.HpLable.text);
	}

	[Fact]
	public void CountryWarThirdTabListsTheCountryTasks()
	{
		GameHarness.EnterCity();
		GameHarness.Deliver(new pt_task_list_d013 { tasks = { new task_list_info { taskid = 130001, taskstep = 1, state = 1 }, new task_list_info { taskid = 130002, taskstep = 1, state = 1 } } });
		GameCenter.uIMng.SwitchToUI(GUIType.COUNTRYFIGHTWND, SubGUIType.COUNTRYFIGHTBASE);
		CountryFightMainWnd wnd = GameCenter.uIMng.GetGui<CountryFightMainWnd>();
		// toggles[2] is the third tab, the one whose page holds CountryTaskWnd.
		GameHarness.Click(wnd.toggles[2].gameObject);
		CountryTaskWnd page = wnd.GetComponentInChildren<CountryTaskWnd>();
		// Of the two delivered tasks, the tab lists a single row.
		Assert.Equal(new[] { "[b]国战：坚守王城" }, page.uiFather.GetComponentsInChildren<TaskListSingle>().Select(r => r.taskName.text));
	}
}
