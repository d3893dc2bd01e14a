using UnityEngine;
using Xunit;

public class RollTests : EngineTest
{
	[Fact]
	public void SwipeRollsTheSelectedCubesOneCellAndCountsTheSteps()
	{
		Play.Level();
		Engine.Frames(2);
		Play.Swipe(Play.Forward);
		Assert.Equal(new Vector3(0, 0, 1), Play.At("Cube2"));
		Assert.Equal(new Vector3(1, 0, 1), Play.At("Cube3"));
		Assert.Equal(1, Play.Roll("Cube2").stepCounter);
		Assert.Equal(2, GameObject.Find("Main Camera").GetComponent<scoreCalculator>().totalStep);
	}
}
