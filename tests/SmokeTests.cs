using UnityEngine;
using Xunit;

public class SmokeTests
{
	[Fact]
	public void TestScene1ButtonQuits()
	{
		Make.NewScene();
		var s = Make.Object("Quit").AddComponent<TestScene1>();
		s.screenBg = Make.Texture("bg");
		s.buttonBg = Make.Texture("button", 200, 100);
		Host.Step();
		Input.Click(640, 360);
		Host.Step();
		Assert.True(Host.QuitRequested);
	}
}
