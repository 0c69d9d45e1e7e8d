/*
 * These tests check the upgrade screen that opens after a cleared day. UpStats reaches it, and the
 * test then sets money, points or barricade stats directly and clicks buttons by position or
 * label. Row collects the labels of the buttons drawn at one height, so a test can see which
 * purchases are offered. After a stat is set outside the screen, a short wait lets a frame redraw
 * the page before the next click.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// The upgrade screen between days: attributes, weapons, barricades, and the choice of weapon.
public class StatsTests
{
	// The buttons drawn in one row of the page.
	static string Row(float y) { return string.Join(" ", Engine.drawn.Where(d => d.kind == "Button" && d.rect.y == y).Select(d => d.text)); }

	[Fact]
	public void Points_buy_attribute_steps()
	{
		UpStats();
		// Each click spends one of the 2 points, raising Health and then Educate from 0 to 1.
		Do("click 700 10", "click 700 130");
		Assert.Equal((1, 1, 0), (Game_Stats.Health, Game_Stats.Educate, Game_Stats.point));
		Assert.False(Shows("Upgrade"));
	}

	[Fact]
	public void Attributes_stop_at_5_and_points_never_go_below_0()
	{
		UpStats(() => Game_Stats.Damage = 4);
		Game_Stats.point = 3;
		// Damage goes from 4 to 5. The second click spends nothing, and its row no longer has a
		// button.
		Do("click 700 490", "click 700 490");
		Assert.Equal((5, 2), (Game_Stats.Damage, Game_Stats.point));
		Assert.Equal("", Row(480));
		Game_Stats.point = 0;
		Do("click 700 10");
		Assert.Equal((0, 0), (Game_Stats.Health, Game_Stats.point));
	}

	[Fact]
	public void Money_buys_weapon_steps_and_locked_weapons_only_click()
	{
		UpStats();
		Game_Stats.money = 250;
		// The first pistol step costs 200, leaving 50 of the 250.
		Do("click Next", "click 200");
		Assert.Equal((2, 50), (Game_Stats.Upgrade_Pistol, Game_Stats.money));
		Engine.played.Clear();
		Do("click Lock");
		Assert.Equal(new[] { "click" }, Engine.played);
		Assert.Equal((2, 50, 0), (Game_Stats.Upgrade_Pistol, Game_Stats.money, Game_Stats.Upgrade_Glock));
	}

	[Fact]
	public void Weapon_prices_rise_with_each_step_up_to_3_and_want_the_money()
	{
		UpStats();
		Game_Stats.money = 6899;
		// The glock steps cost 150, 300 and 450, the uzi steps 1000 and 2000, and the pistol's
		// last two steps 200 and 300. That adds up to 4400 and leaves 2499 of the 6899.
		Do("click Next", "click 150", "click 300", "click 450", "click 1000", "click 2000", "click 200", "click 300");
		Assert.Equal((3, 3, 2, 2499), (Game_Stats.Upgrade_Pistol, Game_Stats.Upgrade_Glock, Game_Stats.Upgrade_Uzi, Game_Stats.money));
		Assert.Equal(("", "Lock"), (Row(0), Row(120)));
		Game_Stats.money = 3000;
		// The third uzi step costs 3000, so money equal to the price is enough.
		Do("wait 0.02", "click 3000");
		Assert.Equal((3, 0), (Game_Stats.Upgrade_Uzi, Game_Stats.money));
	}

	[Fact]
	public void Money_repairs_and_raises_barricades()
	{
		UpStats();
		Game_Stats.money = 1700;
		Other_Global_Stats.Barricade_Left_Health = 50;
		// The two repairs add 11 health for 110. The 500 upgrade then raises the level to 1 and
		// adds 100 health, giving 161 and leaving 1090.
		Do("click Next", "click Next", "click +1", "click +10", "click 500");
		Assert.Equal((161, 1, 1090), (Other_Global_Stats.Barricade_Left_Health, Other_Global_Stats.Barricade_Left_Upgrade, Game_Stats.money));
		Game_Stats.money = 1500;
		Do("wait 0.02", "click 1500");
		Assert.Equal((261, 2, 0), (Other_Global_Stats.Barricade_Left_Health, Other_Global_Stats.Barricade_Left_Upgrade, Game_Stats.money));
	}

	[Fact]
	public void Repairs_stop_at_100_health_a_level_over_100()
	{
		UpStats();
		Game_Stats.money = 100000;
		Other_Global_Stats.Barricade_Left_Upgrade = 1;
		Other_Global_Stats.Barricade_Left_Health = 100;
		Do("click Next", "click Next");
		Assert.Equal("+1 +10 +100", Row(5));
		// At level 1 health stops at 200. Each repair button is offered only when it would not go
		// past that limit, so at 192 only +1 is left.
		Do("click +100");
		Assert.Equal((200, ""), (Other_Global_Stats.Barricade_Left_Health, Row(5)));
		Other_Global_Stats.Barricade_Left_Health = 190;
		Do("wait 0.02");
		Assert.Equal("+1 +10", Row(5));
		Other_Global_Stats.Barricade_Left_Health = 191;
		Do("wait 0.02", "click +1");
		Assert.Equal((192, "+1"), (Other_Global_Stats.Barricade_Left_Health, Row(5)));
	}

	[Fact]
	public void Select_sets_the_weapon_and_play_opens_the_next_day()
	{
		UpStats();
		Do("click Next", "click Next", "click Next");
		Assert.False(Shows("Play"));
		// Play appears only after a weapon is selected. Moving to another page clears the choice
		// and hides Play again.
		Do("click Select");
		Assert.True(Shows("Select weapon: Pistol") && Shows("Capacity: 10") && Shows("Damage: 1") && Shows("Reload: 4") && Shows("Play"));
		Do("click Back", "click Next");
		Assert.True(Shows("Select weapon: ") && !Shows("Play"));
		Other_Global_Stats.enemy_Count = 0;
		Do("click Select", "click Play");
		Assert.Equal(("Day_2", 40), (Engine.scene, Other_Global_Stats.enemy_Count));
	}
}
