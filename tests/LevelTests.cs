/*
 * Checks the player and UI scripts through Program's helpers. xUnit makes a new instance for each
 * test, so the constructor stores Level 3 and Unlock 7 and calls Load before each one. Other
 * statics carry over between tests, such as Time.timeScale, the flags and the stub's object list.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using FluffyUnderware.Curvy.Examples;
using Xunit;
using static Program;

public class LevelTests
{
	public LevelTests()
	{
		PlayerPrefs.SetInt("Level", 3);
		PlayerPrefs.SetInt("Unlock", 7);
		Load();
	}

	[Fact]
	public void PlayerStart()
	{
		Assert.Equal(player.cam.transform.rotation, player.canvas.transform.parent.rotation);
		Assert.False(player.SlideBtn.activeSelf);
		Assert.Equal(0, ThirdPerson.slideCount);
	}

	[Fact]
	public void RideZone()
	{
		Zone("OnTriggerStay", "Ride3");
		Zone("OnTriggerStay", "Ride4");
		// Ride4 has no slot in the three-item ride array, so the test expects the index of 2 set
		// by Ride3 to stay.
		Assert.Equal(2, ThirdPerson.rideIndex);
		Assert.True(player.SlideBtn.activeSelf);
		Zone("OnTriggerExit", "Ride3");
		Assert.False(player.SlideBtn.activeSelf);
		Assert.Equal(0, ThirdPerson.rideIndex);
	}

	[Fact]
	public void Slide()
	{
		Zone("OnTriggerStay", "Ride2");
		player.SlidePress();
		GameObject spawned = GameObject.Find("Ride2(Clone)");
		Assert.True(spawned.activeSelf);
		Assert.True(player.GetComponent<AudioSource>().isPlaying);
		Assert.False(player.SlideBtn.activeSelf);
		player.SlidePress();
		// Find returns the newest clone, so a second spawned object would fail this check.
		Assert.Same(spawned, GameObject.Find("Ride2(Clone)"));
	}

	[Fact]
	public void UIStart()
	{
		// These are set to the opposite of what Start should leave, and then Load runs Start over
		// them.
		Time.timeScale = 0;
		Loading.Loading1 = RigidBodySplineController.ridecomplete = true;
		Load();
		Assert.Equal(1, Time.timeScale);
		Assert.True(ui.PauseBtn.activeSelf);
		Assert.False(Loading.Loading1 || RigidBodySplineController.ridecomplete || ui.PauseMenu.activeSelf || ui.LCMenu.activeSelf);
	}

	[Fact]
	public void PauseAndResume()
	{
		Frame("Jump");
		Assert.False(ui.PauseBtn.activeSelf);
		Assert.True(ui.PauseMenu.activeSelf);
		Assert.Equal(0, Time.timeScale);
		ui.Resume();
		Assert.True(ui.PauseBtn.activeSelf);
		Assert.False(ui.PauseMenu.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Theory]
	[InlineData("Restart", 1, 3)]
	[InlineData("Home", 0, 3)]
	[InlineData("Next", 1, 4)]
	public void SceneButton(string button, int scene, int level)
	{
		ui.gameObject.SendMessage(button);
		Assert.True(Loading.Loading1);
		Assert.Equal(scene, SceneManager.GetActiveScene().buildIndex);
		Assert.Equal(level, PlayerPrefs.GetInt("Level"));
	}

	/// <summary>
	/// Each row gives a stored level, the expected Unlock value and whether Next shows after one
	/// frame with the ride complete. Unlock starts at 7, so level 9 raises it, level 3 leaves it,
	/// and level 15 leaves it and hides Next.
	/// </summary>
	[Theory]
	[InlineData(9, 9, true)]
	[InlineData(3, 7, true)]
	[InlineData(15, 7, false)]
	public void LevelComplete(int level, int unlock, bool nextShown)
	{
		PlayerPrefs.SetInt("Level", level);
		RigidBodySplineController.ridecomplete = true;
		Frame();
		Assert.True(ui.LCMenu.activeSelf);
		Assert.Equal(unlock, PlayerPrefs.GetInt("Unlock"));
		Assert.Equal(nextShown, ui.NextBtn.activeSelf);
	}
}
