/*
 * Drives the FlagSelector arrows on a menu that the constructor builds: two slide animations, the
 * player and opponent flag textures, and ten numbered textures. Each test stores team indices in
 * PlayerPrefs and runs one frame so that Start shows the stored flags. It then clicks an arrow and
 * steps frames of clipLength to follow the out slide, the texture swap and the in slide.
 */
using UnityEngine;
using Xunit;

public class FlagSelectorTests : Scene
{
	Receiver flag;
	GUITexture playerFlag, opponentFlag;
	Texture2D[] textures = new Texture2D[10];

	public FlagSelectorTests()
	{
		// A click is expected to raise this receiver's reset count by exactly one.
		flag = Add<Receiver>("flag");
		Add<Animation>("selectionmenu/player");
		Add<Animation>("selectionmenu/opponent");
		playerFlag = Add<GUITexture>("player flag");
		opponentFlag = Add<GUITexture>("opponent flag");
		for (int i = 0; i < textures.Length; i++)
			textures[i] = new Texture2D { name = "team " + i };
	}

	FlagSelector Arrow(click_statess type)
	{
		FlagSelector arrow = Sound<FlagSelector>(type.ToString());
		arrow.BtnType = type;
		arrow.playerflages_guitexture = playerFlag;
		arrow.oppontflages_guitexture = opponentFlag;
		arrow.flages_texture2d = textures;
		arrow.click_BtnSound = new AudioClip { name = "click" };
		arrow.swipeSound = new AudioClip { name = "swipe" };
		return arrow;
	}

	[Fact]
	public void AnArrowStoresTheNextTeamAndSwapsTheFlagBetweenItsSlides()
	{
		PlayerPrefs.SetInt("sound", 1);
		PlayerPrefs.SetInt("playerteam", 3);
		PlayerPrefs.SetInt("oppentsteam", 4);
		FlagSelector arrow = Arrow(click_statess.p_up);
		Animation slider = GameObject.Find("selectionmenu/player").GetComponent<Animation>();
		Engine.Frame(0.1f);
		Assert.Same(textures[3], playerFlag.texture);
		Assert.Same(textures[4], opponentFlag.texture);

		Click(arrow);
		Assert.Contains("sound: click", log.ToString());
		Assert.Equal(5, PlayerPrefs.GetInt("playerteam"));
		Assert.Equal(1, flag.resets);
		Assert.True(slider.IsPlaying("player_out"));
		// A second click while the out slide runs changes nothing: playerteam stays 5 and the old
		// texture stays.
		Click(arrow);
		Engine.Frame(0.1f);
		Assert.Equal(5, PlayerPrefs.GetInt("playerteam"));
		Assert.Same(textures[3], playerFlag.texture);

		// Once the out slide has run its full length, the new team's texture appears and the in
		// slide starts.
		Engine.Frame(Animation.clipLength);
		Assert.Same(textures[5], playerFlag.texture);
		Assert.True(slider.IsPlaying("player_in"));
		Engine.Frame(Animation.clipLength);
		Assert.Equal(click_statess_player.Default, arrow.state_player);
	}

	/// <summary>
	/// Each row is from, the other team and the expected result: the arrow steps one way, skips the
	/// other side's team and wraps between 9 and 0. For example, p_up from 3 with the other team on
	/// 4 gives 5, and from 9 with the other team on 0 gives 1.
	/// </summary>
	[Theory]
	[InlineData(click_statess.p_up, 3, 7, 4)]
	[InlineData(click_statess.p_up, 3, 4, 5)]
	[InlineData(click_statess.p_up, 9, 5, 0)]
	[InlineData(click_statess.p_up, 9, 0, 1)]
	[InlineData(click_statess.p_up, 8, 9, 0)]
	[InlineData(click_statess.p_down, 5, 2, 4)]
	[InlineData(click_statess.p_down, 5, 4, 3)]
	[InlineData(click_statess.p_down, 0, 5, 9)]
	[InlineData(click_statess.p_down, 0, 9, 8)]
	[InlineData(click_statess.p_down, 1, 0, 9)]
	[InlineData(click_statess.op_up, 3, 7, 4)]
	[InlineData(click_statess.op_up, 3, 4, 5)]
	[InlineData(click_statess.op_up, 9, 5, 0)]
	[InlineData(click_statess.op_up, 9, 0, 1)]
	[InlineData(click_statess.op_up, 8, 9, 0)]
	[InlineData(click_statess.op_down, 5, 2, 4)]
	[InlineData(click_statess.op_down, 5, 4, 3)]
	[InlineData(click_statess.op_down, 0, 5, 9)]
	[InlineData(click_statess.op_down, 0, 9, 8)]
	[InlineData(click_statess.op_down, 1, 0, 9)]
	public void EachArrowStepsOverTheOtherTeamAndWraps(click_statess type, int from, int other, int to)
	{
		// p_up and p_down are the first two values of the enum, so this picks out the player
		// arrows.
		bool player = type <= click_statess.p_down;
		PlayerPrefs.SetInt(player ? "playerteam" : "oppentsteam", from);
		PlayerPrefs.SetInt(player ? "oppentsteam" : "playerteam", other);
		FlagSelector arrow = Arrow(type);
		Engine.Frame(0.1f);
		Click(arrow);
		Assert.Equal(to, PlayerPrefs.GetInt(player ? "playerteam" : "oppentsteam"));
		Assert.Equal(other, PlayerPrefs.GetInt(player ? "oppentsteam" : "playerteam"));
	}

	[Theory]
	[InlineData(click_statess.p_down, "selectionmenu/player", "player_outdown", "player_indown", 9)]
	[InlineData(click_statess.op_up, "selectionmenu/opponent", "opponent_out", "opponent_in", 2)]
	[InlineData(click_statess.op_down, "selectionmenu/opponent", "opponent_outdown", "opponent_indown", 9)]
	public void TheOtherArrowsSwapTheirFlagBetweenTheirOwnSlides(click_statess type, string name, string slideOut, string slideIn, int to)
	{
		// playerteam is left at 0. So p_down goes from 0 to 9, op_up goes from 1 to 2, and op_down
		// goes from 1 down past the player's 0 to 9.
		PlayerPrefs.SetInt("oppentsteam", 1);
		FlagSelector arrow = Arrow(type);
		GUITexture shown = type == click_statess.p_down ? playerFlag : opponentFlag;
		Animation slider = GameObject.Find(name).GetComponent<Animation>();
		Engine.Frame(0.1f);
		Texture2D before = shown.texture;

		Click(arrow);
		Assert.Equal(1, flag.resets);
		Assert.True(slider.IsPlaying(slideOut));
		Engine.Frame(0.1f);
		Assert.Same(before, shown.texture);
		Engine.Frame(Animation.clipLength);
		Assert.Same(textures[to], shown.texture);
		Assert.True(slider.IsPlaying(slideIn));
		Engine.Frame(Animation.clipLength);
		// Only after the in slide ends does the arrow take a click again.
		Click(arrow);
		Assert.True(slider.IsPlaying(slideOut));
	}
}
