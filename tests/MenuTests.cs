using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MainMenuDrawsTitleAndPlay()
	{
		Play.Start();
		Assert.Equal(GAME_STATE.MAINMENU, GameStates.currentState);
		Assert.True(Play.Drew("TEXT_TITLE_NEW02"));
		Assert.Contains(Engine.Drawn, d => d.name == "BTN_PLAY_NORMAL" && d.rect.y == 460);
	}
}
